namespace VellaNo.Business.Entitites
{
    /// <summary>
    /// A transporter of the goods of a document.
    /// </summary>
    public class TransporterMaster
    {
        /// <summary>
        /// The key is a decimal, like the other master ids this code reads through
        /// Convert.ToDecimal.
        /// </summary>
        public decimal TransporterMasterId { get; set; }
        public string TransporterCode { get; set; }
        public string TransporterName { get; set; }
    }
}
