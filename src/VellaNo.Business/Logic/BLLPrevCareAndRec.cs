/*
 * Reads, saves and deletes preventive care and recovery entries, and builds the pending lists the
 * form offers for selection: breakdown indents, equipment care schedules, their items and
 * equipment parameter lines. Each save or delete runs on one SqlServerConnection in a single
 * transaction that is committed only at the end, so the header, lines, stock issue rows, batch
 * stock, user-defined fields and finance rows change together. Inserting and updating share
 * SaveEntryRows. It saves the detail lines of the three tabs first, so the stock issue rows can
 * point at their detail ids. Updating first calls DeleteIssue, which gives the previous issue back
 * to stock before the new one is taken.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using VellaNo.Business.Entitites;
using VellaNo.Global;
using VellaNo.Stubs.SqlServer;

namespace VellaNo.Business.Logic
{
    /// <summary>
    /// Business logic of the preventive care and recovery document.
    /// </summary>
    public static class BLLPrevCareAndRec
    {
        #region Public Methods

        /// <summary>
        /// Gets the entry of a document number; an entity with id 0 when there is none.
        /// </summary>
        public static PrevCareAndRec GetObject(int documentNo, decimal companyMasterId, decimal branchGodownMasterId, decimal categoryMasterId, decimal yearId)
        {
            // Returned unchanged when no header row matches, so callers always get an entity and
            // never null.
            PrevCareAndRec oPrevCareAndRec = new PrevCareAndRec();
            // A document number is matched only within the given company, branch, category and
            // year. The LEFT JOIN keeps entries whose service engineer account has no
            // AccountMaster row, and ISNULL turns that missing name into an empty string.
            DataTable lvdtHeader = DataAccess.GetDataTable("SELECT PCR.*, ISNULL(AM.AccountName, '') AS \"ServiceEngineerAccountMasterName\" FROM PrevCareAndRec PCR WITH(NOLOCK) " +
                "LEFT JOIN AccountMaster AM WITH(NOLOCK) ON AM.AccountMasterId = PCR.ServiceEngineerAccountMasterId " +
                "WHERE PCR.DocumentNo = @p0 AND PCR.CompanyMasterId = @p1 AND PCR.BranchGodownMasterId = @p2 AND PCR.CategoryMasterId = @p3 AND PCR.YearId = @p4",
                documentNo, companyMasterId, branchGodownMasterId, categoryMasterId, yearId);
            // Only the first matching row is read. With no match, every field keeps the value the
            // constructor gave it.
            if (lvdtHeader.Rows.Count > 0)
            {
                DataRow lvRow = lvdtHeader.Rows[0];
                // ReadHeader fills the common header fields. The fields set below are the ones
                // HeaderValues adds when saving, so these two lists must stay in step.
                DataAccess.ReadHeader(lvRow, oPrevCareAndRec);
                // These columns must not be NULL, because Convert.ToDecimal throws
                // InvalidCastException on DBNull.
                oPrevCareAndRec.PrevCareAndRecId = Convert.ToDecimal(lvRow["PrevCareAndRecId"]);
                oPrevCareAndRec.ServiceEngineerAccountMasterId = Convert.ToDecimal(lvRow["ServiceEngineerAccountMasterId"]);
                oPrevCareAndRec.ServiceEngineerAccountMasterName = lvRow["ServiceEngineerAccountMasterName"].ToString();
                oPrevCareAndRec.GrossAmount = Convert.ToDecimal(lvRow["GrossAmount"]);
                oPrevCareAndRec.NetAmount = Convert.ToDecimal(lvRow["NetAmount"]);
                // Read after the id is set, because the user-defined fields are looked up by that
                // id.
                oPrevCareAndRec.UserDefinedFields = DataAccess.ReadUdf(null, "PrevCareAndRec", oPrevCareAndRec.PrevCareAndRecId);
            }
            return oPrevCareAndRec;
        }

        /// <summary>
        /// Inserts a new entry with its lines, stock issue and finance rows; returns whether its document number was taken already (a new one was given).
        /// </summary>
        public static bool InsertOrUpdate(PrevCareAndRec prevCareAndRec, DataTable breakDownIndentDetails, DataTable equipmentCareDetails, DataTable equipmentOrParameterDetails,
            DataTable issueDetails, DataTable issueBatchDetails, DataTable financeEffect, DataTable costCenterWiseFinance, GlobalRepository.Mode mode, GlobalRepository.FormMode formMode,
            bool autoDocumentNo, TransactionProperties transactionProperties, short formId, decimal landedAmountWithoutItemLevel, string equipmentOrParameterWise, string tableName,
            string documentType, DataTable fixedAssetAllocation, bool doNotEffectInventorialAccounts)
        {
            // If any step throws, Commit is never reached and the exception leaves the using
            // block, which still disposes the connection.
            using (SqlServerConnection lvDb = new SqlServerConnection())
            {
                lvDb.BeginTransaction();
                // Runs inside the transaction before the header insert, so the number it settles
                // on is the one stored. Its result is what this method returns.
                bool lvExists = DataAccess.TakeDocumentNo(lvDb, "PrevCareAndRec", prevCareAndRec, autoDocumentNo);
                // The new id is written back to the entity before SaveEntryRows, which stamps it
                // on every detail, issue, batch and finance row it writes.
                prevCareAndRec.PrevCareAndRecId = DataAccess.Insert(lvDb, "PrevCareAndRec", "PrevCareAndRecId", HeaderValues(prevCareAndRec));
                SaveEntryRows(lvDb, prevCareAndRec, breakDownIndentDetails, equipmentCareDetails, equipmentOrParameterDetails, issueDetails, issueBatchDetails, financeEffect, equipmentOrParameterWise);
                // Called after the header insert, because the user-defined fields are keyed by the
                // new id.
                DataAccess.SaveUdf(lvDb, "PrevCareAndRec", prevCareAndRec.PrevCareAndRecId, prevCareAndRec, mode);
                lvDb.Commit();
                // Returned only after Commit, so the caller learns about a changed document number
                // only once the entry is saved.
                return lvExists;
            }
        }

        /// <summary>
        /// Updates an entry: its header, lines, stock issue and finance rows, and the audit record of the entry as it was.
        /// </summary>
        public static void InsertOrUpdate(PrevCareAndRec prevCareAndRec, DataTable breakDownIndentDetails, DataTable equipmentCareDetails, DataTable equipmentOrParameterDetails,
            DataTable issueDetails, DataTable issueBatchDetails, DataTable financeEffect, DataTable costCenterWiseFinance, PrevCareAndRec traceInformation, DataSet traceDetails,
            DataSet udfTraceDetails, GlobalRepository.Mode mode, GlobalRepository.FormMode formMode, short formId, DataRow setupRow, TransactionProperties transactionProperties,
            Hashtable deletedUniqueIds, decimal landedAmountWithoutItemLevel, string equipmentOrParameterWise, string tableName, string documentType,
            DataTable fixedAssetAllocation, bool doNotEffectInventorialAccounts)
        {
            using (SqlServerConnection lvDb = new SqlServerConnection())
            {
                lvDb.BeginTransaction();
                // The header keeps its existing id and document number. Unlike insert, no
                // TakeDocumentNo call is made here.
                DataAccess.Update(lvDb, "PrevCareAndRec", "PrevCareAndRecId", prevCareAndRec.PrevCareAndRecId, HeaderValues(prevCareAndRec));
                // Must run before SaveEntryRows. It adds the old batch quantities back to
                // ItemBatchStock and deletes the old issue and finance rows, so the new issue is
                // subtracted only once. Example: 5 issued before and 3 now leaves the stock 2
                // higher than under the old entry. Detail lines are not removed here; SaveDetails
                // updates or deletes them according to Selection.
                DeleteIssue(lvDb, prevCareAndRec.PrevCareAndRecId);
                SaveEntryRows(lvDb, prevCareAndRec, breakDownIndentDetails, equipmentCareDetails, equipmentOrParameterDetails, issueDetails, issueBatchDetails, financeEffect, equipmentOrParameterWise);
                DataAccess.SaveUdf(lvDb, "PrevCareAndRec", prevCareAndRec.PrevCareAndRecId, prevCareAndRec, mode);
                // The caller's trace DataSet is copied so it is not changed. Each UDF table is
                // copied too, because a DataTable can belong to only one DataSet.
                DataSet lvdsTrace = traceDetails == null ? new DataSet() : traceDetails.Copy();
                if (udfTraceDetails != null)
                    foreach (DataTable lvdtUdf in udfTraceDetails.Tables)
                        lvdsTrace.Tables.Add(lvdtUdf.Copy());
                // Saved in the same transaction as the update, so the audit record exists only if
                // the update commits.
                DataAccess.SaveTrace(lvDb, formId, "PrevCareAndRec", prevCareAndRec.PrevCareAndRecId, traceInformation, lvdsTrace);
                lvDb.Commit();
            }
        }

        /// <summary>
        /// Deletes an entry with its rows and gives its issued batches back to stock.
        /// </summary>
        public static void Delete(PrevCareAndRec prevCareAndRec, DataTable issueBatchDetails)
        {
            using (SqlServerConnection lvDb = new SqlServerConnection())
            {
                lvDb.BeginTransaction();
                // Runs first so stock is restored from the batch rows while they still exist.
                DeleteIssue(lvDb, prevCareAndRec.PrevCareAndRecId);
                lvDb.ExecuteNonQuery("DELETE FROM PrevCareAndRecUDF WHERE PrevCareAndRecId = @p0", prevCareAndRec.PrevCareAndRecId);
                // The header row is deleted last, after the rows keyed to its id.
                lvDb.ExecuteNonQuery("DELETE FROM PrevCareAndRec WHERE PrevCareAndRecId = @p0", prevCareAndRec.PrevCareAndRecId);
                lvDb.Commit();
            }
        }

        /// <summary>
        /// Gets the breakdown indents not yet recovered up to the document date, with the last action taken against each.
        /// </summary>
        public static DataTable BreakDownIndentDetailsPendingGet(string criteria, DateTime documentDate, short formId)
        {
            // Selection starts false and PrevCareAndRecDetailsId starts at 0, so SaveDetails
            // treats a chosen row as a new line. The lateral subquery picks the latest line
            // against each indent by EndDateTime. LastActionDatetime is the later of that line's
            // end and its entry's document date. An indent stays pending until its latest line has
            // RecoveryStatus 'Completed'; an indent with no line yet shows LastAction ''. The
            // 'BreakdownIndent' literal must match the TableName that SaveEntryRows stores.
            return DataAccess.GetDataTable("SELECT false AS \"Selection\", BI.BreakDownIndentId::int AS \"UniqueId\", BI.BreakDownIndentId AS \"BreakDownIndentId\", " +
                "BI.DocumentNo AS \"IndentNo\", BI.DocumentDate AS \"DocumentDate\", BI.BreakDownDateTime AS \"BreakDownDateTime\", BI.EquipmentMasterId AS \"EquipmentMasterId\", " +
                "EM.EquipmentCode AS \"EquipmentCode\", EM.EquipmentName AS \"EquipmentName\", BI.Problem AS \"Problem\", ISNULL(LA.RecoveryStatus, '') AS \"LastAction\", " +
                "LA.LastActionDatetime AS \"LastActionDatetime\", 'None' AS \"RecoveryStatusCaption\", 0 AS \"PrevCareAndRecDetailsId\", false AS \"ForwardDocCreated\" " +
                "FROM BreakDownIndent BI WITH(NOLOCK) INNER JOIN EquipmentMaster EM WITH(NOLOCK) ON EM.EquipmentMasterId = BI.EquipmentMasterId " +
                "LEFT JOIN LATERAL (SELECT TOP 1 PCRD.RecoveryStatus, CASE WHEN PCR.DocumentDate > PCRD.EndDateTime THEN PCR.DocumentDate ELSE PCRD.EndDateTime END AS LastActionDatetime " +
                "FROM PrevCareAndRecDetails PCRD INNER JOIN PrevCareAndRec PCR ON PCR.PrevCareAndRecId = PCRD.PrevCareAndRecId " +
                "WHERE PCRD.TableName = 'BreakdownIndent' AND PCRD.ReferenceId = BI.BreakDownIndentId ORDER BY PCRD.EndDateTime DESC) LA ON true " +
                "WHERE BI.DocumentDate <= @p0 AND ISNULL(LA.RecoveryStatus, '') <> 'Completed'" + Criteria(criteria) + " ORDER BY BI.DocumentNo", documentDate);
        }

        /// <summary>
        /// Gets the equipment care schedules due up to the document date; isOverDue is 1 where the care fell due before it.
        /// </summary>
        public static DataTable EquipmentCareDetailsPendingGet(string criteria, DateTime documentDate, short formId)
        {
            // The inner query works out DueDate. It is the NextActionDate of the schedule's latest
            // care line; if there is no line, or that value is NULL, it is the start date plus the
            // service period. Example: start on day 10 with a period of 30 days and no line gives
            // a due date of day 40. The outer query keeps rows due on or before the document date,
            // compared as dates without time. isOverDue is 1 only when the due date is strictly
            // earlier. ParameterColumns("0") adds the reading across all entries.
            return DataAccess.GetDataTable("SELECT PC.*, CASE WHEN PC.\"DueDate\"::date < @p0::date THEN 1 ELSE 0 END AS \"isOverDue\" FROM (SELECT false AS \"Selection\", EC.EquipmentCareId::int AS \"UniqueId\", EC.EquipmentCareId AS \"EquipmentCareId\", " +
                "EC.Description AS \"Description\", EC.ServicePeriodInDays AS \"ServicePeriodInDays\", EC.StartToUseFromDate AS \"StartToUseFromDate\", " + ParameterColumns("0") +
                ", LC.EndDateTime AS \"LastActionDate\", ISNULL(LC.NextActionDate, EC.StartToUseFromDate + EC.ServicePeriodInDays * interval '1 day') AS \"DueDate\", " +
                "false AS \"ResetEquipment\", 0 AS \"ActionTaken\", 0 AS \"CurrentReading\", 'None' AS \"RecoveryStatusCaption\", 0 AS \"PrevCareAndRecDetailsId\", false AS \"ForwardDocCreated\" " +
                "FROM EquipmentCare EC WITH(NOLOCK) INNER JOIN EquipmentParameter EP WITH(NOLOCK) ON EP.EquipmentParameterId = EC.EquipmentParameterId " +
                "INNER JOIN EquipmentMaster EM WITH(NOLOCK) ON EM.EquipmentMasterId = EC.EquipmentMasterId " +
                "LEFT JOIN LATERAL (SELECT TOP 1 PCRD.EndDateTime, PCRD.NextActionDate FROM PrevCareAndRecDetails PCRD WHERE PCRD.TableName = 'EquipmentCare' " +
                "AND PCRD.ReferenceId = EC.EquipmentCareId ORDER BY PCRD.EndDateTime DESC) LC ON true WHERE 1 = 1" + Criteria(criteria) + ") PC " +
                "WHERE PC.\"DueDate\"::date <= @p0::date ORDER BY PC.\"EquipmentName\", PC.\"Description\"", documentDate);
        }

        /// <summary>
        /// Gets the items of an equipment care schedule as stock issue rows of the care line <paramref name="referenceUniqueId"/>.
        /// </summary>
        public static DataTable EquipmentMasterCareItemDetailsPendingGet(decimal prevCareAndRecId, decimal equipmentCareId, int referenceUniqueId)
        {
            // @p1 stamps every item row with the care line's UniqueId, and IssueAgainst is
            // 'EquipmentCare'. Together they let SaveEntryRows find the saved care line under the
            // key 'EquipmentCare|id'. Rate is taken from the item master.
            return DataAccess.GetDataTable("SELECT ECI.EquipmentCareItemId::int AS \"UniqueId\", 'EquipmentCare' AS \"IssueAgainst\", @p1 AS \"ReferenceUniqueId\", " +
                "IM.ItemMasterId AS \"ItemMasterId\", IM.ItemCode AS \"ItemCode\", IM.ItemName AS \"ItemName\", IM.UnitName AS \"Unit\", IM.StockMaintain::int AS \"StockMaintain\", " +
                "ECI.Quantity AS \"Quantity\", IM.Rate AS \"Rate\" " +
                "FROM EquipmentCareItem ECI WITH(NOLOCK) INNER JOIN ItemMaster IM WITH(NOLOCK) ON IM.ItemMasterId = ECI.ItemMasterId " +
                "WHERE ECI.EquipmentCareId = @p0 ORDER BY ECI.EquipmentCareItemId", equipmentCareId, (decimal)referenceUniqueId);
        }

        /// <summary>
        /// Gets the equipment (EquipmentWiseParameter) or parameter names (ParameterWiseEquipment) that have parameters;
        /// given one of them in <paramref name="value"/>, gets its parameter lines with their last reading.
        /// </summary>
        public static DataTable EquipmentOrParameterDetailsPendingGet(string criteria, DateTime documentDate, short formId, string equipmentOrParameterWise, string value)
        {
            // Any value other than "EquipmentWiseParameter" takes the parameter-wise path.
            bool lvEquipmentWise = equipmentOrParameterWise == "EquipmentWiseParameter";
            // With no value, returns the choices: distinct equipment or distinct parameter names.
            // Each is tagged 'EquipmentWise' or 'ParameterWise', the TableName values that
            // BLLPrevCareAndRecDetails.Get reads back.
            if (string.IsNullOrEmpty(value))
                return DataAccess.GetDataTable(lvEquipmentWise
                    ? "SELECT DISTINCT EM.EquipmentMasterId AS \"EquipmentMasterId\", EM.EquipmentCode AS \"EquipmentCode\", EM.EquipmentName AS \"EquipmentName\", '' AS \"ParameterName\", 'EquipmentWise' AS \"TableName\" " +
                      "FROM EquipmentParameter EP WITH(NOLOCK) INNER JOIN EquipmentMaster EM WITH(NOLOCK) ON EM.EquipmentMasterId = EP.EquipmentMasterId WHERE 1 = 1" + Criteria(criteria) + " ORDER BY \"EquipmentName\""
                    : "SELECT DISTINCT 0 AS \"EquipmentMasterId\", '' AS \"EquipmentCode\", '' AS \"EquipmentName\", EP.ParameterName AS \"ParameterName\", 'ParameterWise' AS \"TableName\" " +
                      "FROM EquipmentParameter EP WITH(NOLOCK) WHERE 1 = 1" + Criteria(criteria) + " ORDER BY \"ParameterName\"");

            // With a value, lists the parameter lines of that equipment or that parameter name.
            // The equipment id is compared as text because value is a string. LastActionDate is
            // the end of the parameter's latest line, or its LastReadingDate when it has none.
            // Unlike the other pending lists, no document date filter applies here.
            return DataAccess.GetDataTable("SELECT false AS \"Selection\", EP.EquipmentParameterId::int AS \"UniqueId\", " + ParameterColumns("0") + ", EP.Hour AS \"Hour\", EP.Minute AS \"Minute\", " +
                "EP.ServicePeriodInDays AS \"ServicePeriodInDays\", ISNULL(LR.EndDateTime, EP.LastReadingDate) AS \"LastActionDate\", false AS \"ResetEquipment\", 0 AS \"ActionTaken\", " +
                "0 AS \"CurrentReading\", 'None' AS \"RecoveryStatusCaption\", 0 AS \"PrevCareAndRecDetailsId\", false AS \"ForwardDocCreated\" " +
                "FROM EquipmentParameter EP WITH(NOLOCK) INNER JOIN EquipmentMaster EM WITH(NOLOCK) ON EM.EquipmentMasterId = EP.EquipmentMasterId " +
                "LEFT JOIN LATERAL (SELECT TOP 1 PCRD.EndDateTime FROM PrevCareAndRecDetails PCRD WHERE PCRD.EquipmentParameterId = EP.EquipmentParameterId ORDER BY PCRD.EndDateTime DESC) LR ON true " +
                "WHERE " + (lvEquipmentWise ? "EP.EquipmentMasterId::varchar = @p0" : "EP.ParameterName = @p0") + Criteria(criteria) + " ORDER BY EM.EquipmentName, EP.ParameterName", value);
        }

        #endregion Public Methods

        #region Internal Methods

        /// <summary>
        /// The columns of an equipment parameter line: its equipment, the parameter, and the cumulative reading taken before the entry <paramref name="prevCareAndRecId"/> (all entries for 0).
        /// </summary>
        internal static string ParameterColumns(string prevCareAndRecId)
        {
            // prevCareAndRecId is spliced in as SQL text, not passed as a parameter, so it must be
            // a number literal. With "0", the latest reading across all entries is used. With an
            // entry id, only lines of lower entry ids count, so an opened entry shows the reading
            // it started from. EP.LastReading is used when no line qualifies. The calling query
            // must alias EquipmentMaster as EM and EquipmentParameter as EP.
            return "EM.EquipmentMasterId AS \"EquipmentMasterId\", EM.EquipmentCode AS \"EquipmentCode\", EM.EquipmentName AS \"EquipmentName\", " +
                "EP.EquipmentParameterId AS \"EquipmentParameterId\", EP.ParameterName AS \"ParameterName\", EP.EquipmentParameterMode AS \"EquipmentParameterMode\", " +
                "ISNULL((SELECT TOP 1 PCRD.CurrentReading FROM PrevCareAndRecDetails PCRD WHERE PCRD.EquipmentParameterId = EP.EquipmentParameterId AND (" + prevCareAndRecId +
                " = 0 OR PCRD.PrevCareAndRecId < " + prevCareAndRecId + ") ORDER BY PCRD.EndDateTime DESC), EP.LastReading) AS \"CumulativeReading\"";
        }

        #endregion Internal Methods

        #region Private Methods

        private static string Criteria(string criteria)
        {
            // Empty or whitespace criteria add nothing. Other text is wrapped in parentheses, so
            // an OR inside it stays within the added AND.
            return string.IsNullOrWhiteSpace(criteria) ? string.Empty : " AND (" + criteria + ")";
        }

        private static Dictionary<string, object> HeaderValues(PrevCareAndRec prevCareAndRec)
        {
            // Starts from the common header columns and adds this document's three. If
            // DataAccess.HeaderValues already holds one of these keys, Dictionary.Add throws
            // ArgumentException.
            Dictionary<string, object> lvValues = DataAccess.HeaderValues(prevCareAndRec);
            lvValues.Add("ServiceEngineerAccountMasterId", prevCareAndRec.ServiceEngineerAccountMasterId);
            lvValues.Add("GrossAmount", prevCareAndRec.GrossAmount);
            lvValues.Add("NetAmount", prevCareAndRec.NetAmount);
            return lvValues;
        }

        /// <summary>
        /// Gives the issued batches of an entry back to stock and deletes its stock issue and finance rows.
        /// </summary>
        private static void DeleteIssue(SqlServerConnection db, decimal prevCareAndRecId)
        {
            // Adds back the summed quantities this entry issued, per item, godown and batch.
            // Summing first means two rows of 2 and 3 for the same batch restore 5 through one
            // matched stock row. Batches without an ItemBatchStock row are left alone. This must
            // run before the deletes below, because it reads its quantities from those rows.
            db.ExecuteNonQuery("UPDATE ItemBatchStock S SET Quantity = S.Quantity + B.Quantity FROM (SELECT ItemMasterId, GodownMasterId, BatchNo, SUM(Quantity) AS Quantity " +
                "FROM PrevCareAndRecStockIssueBatchDetails WHERE PrevCareAndRecId = @p0 GROUP BY ItemMasterId, GodownMasterId, BatchNo) B " +
                "WHERE S.ItemMasterId = B.ItemMasterId AND S.GodownMasterId = B.GodownMasterId AND S.BatchNo = B.BatchNo", prevCareAndRecId);
            // Batch rows are deleted before the issue rows they point at.
            db.ExecuteNonQuery("DELETE FROM PrevCareAndRecStockIssueBatchDetails WHERE PrevCareAndRecId = @p0", prevCareAndRecId);
            db.ExecuteNonQuery("DELETE FROM PrevCareAndRecStockIssueDetails WHERE PrevCareAndRecId = @p0", prevCareAndRecId);
            // The finance rows are written again later by SaveFinanceDetails, in SaveEntryRows.
            db.ExecuteNonQuery("DELETE FROM PrevCareAndRecFinanceDetails WHERE PrevCareAndRecId = @p0", prevCareAndRecId);
        }

        /// <summary>
        /// Saves the lines of the three tabs (deselected saved lines are deleted), then the stock issue against them, taking the batches from stock, and the finance rows.
        /// </summary>
        private static void SaveEntryRows(SqlServerConnection db, PrevCareAndRec prevCareAndRec, DataTable breakDownIndentDetails, DataTable equipmentCareDetails,
            DataTable equipmentOrParameterDetails, DataTable issueDetails, DataTable issueBatchDetails, DataTable financeEffect, string equipmentOrParameterWise)
        {
            // SaveDetails fills this map. Each key is a tab's issue-against prefix, a bar, and the
            // line's UniqueId, such as 'EquipmentCare|17'; its value is the saved
            // PrevCareAndRecDetailsId. The issue loop below looks up its lines here.
            Dictionary<string, decimal> lvDetailsIds = new Dictionary<string, decimal>();
            // The third argument is the TableName stored on each line; the last is the key prefix,
            // which must equal the IssueAgainst on issue rows. Keys are compared case-sensitively,
            // so 'BreakDownIndent' here differs from the stored 'BreakdownIndent'.
            SaveDetails(db, prevCareAndRec.PrevCareAndRecId, breakDownIndentDetails, "BreakdownIndent", "BreakDownIndentId", "BreakDownIndent", lvDetailsIds);
            SaveDetails(db, prevCareAndRec.PrevCareAndRecId, equipmentCareDetails, "EquipmentCare", "EquipmentCareId", "EquipmentCare", lvDetailsIds);
            // The parameter tab takes its stored TableName from the caller. Issue rows against it
            // must carry 'EquipmentOrParameter'.
            SaveDetails(db, prevCareAndRec.PrevCareAndRecId, equipmentOrParameterDetails, equipmentOrParameterWise, "EquipmentParameterId", "EquipmentOrParameter", lvDetailsIds);

            // Numbers only the issue rows actually inserted, starting at 1, so skipped rows leave
            // no gaps. The issue details reader orders by this number.
            int lvSerialNo = 0;
            foreach (DataRow lvItem in issueDetails.Rows)
            {
                decimal lvDetailsId;
                // Items with no matching saved line are skipped together with their batches, for
                // example items of a deselected line. Example: IssueAgainst 'EquipmentCare' with
                // ReferenceUniqueId 17 is looked up as 'EquipmentCare|17'.
                if (!lvDetailsIds.TryGetValue(lvItem["IssueAgainst"] + "|" + Convert.ToInt32(lvItem["ReferenceUniqueId"]), out lvDetailsId))
                    continue;
                decimal lvIssueDetailsId = DataAccess.Insert(db, "PrevCareAndRecStockIssueDetails", "PrevCareAndRecStockIssueDetailsId", new Dictionary<string, object>
                {
                    { "PrevCareAndRecId", prevCareAndRec.PrevCareAndRecId }, { "PrevCareAndRecDetailsId", lvDetailsId }, { "IssueAgainst", lvItem["IssueAgainst"] },
                    { "SerialNo", ++lvSerialNo }, { "ItemMasterId", lvItem["ItemMasterId"] }, { "Quantity", lvItem["Quantity"] },
                    { "Rate", lvItem["Rate"] }, { "ItemAmount", lvItem["ItemAmount"] }
                });
                // Batches are tied to their item through the item row's UniqueId, and zero
                // quantities are left out. The filter is DataTable.Select expression text, so
                // UniqueId must be numeric.
                foreach (DataRow lvBatch in issueBatchDetails.Select("ReferenceUniqueId = " + lvItem["UniqueId"] + " AND Quantity > 0"))
                    DataAccess.Insert(db, "PrevCareAndRecStockIssueBatchDetails", "PrevCareAndRecStockIssueBatchDetailsId", new Dictionary<string, object>
                    {
                        { "PrevCareAndRecId", prevCareAndRec.PrevCareAndRecId }, { "PrevCareAndRecStockIssueDetailsId", lvIssueDetailsId },
                        { "ItemMasterId", lvBatch["ItemMasterId"] }, { "GodownMasterId", lvBatch["GodownMasterId"] }, { "BatchNo", lvBatch["BatchNo"].ToString() },
                        { "Quantity", lvBatch["Quantity"] }, { "Rate", lvBatch["Rate"] }
                    });
            }
            // Subtracts the entry's summed batch quantities once, after every batch row is
            // inserted. On update, DeleteIssue has already added the old quantities back. Batches
            // without an ItemBatchStock row are not changed.
            db.ExecuteNonQuery("UPDATE ItemBatchStock S SET Quantity = S.Quantity - B.Quantity FROM (SELECT ItemMasterId, GodownMasterId, BatchNo, SUM(Quantity) AS Quantity " +
                "FROM PrevCareAndRecStockIssueBatchDetails WHERE PrevCareAndRecId = @p0 GROUP BY ItemMasterId, GodownMasterId, BatchNo) B " +
                "WHERE S.ItemMasterId = B.ItemMasterId AND S.GodownMasterId = B.GodownMasterId AND S.BatchNo = B.BatchNo", prevCareAndRec.PrevCareAndRecId);

            // Runs last; finance rows do not depend on the detail or issue ids.
            DataAccess.SaveFinanceDetails(db, "PrevCareAndRec", prevCareAndRec.PrevCareAndRecId, financeEffect);
        }

        /// <summary>
        /// Inserts the selected new lines of a tab, updates the selected saved ones and deletes the deselected saved ones;
        /// keeps the id of each line under "issue against|unique id" for the stock issue rows.
        /// </summary>
        private static void SaveDetails(SqlServerConnection db, decimal prevCareAndRecId, DataTable details, string tableName, string referenceColumn, string issueAgainst,
            Dictionary<string, decimal> detailsIds)
        {
            foreach (DataRow lvRow in details.Rows)
            {
                // This is 0 on rows from the pending lists and the saved id on rows loaded by
                // BLLPrevCareAndRecDetails.Get. It decides between insert and update.
                decimal lvDetailsId = Convert.ToDecimal(lvRow["PrevCareAndRecDetailsId"]);
                // Deselected rows never reach detailsIds, so their issue items are skipped as
                // well. A saved deselected line is deleted; an unsaved one is ignored.
                if (!Convert.ToBoolean(lvRow["Selection"]))
                {
                    if (lvDetailsId > 0)
                        db.ExecuteNonQuery("DELETE FROM PrevCareAndRecDetails WHERE PrevCareAndRecDetailsId = @p0", lvDetailsId);
                    continue;
                }
                // Only tabs with an EquipmentParameterId column carry readings; the others store
                // 0, false and a NULL NextActionDate. Every tab needs EquipmentMasterId,
                // StartDateTime, EndDateTime and RecoveryStatusCaption columns, or the DataRow
                // indexer throws.
                bool lvReading = details.Columns.Contains("EquipmentParameterId");
                Dictionary<string, object> lvValues = new Dictionary<string, object>
                {
                    { "PrevCareAndRecId", prevCareAndRecId }, { "TableName", tableName }, { "ReferenceId", lvRow[referenceColumn] },
                    { "EquipmentMasterId", lvRow["EquipmentMasterId"] }, { "EquipmentParameterId", lvReading ? lvRow["EquipmentParameterId"] : 0 },
                    { "StartDateTime", lvRow["StartDateTime"] }, { "EndDateTime", lvRow["EndDateTime"] }, { "RecoveryStatus", lvRow["RecoveryStatusCaption"].ToString() },
                    { "ActionTaken", lvReading ? lvRow["ActionTaken"] : 0 }, { "CurrentReading", lvReading ? lvRow["CurrentReading"] : 0 },
                    { "ResetEquipment", lvReading && Convert.ToBoolean(lvRow["ResetEquipment"]) }, { "NextActionDate", lvReading ? lvRow["NextActionDate"] : DBNull.Value }
                };
                if (lvDetailsId > 0)
                    DataAccess.Update(db, "PrevCareAndRecDetails", "PrevCareAndRecDetailsId", lvDetailsId, lvValues);
                else
                    lvDetailsId = DataAccess.Insert(db, "PrevCareAndRecDetails", "PrevCareAndRecDetailsId", lvValues);
                // The indexer is used rather than Add, so a repeated UniqueId within a tab
                // overwrites the earlier id instead of throwing.
                detailsIds[issueAgainst + "|" + Convert.ToInt32(lvRow["UniqueId"])] = lvDetailsId;
            }
        }

        #endregion Private Methods
    }
}
