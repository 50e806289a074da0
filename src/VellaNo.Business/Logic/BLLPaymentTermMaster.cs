using System.Data;

namespace VellaNo.Business.Logic
{
    /// <summary>
    /// Payment terms.
    /// </summary>
    public static class BLLPaymentTermMaster
    {
        /// <summary>
        /// Every payment term (PaymentTermMasterId, PaymentTermName) by name.
        /// </summary>
        public static DataTable Get()
        {
            return DataAccess.GetDataTable("SELECT PaymentTermMasterId AS \"PaymentTermMasterId\", PaymentTermName AS \"PaymentTermName\" " +
                "FROM PaymentTermMaster WITH(NOLOCK) ORDER BY PaymentTermName");
        }
    }
}
