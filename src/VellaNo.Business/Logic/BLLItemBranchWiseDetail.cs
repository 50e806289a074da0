using VellaNo.Business.Entitites;

namespace VellaNo.Business.Logic
{
    /// <summary>
    /// The branch-wise settings of the items.
    /// </summary>
    public static class BLLItemBranchWiseDetail
    {
        /// <summary>
        /// The item's settings in the branch; null when the item has none there.
        /// </summary>
        public static ItemBranchWiseDetail GetObject(decimal itemMasterId, decimal branchGodownMasterId)
        {
            return DataAccess.GetObject<ItemBranchWiseDetail>(null, "SELECT * FROM ItemBranchWiseDetail WITH(NOLOCK) " +
                "WHERE ItemMasterId = @p0 AND BranchGodownMasterId = @p1", itemMasterId, branchGodownMasterId);
        }
    }
}
