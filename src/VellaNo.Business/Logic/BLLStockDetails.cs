using System.Data;

namespace VellaNo.Business.Logic
{
    /// <summary>
    /// The stock that the stock issue control (CMStockDetails) offers per godown and batch.
    /// </summary>
    public static class BLLStockDetails
    {
        /// <summary>
        /// The item's batches with stock in each godown of the branch (every branch when 0).
        /// </summary>
        public static DataTable GetBatchStock(decimal itemMasterId, decimal branchGodownMasterId)
        {
            return DataAccess.GetDataTable("SELECT IBS.ItemMasterId AS \"ItemMasterId\", IBS.GodownMasterId AS \"GodownMasterId\", " +
                "GM.GodownName AS \"GodownName\", IBS.BatchNo AS \"BatchNo\", IBS.Quantity AS \"Stock\", IBS.Rate AS \"Rate\", " +
                "CAST(0 AS numeric(18,3)) AS \"Quantity\", CAST(100 AS numeric(18,2)) AS \"Purity\" " +
                "FROM ItemBatchStock IBS WITH(NOLOCK) INNER JOIN GodownMaster GM WITH(NOLOCK) ON GM.GodownMasterId = IBS.GodownMasterId " +
                "WHERE IBS.ItemMasterId = @p0 AND (@p1 = 0 OR GM.BranchGodownMasterId = @p1) AND IBS.Quantity > 0 ORDER BY GM.GodownName, IBS.BatchNo",
                itemMasterId, branchGodownMasterId);
        }
    }
}
