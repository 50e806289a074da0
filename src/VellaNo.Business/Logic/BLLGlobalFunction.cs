using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using VellaNo.Global;
using VellaNo.Stubs.SqlServer;

namespace VellaNo.Business.Logic
{
    /// <summary>
    /// Functions that every screen shares: free queries, user-defined fields, record locks and sessions.
    /// </summary>
    public static class BLLGlobalFunction
    {
        #region Queries

        /// <summary>
        /// Runs a statement: the first value (null for no row or NULL), the count of affected rows, or the rows.
        /// </summary>
        public static object ExecuteQuery(string query, GlobalRepository.Execute execute)
        {
            using (SqlServerConnection lvDb = new SqlServerConnection())
            {
                if (execute == GlobalRepository.Execute.DataTable)
                    return lvDb.GetDataTable(query);
                if (execute == GlobalRepository.Execute.NonQuery)
                    return lvDb.ExecuteNonQuery(query);
                object lvoValue = lvDb.ExecuteScalar(query);
                return lvoValue == DBNull.Value ? null : lvoValue;
            }
        }

        /// <summary>
        /// SELECT fieldName FROM tableName [WHERE condition]: the first value, or with returnDataTable the rows. db may be null.
        /// </summary>
        public static object GetFieldValue(string fieldName, string tableName, string condition, bool returnDataTable, SqlServerConnection db = null)
        {
            string lvsQuery = "SELECT " + fieldName + " FROM " + tableName + (string.IsNullOrWhiteSpace(condition) ? string.Empty : " WHERE " + condition);
            if (db == null)
                return ExecuteQuery(lvsQuery, returnDataTable ? GlobalRepository.Execute.DataTable : GlobalRepository.Execute.Scaler);
            if (returnDataTable)
                return db.GetDataTable(lvsQuery);
            object lvoValue = db.ExecuteScalar(lvsQuery);
            return lvoValue == DBNull.Value ? null : lvoValue;
        }

        /// <summary>
        /// The count of finance rows (tableName + "FinanceDetails") that a document posted; 0 when it effected no accounts.
        /// </summary>
        public static int CheckDoNotEffectInventorialAccounts(string tableName, decimal uniqueId)
        {
            return Convert.ToInt32(DataAccess.ExecuteScalar("SELECT COUNT(1) FROM " + tableName + "FinanceDetails WITH(NOLOCK) WHERE " + tableName + "Id = @p0", uniqueId));
        }

        #endregion

        #region User defined fields

        /// <summary>
        /// The UDF columns of the form's user-defined fields (rows ColumnName, Value), comma separated.
        /// </summary>
        public static string GetUdfColumnForHeader(DataTable userDefinedFields)
        {
            return userDefinedFields == null ? string.Empty : string.Join(",", userDefinedFields.AsEnumerable().Select(o => o.Field<string>("ColumnName")));
        }

        /// <summary>
        /// The UDF values as SQL: on insert the value list (in the order of GetUdfColumnForHeader), on update the SET list.
        /// </summary>
        public static string GetUdfString(DataTable userDefinedFields, GlobalRepository.Mode mode)
        {
            if (userDefinedFields == null)
                return string.Empty;
            return string.Join(", ", userDefinedFields.AsEnumerable().Select(o => (mode == GlobalRepository.Mode.Update ? o.Field<string>("ColumnName") + " = " : string.Empty) + ToSqlLiteral(o["Value"])));
        }

        static string ToSqlLiteral(object value)
        {
            if (value == null || value == DBNull.Value || value as string == string.Empty)
                return "NULL";
            if (value is string)
                return "'" + ((string)value).Replace("'", "''") + "'";
            if (value is DateTime)
                return "'" + ((DateTime)value).ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + "'";
            if (value is bool)
                return (bool)value ? "true" : "false";
            return Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        #endregion

        #region Record locks and sessions

        /// <summary>
        /// Opens (returns the new session id) or closes (returns the given id) a screen's session.
        /// </summary>
        public static decimal InsertorUpdateInLoginDetailsTransaction(short formId, decimal loginDetailsTransactionId, GlobalRepository.FormAction formAction)
        {
            if (formAction == GlobalRepository.FormAction.Open)
                return Convert.ToDecimal(DataAccess.ExecuteScalar("INSERT INTO LoginDetailsTransaction (UserId, UserName, MachineName, FormId) " +
                    "VALUES (@p0, @p1, @p2, @p3) RETURNING LoginDetailsTransactionId", SessionInformation.UserId, SessionInformation.UserName, Environment.MachineName, formId));
            DataAccess.ExecuteNonQuery("UPDATE LoginDetailsTransaction SET ClosedOn = now() WHERE LoginDetailsTransactionId = @p0", loginDetailsTransactionId);
            return loginDetailsTransactionId;
        }

        /// <summary>
        /// Takes the lock of rows of tableName (ids uniqueId, comma separated) for the session. When another open session
        /// holds one of them, returns that holder ("user (machine)") and takes nothing; else marks the rows and returns empty.
        /// </summary>
        public static string CheckUpdateLoginDetailsTransactionId(string tableName, string uniqueId, decimal loginDetailsTransactionId, int lockType, short formId = 0)
        {
            using (SqlServerConnection lvDb = new SqlServerConnection())
            {
                lvDb.BeginTransaction();
                string lvsWhere = " WHERE T." + tableName + "Id IN (" + uniqueId + ")";
                object lvoHolder = lvDb.ExecuteScalar("SELECT TOP 1 LDT.UserName || ' (' || LDT.MachineName || ')' FROM " + tableName + " T " +
                    "INNER JOIN LoginDetailsTransaction LDT ON LDT.LoginDetailsTransactionId = T.LoginDetailsTransactionId" + lvsWhere +
                    " AND T.LoginDetailsTransactionId <> @p0 AND LDT.ClosedOn IS NULL FOR UPDATE OF T", loginDetailsTransactionId);
                if (lvoHolder != null)
                    return lvoHolder.ToString();
                lvDb.ExecuteNonQuery("UPDATE " + tableName + " T SET LoginDetailsTransactionId = @p0" + lvsWhere, loginDetailsTransactionId);
                lvDb.Commit();
                return string.Empty;
            }
        }

        /// <summary>
        /// Frees the rows of the tables (comma separated) that the session holds (only the row uniqueId, when above 0).
        /// db may be null.
        /// </summary>
        public static void ClearLoginDetailsTransactionId(string tableNames, decimal loginDetailsTransactionId, SqlServerConnection db = null, decimal uniqueId = 0)
        {
            SqlServerConnection lvDb = db ?? new SqlServerConnection();
            try
            {
                foreach (string lvsTable in tableNames.Split(',').Select(o => o.Trim()))
                    lvDb.ExecuteNonQuery("UPDATE " + lvsTable + " SET LoginDetailsTransactionId = 0 WHERE LoginDetailsTransactionId = @p0" +
                        (uniqueId > 0 ? " AND " + lvsTable + "Id = @p1" : string.Empty), loginDetailsTransactionId, uniqueId);
            }
            finally
            {
                if (db == null)
                    lvDb.Dispose();
            }
        }

        /// <summary>
        /// Frees the batches that the session allotted on the form's stock grids (ItemDetail, BatchDetails) without saving.
        /// </summary>
        public static void ClearAllotedBatchInRefreshOrClose(DataTable itemDetail, DataTable batchDetails, decimal loginDetailsTransactionId, short formId)
        {
            DataAccess.ExecuteNonQuery("DELETE FROM BatchAllotment WHERE LoginDetailsTransactionId = @p0 AND FormId = @p1", loginDetailsTransactionId, formId);
        }

        #endregion
    }
}
