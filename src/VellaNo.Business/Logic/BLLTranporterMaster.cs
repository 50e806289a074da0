using VellaNo.Business.Entitites;

namespace VellaNo.Business.Logic
{
    /// <summary>
    /// Transporters.
    /// </summary>
    public static class BLLTranporterMaster
    {
        /// <summary>
        /// The transporter; null when there is none.
        /// </summary>
        public static TransporterMaster GetObject(decimal transporterMasterId)
        {
            return DataAccess.GetObject<TransporterMaster>(null, "SELECT * FROM TransporterMaster WITH(NOLOCK) WHERE TransporterMasterId = @p0", transporterMasterId);
        }
    }
}
