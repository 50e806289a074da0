using System;
using System.Data;
using VellaNo.Business.Entitites;

namespace VellaNo.Business.Logic
{
    /// <summary>
    /// Tax types (transaction types) and their tax rows.
    /// </summary>
    public static class BLLTaxMaster
    {
        /// <summary>
        /// The tax type; null when there is none.
        /// </summary>
        public static TaxMaster GetObject(decimal taxMasterId)
        {
            return DataAccess.GetObject<TaxMaster>(null, "SELECT * FROM TaxMaster WITH(NOLOCK) WHERE TaxMasterId = @p0", taxMasterId);
        }

        /// <summary>
        /// Whether the type carries a row of tax deducted at source.
        /// </summary>
        public static bool HasTDS(decimal taxMasterId)
        {
            return Convert.ToInt32(DataAccess.ExecuteScalar("SELECT COUNT(1) FROM TaxMasterDetails WITH(NOLOCK) WHERE TaxMasterId = @p0 AND IsTDS = true", taxMasterId)) > 0;
        }

        /// <summary>
        /// The tax rows of a type in calculation order, with Amount 0.
        /// </summary>
        public static DataTable GetDetails(decimal taxMasterId)
        {
            return DataAccess.GetDataTable("SELECT TMD.TaxMasterDetailsId AS \"TaxMasterDetailsId\", TMD.TaxName AS \"TaxName\", " +
                "TMD.AccountMasterId AS \"AccountMasterId\", AM.AccountName AS \"AccountName\", TMD.Percentage AS \"Percentage\", " +
                "CAST(0 AS numeric(18,2)) AS \"Amount\", TMD.FieldName AS \"FieldName\" FROM TaxMasterDetails TMD WITH(NOLOCK) " +
                "INNER JOIN AccountMaster AM WITH(NOLOCK) ON AM.AccountMasterId = TMD.AccountMasterId " +
                "WHERE TMD.TaxMasterId = @p0 ORDER BY TMD.CalculationOrder", taxMasterId);
        }

        /// <summary>
        /// The type as one row with AllowItemLevelTaxStructure (no row when there is no such type).
        /// </summary>
        public static DataTable GetItemLevel(decimal taxMasterId)
        {
            return DataAccess.GetDataTable("SELECT TaxMasterId AS \"TaxMasterId\", TransactionName AS \"TransactionName\", " +
                "IsItemLevel AS \"AllowItemLevelTaxStructure\" FROM TaxMaster WITH(NOLOCK) WHERE TaxMasterId = @p0", taxMasterId);
        }
    }
}
