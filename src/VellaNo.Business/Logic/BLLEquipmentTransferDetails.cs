/*
 * Reads a saved transfer's rows back into the shape of the transfer grid and lists the names that
 * the grid's Location and EquipmentGroup combo columns offer. The row query returns the same
 * columns as BLLEquipmentTransfer.GetEquipmentCurrentDetails, but it takes the current and
 * previous places from the saved row, not from the equipment's present record.
 */
using System.Data;

namespace VellaNo.Business.Logic
{
    /// <summary>
    /// Business logic of the rows of the equipment transfer document.
    /// </summary>
    public static class BLLEquipmentTransferDetails
    {
        /// <summary>
        /// Gets the rows of a transfer, ticked, each with its places by name and whether its equipment was transferred again later.
        /// </summary>
        public static DataTable Get(decimal equipmentTransferId, short formId)
        {
            // Check is true because the rows are saved ones. EquipmentTransfered is true when a
            // row of another transfer holds the same equipment and that transfer is later by
            // document date, or on the same date with a higher id. For example, with this transfer
            // at id 10, a transfer with id 12 on the same date counts, one with id 8 on the same
            // date does not, and this transfer's own rows never count.
            return DataAccess.GetDataTable("SELECT ETD.EquipmentTransferDetailsId AS \"EquipmentTransferDetailsId\", ETD.EquipmentMasterId AS \"EquipmentMasterId\", " +
                "EM.EquipmentCode AS \"EquipmentCode\", EM.EquipmentName AS \"EquipmentName\", EM.PurchaseDate AS \"PurchaseDate\", " +
                "ETD.BranchGodownMasterId AS \"BranchGodownMasterId\", ETD.PreviousBranchGodownMasterId AS \"PreviousBranchGodownMasterId\", " +
                "BGM.BranchName AS \"BranchName\", PBGM.BranchName AS \"PreviousBranchName\", ETD.DivisionMasterId AS \"DivisionMasterId\", " +
                "ETD.PreviousDivisionMasterId AS \"PreviousDivisionMasterId\", DM.DivisionName AS \"DivisionName\", PDM.DivisionName AS \"PreviousDivisionName\", " +
                "LM.LocationName AS \"Location\", PLM.LocationName AS \"PreviousLocation\", EGM.EquipmentGroupName AS \"EquipmentGroup\", " +
                "PEGM.EquipmentGroupName AS \"PreviousEquipmentGroup\", true AS \"Check\", EXISTS (SELECT 1 FROM EquipmentTransferDetails LETD " +
                "INNER JOIN EquipmentTransfer LET ON LET.EquipmentTransferId = LETD.EquipmentTransferId WHERE LETD.EquipmentMasterId = ETD.EquipmentMasterId " +
                "AND (LET.DocumentDate > ET.DocumentDate OR LET.DocumentDate = ET.DocumentDate AND LET.EquipmentTransferId > ET.EquipmentTransferId)) AS \"EquipmentTransfered\" " +
                "FROM EquipmentTransferDetails ETD WITH(NOLOCK) INNER JOIN EquipmentTransfer ET ON ET.EquipmentTransferId = ETD.EquipmentTransferId " +
                "INNER JOIN EquipmentMaster EM ON EM.EquipmentMasterId = ETD.EquipmentMasterId " +
                "INNER JOIN BranchGodownMaster BGM ON BGM.BranchGodownMasterId = ETD.BranchGodownMasterId INNER JOIN BranchGodownMaster PBGM ON PBGM.BranchGodownMasterId = ETD.PreviousBranchGodownMasterId " +
                "INNER JOIN DivisionMaster DM ON DM.DivisionMasterId = ETD.DivisionMasterId INNER JOIN DivisionMaster PDM ON PDM.DivisionMasterId = ETD.PreviousDivisionMasterId " +
                "LEFT JOIN LocationMaster LM ON LM.LocationMasterId = ETD.LocationMasterId LEFT JOIN LocationMaster PLM ON PLM.LocationMasterId = ETD.PreviousLocationMasterId " +
                "LEFT JOIN EquipmentGroupMaster EGM ON EGM.EquipmentGroupMasterId = ETD.EquipmentGroupMasterId LEFT JOIN EquipmentGroupMaster PEGM ON PEGM.EquipmentGroupMasterId = ETD.PreviousEquipmentGroupMasterId " +
                "WHERE ETD.EquipmentTransferId = @p0 ORDER BY ETD.EquipmentTransferDetailsId", equipmentTransferId);
        }

        /// <summary>
        /// Gets the names that the grid's combo column (Location or EquipmentGroup) offers, in a column of that name.
        /// </summary>
        public static DataTable GetColunmValues(short formId, string colunmName)
        {
            // Only the exact name "Location" gives locations; any other name, null included, gives
            // equipment groups. The column takes the grid column's name, and these names are the
            // ones that SaveDetails turns back into ids.
            return DataAccess.GetDataTable(colunmName == "Location"
                ? "SELECT LocationName AS \"Location\" FROM LocationMaster WITH(NOLOCK) ORDER BY LocationName"
                : "SELECT EquipmentGroupName AS \"EquipmentGroup\" FROM EquipmentGroupMaster WITH(NOLOCK) ORDER BY EquipmentGroupName");
        }
    }
}
