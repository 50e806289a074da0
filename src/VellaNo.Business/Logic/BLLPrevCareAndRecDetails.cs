/*
 * Reads a saved preventive care and recovery entry back in the same shapes as the pending lists
 * built by BLLPrevCareAndRec, so the form can show it and save it again. Lines come back selected
 * and carry their PrevCareAndRecDetailsId, which makes SaveDetails update them rather than insert
 * them. Values that depend on history, such as last action, due date and cumulative reading, look
 * only at entries with a lower id. The issue and batch readers return ReferenceUniqueId as 0, and
 * the finance reader hands off to DataAccess.
 */
using System.Data;

namespace VellaNo.Business.Logic
{
    /// <summary>
    /// Business logic of the lines of the preventive care and recovery document.
    /// </summary>
    public static class BLLPrevCareAndRecDetails
    {
        /// <summary>
        /// Gets the lines of an entry as the form's four tables: breakdown indents, equipment care, and the equipment or parameters with their reading lines.
        /// ForwardDocCreated marks a line whose indent, care or parameter a later entry has taken.
        /// </summary>
        public static DataSet Get(decimal prevCareAndRecId, short formId)
        {
            // This is the shared FROM clause; every query below joins its other tables onto the
            // alias PCRD.
            string lvLine = " FROM PrevCareAndRecDetails PCRD WITH(NOLOCK) ";
            // These columns are common to all saved lines. ForwardDocCreated is true when a line
            // in a higher-id entry refers to the same TableName and ReferenceId, or to the same
            // parameter when this line has one.
            string lvSaved = "true AS \"Selection\", PCRD.StartDateTime AS \"StartDateTime\", PCRD.EndDateTime AS \"EndDateTime\", PCRD.RecoveryStatus AS \"RecoveryStatusCaption\", " +
                "PCRD.PrevCareAndRecDetailsId AS \"PrevCareAndRecDetailsId\", EXISTS (SELECT 1 FROM PrevCareAndRecDetails F WHERE F.PrevCareAndRecId > PCRD.PrevCareAndRecId " +
                "AND ((F.TableName = PCRD.TableName AND F.ReferenceId = PCRD.ReferenceId) OR (PCRD.EquipmentParameterId > 0 AND F.EquipmentParameterId = PCRD.EquipmentParameterId))) AS \"ForwardDocCreated\"";
            // Reading columns, plus ParameterColumns called with this entry's id, so the
            // cumulative reading counts only earlier entries. LastActionDate is the latest end
            // among earlier lines for the same parameter, or NULL when there is none.
            string lvReading = ", PCRD.ResetEquipment AS \"ResetEquipment\", PCRD.ActionTaken AS \"ActionTaken\", PCRD.CurrentReading AS \"CurrentReading\", PCRD.NextActionDate AS \"NextActionDate\", " +
                BLLPrevCareAndRec.ParameterColumns(prevCareAndRecId.ToString()) +
                ", (SELECT MAX(P.EndDateTime) FROM PrevCareAndRecDetails P WHERE P.EquipmentParameterId = PCRD.EquipmentParameterId AND P.PrevCareAndRecId < PCRD.PrevCareAndRecId) AS \"LastActionDate\"";

            DataSet lvdsDetails = new DataSet();
            // The breakdown tab. LastAction is drawn only from lines of earlier entries, using the
            // same rule as BreakDownIndentDetailsPendingGet.
            Add(lvdsDetails, "PrvCareAndRcvBreakDownIndentDetails", "SELECT PCRD.ReferenceId::int AS \"UniqueId\", BI.BreakDownIndentId AS \"BreakDownIndentId\", BI.DocumentNo AS \"IndentNo\", " +
                "BI.DocumentDate AS \"DocumentDate\", BI.BreakDownDateTime AS \"BreakDownDateTime\", BI.EquipmentMasterId AS \"EquipmentMasterId\", EM.EquipmentCode AS \"EquipmentCode\", " +
                "EM.EquipmentName AS \"EquipmentName\", BI.Problem AS \"Problem\", ISNULL(LA.RecoveryStatus, '') AS \"LastAction\", LA.LastActionDatetime AS \"LastActionDatetime\", " + lvSaved + lvLine +
                "INNER JOIN BreakDownIndent BI WITH(NOLOCK) ON BI.BreakDownIndentId = PCRD.ReferenceId INNER JOIN EquipmentMaster EM WITH(NOLOCK) ON EM.EquipmentMasterId = BI.EquipmentMasterId " +
                "LEFT JOIN LATERAL (SELECT TOP 1 P.RecoveryStatus, CASE WHEN PCR.DocumentDate > P.EndDateTime THEN PCR.DocumentDate ELSE P.EndDateTime END AS LastActionDatetime " +
                "FROM PrevCareAndRecDetails P INNER JOIN PrevCareAndRec PCR ON PCR.PrevCareAndRecId = P.PrevCareAndRecId WHERE P.TableName = 'BreakdownIndent' AND P.ReferenceId = PCRD.ReferenceId " +
                "AND P.PrevCareAndRecId < PCRD.PrevCareAndRecId ORDER BY P.EndDateTime DESC) LA ON true " +
                "WHERE PCRD.PrevCareAndRecId = @p0 AND PCRD.TableName = 'BreakdownIndent' ORDER BY BI.DocumentNo", prevCareAndRecId);
            // isOverDue is fixed at 0 for saved lines. DueDate uses the latest earlier line's
            // NextActionDate, otherwise the start date plus the service period.
            Add(lvdsDetails, "PrvCareAndRcvEquipmentCareDetails", "SELECT PCRD.ReferenceId::int AS \"UniqueId\", EC.EquipmentCareId AS \"EquipmentCareId\", EC.Description AS \"Description\", " +
                "EC.ServicePeriodInDays AS \"ServicePeriodInDays\", EC.StartToUseFromDate AS \"StartToUseFromDate\", 0 AS \"isOverDue\", ISNULL((SELECT TOP 1 P.NextActionDate " +
                "FROM PrevCareAndRecDetails P WHERE P.TableName = 'EquipmentCare' AND P.ReferenceId = PCRD.ReferenceId AND P.PrevCareAndRecId < PCRD.PrevCareAndRecId ORDER BY P.EndDateTime DESC), " +
                "EC.StartToUseFromDate + EC.ServicePeriodInDays * interval '1 day') AS \"DueDate\", " + lvSaved + lvReading + lvLine +
                "INNER JOIN EquipmentCare EC WITH(NOLOCK) ON EC.EquipmentCareId = PCRD.ReferenceId INNER JOIN EquipmentParameter EP WITH(NOLOCK) ON EP.EquipmentParameterId = EC.EquipmentParameterId " +
                "INNER JOIN EquipmentMaster EM WITH(NOLOCK) ON EM.EquipmentMasterId = EC.EquipmentMasterId " +
                "WHERE PCRD.PrevCareAndRecId = @p0 AND PCRD.TableName = 'EquipmentCare' ORDER BY EM.EquipmentName, EC.Description", prevCareAndRecId);
            // Holds the parameter lines stored under either TableName, each joined through
            // ReferenceId to its parameter. The two queries below share it.
            string lvParameterLines = lvLine + "INNER JOIN EquipmentParameter EP WITH(NOLOCK) ON EP.EquipmentParameterId = PCRD.ReferenceId " +
                "INNER JOIN EquipmentMaster EM WITH(NOLOCK) ON EM.EquipmentMasterId = EP.EquipmentMasterId " +
                "WHERE PCRD.PrevCareAndRecId = @p0 AND PCRD.TableName IN ('EquipmentWise', 'ParameterWise')";
            // DISTINCT rebuilds the choice list: one row per equipment for equipment-wise lines
            // and one per name for parameter-wise lines. This matches the no-value result of
            // EquipmentOrParameterDetailsPendingGet.
            Add(lvdsDetails, "PrvCareAndRcvEquipmentOrParameterPending", "SELECT DISTINCT CASE WHEN PCRD.TableName = 'EquipmentWise' THEN EM.EquipmentMasterId ELSE 0 END AS \"EquipmentMasterId\", " +
                "CASE WHEN PCRD.TableName = 'EquipmentWise' THEN EM.EquipmentCode ELSE '' END AS \"EquipmentCode\", CASE WHEN PCRD.TableName = 'EquipmentWise' THEN EM.EquipmentName ELSE '' END AS \"EquipmentName\", " +
                "CASE WHEN PCRD.TableName = 'ParameterWise' THEN EP.ParameterName ELSE '' END AS \"ParameterName\", PCRD.TableName AS \"TableName\"" + lvParameterLines, prevCareAndRecId);
            // The reading lines of the parameter tab, ordered as in the pending list.
            Add(lvdsDetails, "PrvCareAndRcvEquipmentOrParameter", "SELECT PCRD.ReferenceId::int AS \"UniqueId\", EP.Hour AS \"Hour\", EP.Minute AS \"Minute\", " +
                "EP.ServicePeriodInDays AS \"ServicePeriodInDays\", " + lvSaved + lvReading + lvParameterLines + " ORDER BY EM.EquipmentName, EP.ParameterName", prevCareAndRecId);
            return lvdsDetails;
        }

        /// <summary>
        /// Names each table so the form can find it by name. Each freshly read table belongs to no
        /// DataSet yet, so it can be added here.
        /// </summary>
        private static void Add(DataSet details, string tableName, string sql, decimal prevCareAndRecId)
        {
            DataTable lvdtLines = DataAccess.GetDataTable(sql, prevCareAndRecId);
            lvdtLines.TableName = tableName;
            details.Tables.Add(lvdtLines);
        }
    }

    /// <summary>
    /// Business logic of the items issued by a preventive care and recovery entry.
    /// </summary>
    public static class BLLPrevCareAndRecStockIssueDetails
    {
        /// <summary>
        /// Gets the issued items of an entry; ReferenceUniqueId is set by the form from PrevCareAndRecDetailsId.
        /// </summary>
        public static DataTable Get(decimal prevCareAndRecId, short formId)
        {
            // ReferenceUniqueId comes back as 0. Before saving, it must be set to the line's
            // UniqueId, or SaveEntryRows finds no line and skips the item. Ordering by SerialNo
            // gives the saved order.
            return DataAccess.GetDataTable("SELECT SD.PrevCareAndRecStockIssueDetailsId::int AS \"UniqueId\", SD.PrevCareAndRecStockIssueDetailsId AS \"UniqueIssueDetailsId\", " +
                "SD.PrevCareAndRecDetailsId AS \"PrevCareAndRecDetailsId\", SD.IssueAgainst AS \"IssueAgainst\", 0 AS \"ReferenceUniqueId\", SD.ItemMasterId AS \"ItemMasterId\", " +
                "IM.ItemCode AS \"ItemCode\", IM.ItemName AS \"ItemName\", IM.UnitName AS \"Unit\", IM.StockMaintain::int AS \"StockMaintain\", SD.Quantity AS \"Quantity\", " +
                "SD.Rate AS \"Rate\", SD.ItemAmount AS \"ItemAmount\" FROM PrevCareAndRecStockIssueDetails SD WITH(NOLOCK) " +
                "INNER JOIN ItemMaster IM WITH(NOLOCK) ON IM.ItemMasterId = SD.ItemMasterId WHERE SD.PrevCareAndRecId = @p0 ORDER BY SD.SerialNo", prevCareAndRecId);
        }
    }

    /// <summary>
    /// Business logic of the batches issued by a preventive care and recovery entry.
    /// </summary>
    public static class BLLPrevCareAndRecStockIssueBatchDetails
    {
        /// <summary>
        /// Gets the issued batches of an entry with their godown.
        /// </summary>
        public static DataTable Get(decimal prevCareAndRecId, short formId)
        {
            // ReferenceUniqueId comes back as 0 and Purity is a constant 100. On save, a batch row
            // is matched to its item through ReferenceUniqueId, and only quantities above 0 are
            // kept.
            return DataAccess.GetDataTable("SELECT BD.PrevCareAndRecStockIssueBatchDetailsId AS \"UniqueIssueBatchDetailsId\", BD.PrevCareAndRecStockIssueDetailsId AS \"UniqueIssueDetailsId\", " +
                "0 AS \"ReferenceUniqueId\", BD.ItemMasterId AS \"ItemMasterId\", BD.GodownMasterId AS \"GodownMasterId\", GM.GodownName AS \"GodownName\", BD.BatchNo AS \"BatchNo\", " +
                "BD.Quantity AS \"Quantity\", BD.Rate AS \"Rate\", 100 AS \"Purity\" FROM PrevCareAndRecStockIssueBatchDetails BD WITH(NOLOCK) " +
                "INNER JOIN GodownMaster GM WITH(NOLOCK) ON GM.GodownMasterId = BD.GodownMasterId WHERE BD.PrevCareAndRecId = @p0 " +
                "ORDER BY BD.PrevCareAndRecStockIssueBatchDetailsId", prevCareAndRecId);
        }
    }

    /// <summary>
    /// Business logic of the finance rows of a preventive care and recovery entry.
    /// </summary>
    public static class BLLPrevCareAndRecFinanceDetails
    {
        /// <summary>
        /// Gets the ledger rows of an entry.
        /// </summary>
        public static DataTable Get(decimal prevCareAndRecId, decimal financialEffectFormWiseId)
        {
            // Rows are read under the document name 'PrevCareAndRec', the same name SaveEntryRows
            // passes to SaveFinanceDetails.
            return DataAccess.GetFinanceDetails("PrevCareAndRec", prevCareAndRecId);
        }
    }
}
