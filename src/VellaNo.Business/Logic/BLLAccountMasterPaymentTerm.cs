using System.Data;
using VellaNo.Stubs.SqlServer;

namespace VellaNo.Business.Logic
{
    /// <summary>
    /// The payment terms set on an account (one row per event: Advance, Invoice...).
    /// </summary>
    public static class BLLAccountMasterPaymentTerm
    {
        /// <summary>
        /// The account's payment terms as payment-term grid rows (Amount and PaidAmount start at 0).
        /// A paymentTermMasterId above 0 keeps only that term's rows; db may be null.
        /// </summary>
        public static DataTable Get(decimal accountMasterId, bool isPurchase, decimal paymentTermMasterId, bool isRetrieve, SqlServerConnection db)
        {
            string lvSql = "SELECT AMPT.PaymentTermMasterId AS \"PaymentTermMasterId\", PTM.PaymentTermName AS \"PaymentTermName\", " +
                "AMPT.EventName AS \"EventName\", AMPT.Percentage AS \"Percentage\", AMPT.CreditDays AS \"CreditDays\", " +
                "CAST(0 AS numeric(18,2)) AS \"Amount\", CAST(0 AS numeric(18,2)) AS \"PaidAmount\" " +
                "FROM AccountMasterPaymentTerm AMPT WITH(NOLOCK) INNER JOIN PaymentTermMaster PTM WITH(NOLOCK) ON PTM.PaymentTermMasterId = AMPT.PaymentTermMasterId " +
                "WHERE AMPT.AccountMasterId = @p0 AND (@p1 = 0 OR AMPT.PaymentTermMasterId = @p1) ORDER BY AMPT.AccountMasterPaymentTermId";
            return db == null ? DataAccess.GetDataTable(lvSql, accountMasterId, paymentTermMasterId) : db.GetDataTable(lvSql, accountMasterId, paymentTermMasterId);
        }
    }
}
