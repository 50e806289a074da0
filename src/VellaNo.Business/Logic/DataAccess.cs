using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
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
    }
}
