using System;
using System.Data;
using System.Linq;
using VellaNo.Business.Entitites;
using VellaNo.Stubs.SqlServer;

namespace VellaNo.Business.Logic
{
    /// <summary>
    /// Accounts: parties, service engineers and ledgers.
    /// </summary>
    public static class BLLAccountMaster
    {
        /// <summary>
        /// The account with its transporter's name; null when there is none. db may be null.
        /// </summary>
        public static AccountMaster GetObject(decimal accountMasterId, SqlServerConnection db)
        {
            return DataAccess.GetObject<AccountMaster>(db, "SELECT AM.*, ISNULL(TRM.TransporterName, '') AS TransporterIdName " +
                "FROM AccountMaster AM WITH(NOLOCK) LEFT JOIN TransporterMaster TRM WITH(NOLOCK) ON TRM.TransporterMasterId = AM.TransporterMasterId " +
                "WHERE AM.AccountMasterId = @p0", accountMasterId);
        }

        /// <summary>
        /// The account's credits posted in the company in the financial year holding the date: the credit rows of the
        /// documents' finance tables (each FormMaster table that has a TableName + "FinanceDetails" table).
        /// </summary>
        public static decimal GetCreditAmount(decimal accountMasterId, decimal companyMasterId, DateTime documentDate)
        {
            string lvSql = string.Join(" UNION ALL ", DataAccess.GetDataTable("SELECT FM.TableName FROM FormMaster FM WITH(NOLOCK) INNER JOIN INFORMATION_SCHEMA.TABLES IST " +
                "ON LOWER(IST.TABLE_NAME) = LOWER(CONCAT(FM.TableName, 'FinanceDetails'))").AsEnumerable().Select(o => string.Format("SELECT FD.Amount FROM {0}FinanceDetails FD WITH(NOLOCK) " +
                "INNER JOIN {0} D WITH(NOLOCK) ON D.{0}Id = FD.{0}Id INNER JOIN YearMaster YM WITH(NOLOCK) ON YM.CompanyMasterId = D.CompanyMasterId AND @p2 BETWEEN YM.StartDate AND YM.EndDate " +
                "WHERE FD.AccountMasterId = @p0 AND FD.CreditDebit = 'Credit' AND D.CompanyMasterId = @p1 AND D.DocumentDate BETWEEN YM.StartDate AND YM.EndDate", o[0])));
            return lvSql.Length == 0 ? 0 : Convert.ToDecimal(DataAccess.ExecuteScalar("SELECT ISNULL(SUM(C.Amount), 0) FROM (" + lvSql + ") C", accountMasterId, companyMasterId, documentDate));
        }
    }
}
