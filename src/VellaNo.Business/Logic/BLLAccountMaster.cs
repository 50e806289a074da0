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
    }
}
