// Stand-in for Microsoft SQL Server, which cannot be had on this machine.
// It opens the connection named "VellaNo" in the settings (App.config) and hands each statement to
// PostgreSQL through Npgsql, after rewriting only the T-SQL that the project's own SQL uses:
// WITH(NOLOCK) hints, ISNULL(a, b) and SELECT TOP n.
using System;
using System.Configuration;
using System.Data;
using System.Text.RegularExpressions;
using Npgsql;

namespace VellaNo.Stubs.SqlServer
{
    /// <summary>
    /// One connection to the database, with an optional transaction; parameters are named @p0, @p1, ...
    /// </summary>
    public sealed class SqlServerConnection : IDisposable
    {
        NpgsqlConnection oConnection;
        NpgsqlTransaction oTransaction;

        public SqlServerConnection()
        {
            oConnection = new NpgsqlConnection(ConfigurationManager.ConnectionStrings["VellaNo"].ConnectionString);
            oConnection.Open();
        }

        public void BeginTransaction()
        {
            oTransaction = oConnection.BeginTransaction();
        }

        public void Commit()
        {
            oTransaction.Commit();
            oTransaction = null;
        }

        public DataTable GetDataTable(string sql, params object[] values)
        {
            DataTable lvdtResult = new DataTable();
            using (NpgsqlDataReader lvReader = CreateCommand(sql, values).ExecuteReader())
                lvdtResult.Load(lvReader);
            return lvdtResult;
        }

        public object ExecuteScalar(string sql, params object[] values)
        {
            return CreateCommand(sql, values).ExecuteScalar();
        }

        public int ExecuteNonQuery(string sql, params object[] values)
        {
            return CreateCommand(sql, values).ExecuteNonQuery();
        }

        NpgsqlCommand CreateCommand(string sql, object[] values)
        {
            NpgsqlCommand lvCommand = new NpgsqlCommand(Rewrite(sql), oConnection, oTransaction);
            for (int i = 0; i < values.Length; i++)
                lvCommand.Parameters.AddWithValue("p" + i, values[i] ?? DBNull.Value);
            return lvCommand;
        }

        /// <summary>
        /// Rewrites the T-SQL that the project's statements use into PostgreSQL.
        /// </summary>
        public static string Rewrite(string sql)
        {
            sql = Regex.Replace(sql, @"\bWITH\s*\(\s*NOLOCK\s*\)", string.Empty, RegexOptions.IgnoreCase);
            sql = Regex.Replace(sql, @"\bISNULL\s*\(", "COALESCE(", RegexOptions.IgnoreCase);
            Match lvTop;
            while ((lvTop = Regex.Match(sql, @"\bSELECT\s+TOP\s*\(?\s*(\d+)\s*\)?\s", RegexOptions.IgnoreCase)).Success)
            {
                int lvEnd = lvTop.Index + lvTop.Length, lvDepth = 0;
                for (; lvEnd < sql.Length && lvDepth >= 0; lvEnd++)
                    lvDepth += sql[lvEnd] == '(' ? 1 : sql[lvEnd] == ')' ? -1 : 0;
                if (lvDepth < 0)
                    lvEnd--;
                sql = sql.Substring(0, lvTop.Index) + "SELECT " + sql.Substring(lvTop.Index + lvTop.Length, lvEnd - lvTop.Index - lvTop.Length)
                    + " LIMIT " + lvTop.Groups[1].Value + sql.Substring(lvEnd);
            }
            return sql;
        }

        public void Dispose()
        {
            if (oTransaction != null)
                oTransaction.Rollback();
            oConnection.Dispose();
        }
    }
}
