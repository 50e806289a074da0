/*
 * Records equipment moves between places (branch, division, location and equipment group) and
 * keeps each equipment's own record in step with them. Each saved row holds both the new place and
 * the previous one: SaveDetails writes the row and sets the equipment to the new place, and
 * RestoreEquipment puts the equipment back to the previous place before it deletes the row. The
 * insert, update and delete methods each run every step on one connection inside one transaction
 * and commit only after the last step. GetObject and GetEquipmentCurrentDetails only read.
 */
using System;
using System.Collections.Generic;
using System.Data;
using VellaNo.Business.Entitites;
using VellaNo.Global;
using VellaNo.Stubs.SqlServer;

namespace VellaNo.Business.Logic
{
    /// <summary>
    /// Business logic of the equipment transfer document: each saved row moves its equipment, and deleting it moves it back.
    /// </summary>
    public static class BLLEquipmentTransfer
    {
        #region Public Methods

        /// <summary>
        /// Gets the entry of a document number; an entity with id 0 when there is none.
        /// </summary>
        public static EquipmentTransfer GetObject(int documentNo, decimal companyMasterId, decimal branchGodownMasterId, decimal categoryMasterId, decimal yearId)
        {
            // Created before the query so that a number with no saved document still returns an
            // entity, with its id left at 0 for the caller to test.
            EquipmentTransfer oEquipmentTransfer = new EquipmentTransfer();
            DataTable lvdtHeader = DataAccess.GetDataTable("SELECT * FROM EquipmentTransfer WITH(NOLOCK) WHERE DocumentNo = @p0 AND CompanyMasterId = @p1 AND BranchGodownMasterId = @p2 AND CategoryMasterId = @p3 AND YearId = @p4",
                documentNo, companyMasterId, branchGodownMasterId, categoryMasterId, yearId);
            if (lvdtHeader.Rows.Count > 0)
            {
                DataAccess.ReadHeader(lvdtHeader.Rows[0], oEquipmentTransfer);
                oEquipmentTransfer.EquipmentTransferId = Convert.ToDecimal(lvdtHeader.Rows[0]["EquipmentTransferId"]);
                // The id is set on the entity first because the user defined fields are read by
                // it.
                oEquipmentTransfer.UserDefinedFields = DataAccess.ReadUdf(null, "EquipmentTransfer", oEquipmentTransfer.EquipmentTransferId);
            }
            return oEquipmentTransfer;
        }

        /// <summary>
        /// Gets where the equipment (ids comma separated) stands now, as unticked rows of the transfer grid.
        /// </summary>
        public static DataTable GetEquipmentCurrentDetails(string equipmentMasterIds)
        {
            // Each equipment's present place goes into both the current and the Previous columns,
            // so a fresh row starts unchanged; the user edits the current ones, and SaveDetails
            // stores the Previous ones for undoing. The details id of 0 makes SaveDetails insert
            // the row. Equipment whose branch or division has no master row is dropped by the
            // inner joins, while a missing location or group only gives a null name.
            return DataAccess.GetDataTable("SELECT 0::numeric AS \"EquipmentTransferDetailsId\", EM.EquipmentMasterId AS \"EquipmentMasterId\", EM.EquipmentCode AS \"EquipmentCode\", " +
                "EM.EquipmentName AS \"EquipmentName\", EM.PurchaseDate AS \"PurchaseDate\", EM.BranchGodownMasterId AS \"BranchGodownMasterId\", " +
                "EM.BranchGodownMasterId AS \"PreviousBranchGodownMasterId\", BGM.BranchName AS \"BranchName\", BGM.BranchName AS \"PreviousBranchName\", " +
                "EM.DivisionMasterId AS \"DivisionMasterId\", EM.DivisionMasterId AS \"PreviousDivisionMasterId\", DM.DivisionName AS \"DivisionName\", " +
                "DM.DivisionName AS \"PreviousDivisionName\", LM.LocationName AS \"Location\", LM.LocationName AS \"PreviousLocation\", " +
                "EGM.EquipmentGroupName AS \"EquipmentGroup\", EGM.EquipmentGroupName AS \"PreviousEquipmentGroup\", false AS \"Check\", false AS \"EquipmentTransfered\" " +
                "FROM EquipmentMaster EM WITH(NOLOCK) INNER JOIN BranchGodownMaster BGM ON BGM.BranchGodownMasterId = EM.BranchGodownMasterId " +
                "INNER JOIN DivisionMaster DM ON DM.DivisionMasterId = EM.DivisionMasterId LEFT JOIN LocationMaster LM ON LM.LocationMasterId = EM.LocationMasterId " +
                "LEFT JOIN EquipmentGroupMaster EGM ON EGM.EquipmentGroupMasterId = EM.EquipmentGroupMasterId " +
                "WHERE EM.EquipmentMasterId IN (" + equipmentMasterIds + ") ORDER BY EM.EquipmentName");
        }

        /// <summary>
        /// Inserts a new transfer with its changed rows and moves their equipment; returns whether its document number was taken already (a new one was given).
        /// </summary>
        public static bool InsertOrUpdate(EquipmentTransfer equipmentTransfer, DataTable details, GlobalRepository.Mode mode, GlobalRepository.FormMode formMode, bool autoDocumentNo, short formId)
        {
            using (SqlServerConnection lvDb = new SqlServerConnection())
            {
                lvDb.BeginTransaction();
                // Runs before HeaderValues reads the entity, so any number it sets on the entity
                // goes into the inserted header; its flag is this method's result.
                bool lvExists = DataAccess.TakeDocumentNo(lvDb, "EquipmentTransfer", equipmentTransfer, autoDocumentNo);
                // The new id is stored on the entity before SaveDetails and SaveUdf run, because
                // both key their rows on it.
                equipmentTransfer.EquipmentTransferId = DataAccess.Insert(lvDb, "EquipmentTransfer", "EquipmentTransferId", DataAccess.HeaderValues(equipmentTransfer));
                SaveDetails(lvDb, equipmentTransfer.EquipmentTransferId, details);
                DataAccess.SaveUdf(lvDb, "EquipmentTransfer", equipmentTransfer.EquipmentTransferId, equipmentTransfer, mode);
                lvDb.Commit();
                return lvExists;
            }
        }

        /// <summary>
        /// Updates a transfer: its header, its changed rows (their equipment follows), the rows undone (ids in
        /// <paramref name="deletedUniqueIds"/>: their equipment goes back) and the audit record of the entry as it was.
        /// </summary>
        public static void InsertOrUpdate(EquipmentTransfer equipmentTransfer, EquipmentTransfer traceInformation, DataTable details, DataSet traceDetails, short formId, GlobalRepository.Mode mode, GlobalRepository.FormMode formMode, string deletedUniqueIds, object setupRow)
        {
            using (SqlServerConnection lvDb = new SqlServerConnection())
            {
                lvDb.BeginTransaction();
                DataAccess.Update(lvDb, "EquipmentTransfer", "EquipmentTransferId", equipmentTransfer.EquipmentTransferId, DataAccess.HeaderValues(equipmentTransfer));
                // Trimming commas turns a list such as ",12,15," into "12,15"; a list that is
                // empty or holds only commas skips the restore.
                string lvDeletedIds = (deletedUniqueIds ?? string.Empty).Trim(',');
                if (lvDeletedIds.Length > 0)
                    RestoreEquipment(lvDb, "ETD.EquipmentTransferDetailsId IN (" + lvDeletedIds + ")");
                // Undone rows are restored before the kept rows are saved, so equipment that is in
                // both ends at the kept row's place and not at a restored one.
                SaveDetails(lvDb, equipmentTransfer.EquipmentTransferId, details);
                DataAccess.SaveUdf(lvDb, "EquipmentTransfer", equipmentTransfer.EquipmentTransferId, equipmentTransfer, mode);
                // The entry as it was retrieved (traceInformation and traceDetails) is written
                // last, inside the same transaction, as the audit record.
                DataAccess.SaveTrace(lvDb, formId, "EquipmentTransfer", equipmentTransfer.EquipmentTransferId, traceInformation, traceDetails);
                lvDb.Commit();
            }
        }

        /// <summary>
        /// Deletes a transfer: its equipment goes back where it was.
        /// </summary>
        public static void Delete(decimal equipmentTransferId)
        {
            using (SqlServerConnection lvDb = new SqlServerConnection())
            {
                lvDb.BeginTransaction();
                // Must run before the header delete: it reads the transfer's rows to find each
                // equipment's previous place, and it deletes those rows itself.
                RestoreEquipment(lvDb, "ETD.EquipmentTransferId = @p0", equipmentTransferId);
                lvDb.ExecuteNonQuery("DELETE FROM EquipmentTransferUDF WHERE EquipmentTransferId = @p0", equipmentTransferId);
                lvDb.ExecuteNonQuery("DELETE FROM EquipmentTransfer WHERE EquipmentTransferId = @p0", equipmentTransferId);
                lvDb.Commit();
            }
        }

        #endregion Public Methods

        #region Private Methods

        /// <summary>
        /// Inserts the new rows and updates the saved ones, and moves each row's equipment to the row's branch, division, location and group.
        /// </summary>
        private static void SaveDetails(SqlServerConnection db, decimal equipmentTransferId, DataTable details)
        {
            // Every row of details is written and moves its equipment; choosing which rows to pass
            // is left to the caller.
            foreach (DataRow lvRow in details.Rows)
            {
                // The grid holds location and group by name, so each is looked up to its id; these
                // four place columns are written both to the detail row and to the equipment.
                Dictionary<string, object> lvPlace = new Dictionary<string, object>
                {
                    { "BranchGodownMasterId", lvRow["BranchGodownMasterId"] }, { "DivisionMasterId", lvRow["DivisionMasterId"] },
                    { "LocationMasterId", db.ExecuteScalar("SELECT LocationMasterId FROM LocationMaster WHERE LocationName = @p0", lvRow["Location"]) },
                    { "EquipmentGroupMasterId", db.ExecuteScalar("SELECT EquipmentGroupMasterId FROM EquipmentGroupMaster WHERE EquipmentGroupName = @p0", lvRow["EquipmentGroup"]) }
                };
                // Starts from the four place entries, then adds the row's keys and its previous
                // place, which is looked up by name the same way.
                Dictionary<string, object> lvValues = new Dictionary<string, object>(lvPlace)
                {
                    { "EquipmentTransferId", equipmentTransferId }, { "EquipmentMasterId", lvRow["EquipmentMasterId"] },
                    { "PreviousBranchGodownMasterId", lvRow["PreviousBranchGodownMasterId"] }, { "PreviousDivisionMasterId", lvRow["PreviousDivisionMasterId"] },
                    { "PreviousLocationMasterId", db.ExecuteScalar("SELECT LocationMasterId FROM LocationMaster WHERE LocationName = @p0", lvRow["PreviousLocation"]) },
                    { "PreviousEquipmentGroupMasterId", db.ExecuteScalar("SELECT EquipmentGroupMasterId FROM EquipmentGroupMaster WHERE EquipmentGroupName = @p0", lvRow["PreviousEquipmentGroup"]) },
                    { "LoginDetailsTransactionId", 0 }
                };
                // A null or 0 id marks a row not yet saved (as GetEquipmentCurrentDetails gives
                // it), so the row is inserted; an id such as 57 updates row 57.
                decimal lvDetailsId = lvRow.IsNull("EquipmentTransferDetailsId") ? 0 : Convert.ToDecimal(lvRow["EquipmentTransferDetailsId"]);
                if (lvDetailsId > 0)
                    DataAccess.Update(db, "EquipmentTransferDetails", "EquipmentTransferDetailsId", lvDetailsId, lvValues);
                else
                    DataAccess.Insert(db, "EquipmentTransferDetails", "EquipmentTransferDetailsId", lvValues);
                // The equipment is set to the row's new place whether the row was inserted or
                // updated.
                DataAccess.Update(db, "EquipmentMaster", "EquipmentMasterId", Convert.ToDecimal(lvRow["EquipmentMasterId"]), lvPlace);
            }
        }

        /// <summary>
        /// Moves the equipment of the transfer rows under the condition (on alias ETD) back to their previous place and deletes the rows.
        /// </summary>
        private static void RestoreEquipment(SqlServerConnection db, string condition, params object[] values)
        {
            // The UPDATE with FROM joins each equipment to its rows under the condition and copies
            // their four Previous columns back; values fill the condition's parameters, as Delete
            // does with @p0 for the transfer id.
            db.ExecuteNonQuery("UPDATE EquipmentMaster EM SET BranchGodownMasterId = ETD.PreviousBranchGodownMasterId, DivisionMasterId = ETD.PreviousDivisionMasterId, " +
                "LocationMasterId = ETD.PreviousLocationMasterId, EquipmentGroupMasterId = ETD.PreviousEquipmentGroupMasterId " +
                "FROM EquipmentTransferDetails ETD WHERE ETD.EquipmentMasterId = EM.EquipmentMasterId AND " + condition, values);
            // The rows are deleted only after the update has read their previous places; the same
            // condition and values pick the same rows.
            db.ExecuteNonQuery("DELETE FROM EquipmentTransferDetails ETD WHERE " + condition, values);
        }

        #endregion Private Methods
    }
}
