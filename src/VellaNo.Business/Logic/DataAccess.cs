using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using VellaNo.Global;
using VellaNo.Business.Entitites;
using VellaNo.Stubs.SqlServer;

namespace VellaNo.Business.Logic
{
    /// <summary>
    /// The data access that the BLL classes share; statements go through the SQL Server stand-in.
    /// </summary>
    public static class DataAccess
    {
        public static DataTable GetDataTable(string sql, params object[] values)
        {
            using (SqlServerConnection lvDb = new SqlServerConnection())
                return lvDb.GetDataTable(sql, values);
        }

        public static object ExecuteScalar(string sql, params object[] values)
        {
            using (SqlServerConnection lvDb = new SqlServerConnection())
                return lvDb.ExecuteScalar(sql, values);
        }

        public static int ExecuteNonQuery(string sql, params object[] values)
        {
            using (SqlServerConnection lvDb = new SqlServerConnection())
                return lvDb.ExecuteNonQuery(sql, values);
        }

        /// <summary>
        /// Inserts a row and returns the id that the database gave it.
        /// </summary>
        public static decimal Insert(SqlServerConnection db, string tableName, string idColumn, IDictionary<string, object> values)
        {
            string lvSql = "INSERT INTO " + tableName + " (" + string.Join(", ", values.Keys) + ") VALUES (" +
                string.Join(", ", values.Keys.Select((k, i) => "@p" + i)) + ") RETURNING " + idColumn;
            return Convert.ToDecimal(db.ExecuteScalar(lvSql, values.Values.ToArray()));
        }

        public static void Update(SqlServerConnection db, string tableName, string idColumn, decimal id, IDictionary<string, object> values)
        {
            string lvSql = "UPDATE " + tableName + " SET " + string.Join(", ", values.Keys.Select((k, i) => k + " = @p" + i)) +
                " WHERE " + idColumn + " = @p" + values.Count;
            db.ExecuteNonQuery(lvSql, values.Values.Concat(new object[] { id }).ToArray());
        }

        /// <summary>
        /// The header columns that every document table holds.
        /// </summary>
        public static Dictionary<string, object> HeaderValues(TransactionEntity entity)
        {
            return new Dictionary<string, object>
            {
                { "DocumentNo", entity.DocumentNo }, { "SerialNo", entity.SerialNo }, { "DocumentDate", entity.DocumentDate },
                { "RefNo", entity.RefNo }, { "RefDate", entity.RefDate }, { "CompanyMasterId", entity.CompanyMasterId },
                { "BranchGodownMasterId", entity.BranchGodownMasterId }, { "DivisionMasterId", entity.DivisionMasterId },
                { "CategoryMasterId", entity.CategoryMasterId }, { "CurrencyMasterId", entity.CurrencyMasterId },
                { "YearId", entity.YearId }, { "CompanyConversion", entity.CompanyConversion },
                { "BranchConversion", entity.BranchConversion }, { "Terms1", entity.Terms1 }, { "Terms2", entity.Terms2 },
                { "FinancialPostingOption", (short)entity.FinancialPostingOption }, { "LoginDetailsTransactionId", entity.LoginDetailsTransactionId }
            };
        }

        /// <summary>
        /// Reads the header columns of a document row back into its entity.
        /// </summary>
        public static void ReadHeader(DataRow row, TransactionEntity entity)
        {
            entity.DocumentNo = Convert.ToInt32(row["DocumentNo"]);
            entity.SerialNo = row["SerialNo"] as string;
            entity.DocumentDate = Convert.ToDateTime(row["DocumentDate"]);
            entity.RefNo = row["RefNo"] as string;
            entity.RefDate = row["RefDate"] as DateTime?;
            entity.CompanyMasterId = Convert.ToDecimal(row["CompanyMasterId"]);
            entity.BranchGodownMasterId = Convert.ToDecimal(row["BranchGodownMasterId"]);
            entity.DivisionMasterId = Convert.ToDecimal(row["DivisionMasterId"]);
            entity.CategoryMasterId = Convert.ToDecimal(row["CategoryMasterId"]);
            entity.CurrencyMasterId = Convert.ToDecimal(row["CurrencyMasterId"]);
            entity.YearId = Convert.ToDecimal(row["YearId"]);
            entity.CompanyConversion = Convert.ToDecimal(row["CompanyConversion"]);
            entity.BranchConversion = Convert.ToDecimal(row["BranchConversion"]);
            entity.Terms1 = row["Terms1"] as string;
            entity.Terms2 = row["Terms2"] as string;
            entity.FinancialPostingOption = Convert.ToByte(row["FinancialPostingOption"]);
            entity.LoginDetailsTransactionId = Convert.ToDecimal(row["LoginDetailsTransactionId"]);
        }

        /// <summary>
        /// The next document number of a document table for the entity's company, branch, category and year.
        /// </summary>
        public static int NextDocumentNo(SqlServerConnection db, string tableName, TransactionEntity entity)
        {
            return Convert.ToInt32(db.ExecuteScalar("SELECT COALESCE(MAX(DocumentNo), 0) + 1 FROM " + tableName +
                " WHERE CompanyMasterId = @p0 AND BranchGodownMasterId = @p1 AND CategoryMasterId = @p2 AND YearId = @p3",
                entity.CompanyMasterId, entity.BranchGodownMasterId, entity.CategoryMasterId, entity.YearId));
        }

        /// <summary>
        /// Gives a new document the next number where it asks for one or where its number is taken already;
        /// returns whether it was taken.
        /// </summary>
        public static bool TakeDocumentNo(SqlServerConnection db, string tableName, TransactionEntity entity, bool autoDocumentNo)
        {
            bool lvExists = entity.DocumentNo > 0 && Convert.ToInt32(db.ExecuteScalar("SELECT COUNT(1) FROM " + tableName + " WHERE DocumentNo = @p0 AND CompanyMasterId = @p1 AND BranchGodownMasterId = @p2 AND CategoryMasterId = @p3 AND YearId = @p4",
                entity.DocumentNo, entity.CompanyMasterId, entity.BranchGodownMasterId, entity.CategoryMasterId, entity.YearId)) > 0;
            if (autoDocumentNo || lvExists || entity.DocumentNo <= 0)
                entity.DocumentNo = NextDocumentNo(db, tableName, entity);
            return lvExists;
        }

        /// <summary>
        /// Writes the ledger rows of a document into its finance table (tableName + "FinanceDetails").
        /// </summary>
        public static void SaveFinanceDetails(SqlServerConnection db, string tableName, decimal id, DataTable financeEffect)
        {
            if (financeEffect != null)
                foreach (DataRow lvFinance in financeEffect.Rows)
                    if (lvFinance.RowState != DataRowState.Deleted && Convert.ToDecimal(lvFinance["AccountMasterId"]) > 0)
                        Insert(db, tableName + "FinanceDetails", tableName + "FinanceDetailsId", new Dictionary<string, object>
                        {
                            { tableName + "Id", id }, { "AccountMasterId", lvFinance["AccountMasterId"] },
                            { "CreditDebit", lvFinance["CreditDebit"].ToString() }, { "Amount", lvFinance["Amount"] }
                        });
        }

        /// <summary>
        /// Gets the ledger rows of a document from its finance table (tableName + "FinanceDetails").
        /// </summary>
        public static DataTable GetFinanceDetails(string tableName, decimal id)
        {
            return GetDataTable("SELECT FD.AccountMasterId AS \"AccountMasterId\", AM.AccountName AS \"AccountName\", FD.CreditDebit AS \"CreditDebit\", FD.Amount AS \"Amount\" " +
                "FROM " + tableName + "FinanceDetails FD WITH(NOLOCK) INNER JOIN AccountMaster AM WITH(NOLOCK) ON AM.AccountMasterId = FD.AccountMasterId " +
                "WHERE FD." + tableName + "Id = @p0 ORDER BY FD." + tableName + "FinanceDetailsId", id);
        }

        /// <summary>
        /// The entity of the first row of a query (its columns matched by name, case aside, to the properties); null when none.
        /// db may be null: the query then opens its own connection.
        /// </summary>
        public static T GetObject<T>(SqlServerConnection db, string sql, params object[] values) where T : class, new()
        {
            DataTable lvdtResult = db == null ? GetDataTable(sql, values) : db.GetDataTable(sql, values);
            if (lvdtResult.Rows.Count == 0)
                return null;
            T lvEntity = new T();
            Fill(lvdtResult.Rows[0], lvEntity);
            return lvEntity;
        }

        /// <summary>
        /// Sets each property of the entity that a column of the row names (case aside) and holds a value for.
        /// </summary>
        public static void Fill(DataRow row, object entity)
        {
            foreach (DataColumn lvColumn in row.Table.Columns)
            {
                PropertyInfo lvProperty = entity.GetType().GetProperty(lvColumn.ColumnName, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
                if (lvProperty == null || !lvProperty.CanWrite || row.IsNull(lvColumn))
                    continue;
                Type lvType = Nullable.GetUnderlyingType(lvProperty.PropertyType) ?? lvProperty.PropertyType;
                lvProperty.SetValue(entity, lvType.IsInstanceOfType(row[lvColumn]) ? row[lvColumn] : Convert.ChangeType(row[lvColumn], lvType, CultureInfo.InvariantCulture));
            }
        }

        /// <summary>
        /// Saves the header UDF values of a document into its table tableName + "UDF": on insert a row of
        /// entity.UDFColumnNames (the id column first) with the id and entity.UDFString; on update entity.UDFString as the SET list.
        /// </summary>
        public static void SaveUdf(SqlServerConnection db, string tableName, decimal id, TransactionEntity entity, GlobalRepository.Mode mode)
        {
            string lvColumns = (entity.UDFColumnNames ?? tableName + "Id").Trim().TrimEnd(',');
            if (mode == GlobalRepository.Mode.Insert)
                db.ExecuteNonQuery("INSERT INTO " + tableName + "UDF (" + lvColumns + ") VALUES (@p0" +
                    (string.IsNullOrEmpty(entity.UDFString) ? string.Empty : ", " + entity.UDFString) + ")", id);
            else if (!string.IsNullOrEmpty(entity.UDFString))
                db.ExecuteNonQuery("UPDATE " + tableName + "UDF SET " + entity.UDFString + " WHERE " + lvColumns.Split(',')[0] + " = @p0", id);
        }

        /// <summary>
        /// The header UDF row of a document (table tableName + "UDF", id column tableName + "Id"), for entity.UserDefinedFields (db may be null).
        /// </summary>
        public static DataTable ReadUdf(SqlServerConnection db, string tableName, decimal id)
        {
            string lvSql = "SELECT * FROM " + tableName + "UDF WHERE " + tableName + "Id = @p0";
            return db == null ? GetDataTable(lvSql, id) : db.GetDataTable(lvSql, id);
        }

        /// <summary>
        /// The user-defined (UDF_) columns that a rows' UDF table holds, as a select list of the alias's columns (each led by a comma).
        /// </summary>
        public static string UdfColumns(string tableName, string alias)
        {
            return string.Concat(GetDataTable("SELECT * FROM " + tableName + " WHERE 1 = 0").Columns.Cast<DataColumn>()
                .Where(o => o.ColumnName.StartsWith("UDF_", StringComparison.OrdinalIgnoreCase)).Select(o => ", " + alias + "." + o.ColumnName));
        }

        /// <summary>
        /// Stores the audit record of a change: the entry as it was (the trace object's properties and the trace data set's XML).
        /// </summary>
        public static void SaveTrace(SqlServerConnection db, short formId, string tableName, decimal id, TransactionEntity traceObject, DataSet traceData)
        {
            StringBuilder lvsbTrace = new StringBuilder();
            if (traceObject != null)
                foreach (PropertyInfo lvProperty in traceObject.GetType().GetProperties())
                    if (lvProperty.PropertyType.IsValueType || lvProperty.PropertyType == typeof(string))
                        lvsbTrace.AppendLine(lvProperty.Name + "=" + Convert.ToString(lvProperty.GetValue(traceObject), CultureInfo.InvariantCulture));
            if (traceData != null)
                lvsbTrace.Append(traceData.GetXml());
            db.ExecuteNonQuery("INSERT INTO TraceInformation (FormId, TableName, UniqueId, UserId, TraceData) VALUES (@p0, @p1, @p2, @p3, @p4)",
                formId, tableName, id, SessionInformation.UserId, lvsbTrace.ToString());
        }
    }
}
