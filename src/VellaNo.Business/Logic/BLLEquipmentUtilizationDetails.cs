using System.Data;

namespace VellaNo.Business.Logic
{
    /// <summary>
    /// Business logic of the rows of the equipment utilization document.
    /// </summary>
    public static class BLLEquipmentUtilizationDetails
    {
        /// <summary>
        /// Gets the rows of an entry with their equipment and every user-defined field of the rows' UDF table.
        /// </summary>
        public static DataTable Get(decimal equipmentUtilizationId, short formId)
        {
            return DataAccess.GetDataTable(
                "SELECT EUD.*, EM.EquipmentCode AS \"EquipmentCode\", EM.EquipmentName AS \"EquipmentName\"" + DataAccess.UdfColumns("EquipmentUtilizationDetailsUDF", "EUDU") + ", AM.AccountName AS \"AccountName\" " +
                "FROM EquipmentUtilizationDetails EUD WITH(NOLOCK) INNER JOIN EquipmentMaster EM WITH(NOLOCK) ON EM.EquipmentMasterId = EUD.EquipmentMasterId " +
                "LEFT JOIN AccountMaster AM WITH(NOLOCK) ON AM.AccountMasterId = EUD.AccountMasterId " +
                "LEFT JOIN EquipmentUtilizationDetailsUDF EUDU WITH(NOLOCK) ON EUDU.EquipmentUtilizationDetailsId = EUD.EquipmentUtilizationDetailsId " +
                "WHERE EUD.EquipmentUtilizationId = @p0 ORDER BY EUD.SerialNo", equipmentUtilizationId);
        }
    }
}
