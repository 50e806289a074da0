/*
 * Reads, saves and deletes equipment utilization entries. Each entry is a header row in
 * EquipmentUtilization with detail rows, a header UDF row and one UDF row per detail row. Every
 * write opens its own connection and transaction. The header goes first because its id keys the
 * detail and UDF writes; SaveDetails, the header UDF and, on update, the trace record follow, and
 * Commit comes last. Detail rows carry an InvoiceDone flag that invoicing sets, and the update
 * path deletes only rows whose flag is 0.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using VellaNo.Business.Entitites;
using VellaNo.Global;
using VellaNo.Stubs.SqlServer;

namespace VellaNo.Business.Logic
{
    /// <summary>
    /// Business logic of the equipment utilization document.
    /// </summary>
    public static class BLLEquipmentUtilization
    {
        #region Public Methods

        /// <summary>
        /// Gets the entry of a document number; an entity with id 0 when there is none.
        /// </summary>
        public static EquipmentUtilization GetObject(int documentNo, decimal companyMasterId, decimal branchGodownMasterId, decimal categoryMasterId, decimal yearId)
        {
            EquipmentUtilization oEquipmentUtilization = new EquipmentUtilization();
            DataTable lvdtHeader = DataAccess.GetDataTable("SELECT * FROM EquipmentUtilization WITH(NOLOCK) WHERE DocumentNo = @p0 AND CompanyMasterId = @p1 AND BranchGodownMasterId = @p2 AND CategoryMasterId = @p3 AND YearId = @p4",
                documentNo, companyMasterId, branchGodownMasterId, categoryMasterId, yearId);
            // When no row matches, the entity stays as newly constructed, so callers tell a found
            // entry from a missing one by its id.
            if (lvdtHeader.Rows.Count > 0)
            {
                DataAccess.ReadHeader(lvdtHeader.Rows[0], oEquipmentUtilization);
                // The id is set before ReadUdf because the UDF lookup is keyed by it.
                oEquipmentUtilization.EquipmentUtilizationId = Convert.ToDecimal(lvdtHeader.Rows[0]["EquipmentUtilizationId"]);
                oEquipmentUtilization.UserDefinedFields = DataAccess.ReadUdf(null, "EquipmentUtilization", oEquipmentUtilization.EquipmentUtilizationId);
            }
            return oEquipmentUtilization;
        }

        /// <summary>
        /// Inserts a new entry with its details; returns whether its document number was taken already (a new one was given).
        /// </summary>
        public static bool InsertOrUpdate(EquipmentUtilization equipmentUtilization, DataTable details, GlobalRepository.Mode mode, GlobalRepository.FormMode formMode, bool autoDocumentNo, short formId)
        {
            using (SqlServerConnection lvDb = new SqlServerConnection())
            {
                lvDb.BeginTransaction();
                // The document number is taken inside the same transaction as the insert, and its
                // flag is returned only after Commit.
                bool lvExists = DataAccess.TakeDocumentNo(lvDb, "EquipmentUtilization", equipmentUtilization, autoDocumentNo);
                // The new id is written back onto the entity so the detail and UDF writes, and
                // later updates, key their rows by it.
                equipmentUtilization.EquipmentUtilizationId = DataAccess.Insert(lvDb, "EquipmentUtilization", "EquipmentUtilizationId", DataAccess.HeaderValues(equipmentUtilization));
                SaveDetails(lvDb, equipmentUtilization.EquipmentUtilizationId, details);
                DataAccess.SaveUdf(lvDb, "EquipmentUtilization", equipmentUtilization.EquipmentUtilizationId, equipmentUtilization, mode);
                // Commit is reached only after every step returns; an exception skips it and
                // leaves the using block.
                lvDb.Commit();
                return lvExists;
            }
        }

        /// <summary>
        /// Updates an entry: its header, its rows (deleted ids in <paramref name="deletedUniqueIds"/>), and the audit record of the entry as it was.
        /// </summary>
        public static void InsertOrUpdate(EquipmentUtilization equipmentUtilization, DataTable details, EquipmentUtilization traceInformation, DataSet traceDetails, short formId, GlobalRepository.Mode mode, GlobalRepository.FormMode formMode, Hashtable deletedUniqueIds, object setupRow)
        {
            using (SqlServerConnection lvDb = new SqlServerConnection())
            {
                lvDb.BeginTransaction();
                DataAccess.Update(lvDb, "EquipmentUtilization", "EquipmentUtilizationId", equipmentUtilization.EquipmentUtilizationId, DataAccess.HeaderValues(equipmentUtilization));
                // A missing key gives null, which Convert.ToString turns into an empty string, so
                // no delete runs; TrimEnd drops a trailing comma, e.g. "12,15," becomes "12,15".
                string lvDeletedIds = Convert.ToString(deletedUniqueIds["EquipmentUtilizationdetails"]).TrimEnd(',');
                // Only listed rows with InvoiceDone = 0 are removed; a row already billed by an
                // invoice stays in the table.
                if (lvDeletedIds.Length > 0)
                    lvDb.ExecuteNonQuery("DELETE FROM EquipmentUtilizationDetails WHERE InvoiceDone = 0 AND EquipmentUtilizationDetailsId IN (" + lvDeletedIds + ")");
                SaveDetails(lvDb, equipmentUtilization.EquipmentUtilizationId, details);
                DataAccess.SaveUdf(lvDb, "EquipmentUtilization", equipmentUtilization.EquipmentUtilizationId, equipmentUtilization, mode);
                DataAccess.SaveTrace(lvDb, formId, "EquipmentUtilization", equipmentUtilization.EquipmentUtilizationId, traceInformation, traceDetails);
                lvDb.Commit();
            }
        }

        /// <summary>
        /// Deletes an entry with its rows.
        /// </summary>
        public static void Delete(decimal equipmentUtilizationId)
        {
            using (SqlServerConnection lvDb = new SqlServerConnection())
            {
                lvDb.BeginTransaction();
                // The UDF row goes first, then the header, and both are committed together.
                lvDb.ExecuteNonQuery("DELETE FROM EquipmentUtilizationUDF WHERE EquipmentUtilizationId = @p0", equipmentUtilizationId);
                lvDb.ExecuteNonQuery("DELETE FROM EquipmentUtilization WHERE EquipmentUtilizationId = @p0", equipmentUtilizationId);
                lvDb.Commit();
            }
        }

        #endregion Public Methods

        #region Private Methods

        /// <summary>
        /// Inserts the new rows and updates the saved ones; the row's UDF_ columns go to EquipmentUtilizationDetailsUDF.
        /// </summary>
        private static void SaveDetails(SqlServerConnection db, decimal equipmentUtilizationId, DataTable details)
        {
            // Serial numbers restart at 1 in the DataTable's row order, e.g. rows saved as 2, 5, 7
            // are written back as 1, 2, 3.
            int lvSerialNo = 0;
            foreach (DataRow lvRow in details.Rows)
            {
                // LoginDetailsTransactionId is written as 0 on every save, the same value that
                // clearing a record lock writes.
                Dictionary<string, object> lvValues = new Dictionary<string, object>
                {
                    { "EquipmentUtilizationId", equipmentUtilizationId }, { "SerialNo", ++lvSerialNo },
                    { "EquipmentMasterId", lvRow["EquipmentMasterId"] }, { "StartDateTime", lvRow["StartDateTime"] },
                    { "EndDateTime", lvRow["EndDateTime"] }, { "OutputQuantity", lvRow["OutputQuantity"] },
                    { "ManPowerSkilledHour", lvRow["ManPowerSkilledHour"] }, { "ManPowerUnskilledHour", lvRow["ManPowerUnskilledHour"] },
                    { "Remarks", lvRow["Remarks"] }, { "AccountMasterId", lvRow["AccountMasterId"] }, { "LoginDetailsTransactionId", 0 }
                };
                // A null or zero id marks a new row to insert, and a positive id updates the saved
                // row; either way lvDetailsId ends up holding the id the UDF row needs.
                decimal lvDetailsId = lvRow.IsNull("EquipmentUtilizationDetailsId") ? 0 : Convert.ToDecimal(lvRow["EquipmentUtilizationDetailsId"]);
                if (lvDetailsId > 0)
                    DataAccess.Update(db, "EquipmentUtilizationDetails", "EquipmentUtilizationDetailsId", lvDetailsId, lvValues);
                else
                    lvDetailsId = DataAccess.Insert(db, "EquipmentUtilizationDetails", "EquipmentUtilizationDetailsId", lvValues);

                Dictionary<string, object> lvUdfValues = details.Columns.Cast<DataColumn>().Where(o => o.ColumnName.StartsWith("UDF_"))
                    .ToDictionary(o => o.ColumnName, o => lvRow[o]);
                // With no UDF_ columns, the row's existing UDF row is left untouched; otherwise it
                // is deleted and a single new one is inserted with the detail id added.
                if (lvUdfValues.Count > 0)
                {
                    db.ExecuteNonQuery("DELETE FROM EquipmentUtilizationDetailsUDF WHERE EquipmentUtilizationDetailsId = @p0", lvDetailsId);
                    lvUdfValues.Add("EquipmentUtilizationDetailsId", lvDetailsId);
                    DataAccess.Insert(db, "EquipmentUtilizationDetailsUDF", "EquipmentUtilizationDetailsUDFId", lvUdfValues);
                }
            }
        }

        #endregion Private Methods
    }
}
