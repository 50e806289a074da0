namespace VellaNo.Business.Entitites
{
    /// <summary>
    /// An account: a party, a service engineer or a ledger.
    /// </summary>
    public class AccountMaster
    {
        public decimal AccountMasterId { get; set; }
        public decimal CompanyMasterId { get; set; }
        public string AccountCode { get; set; }
        public string AccountName { get; set; }
        public string AccountType { get; set; }
        public decimal PaymentTermMasterId { get; set; }
        public decimal TransporterMasterId { get; set; }
        /// <summary>
        /// The name of the account's transporter (empty when it has none).
        /// </summary>
        public string TransporterIdName { get; set; }
        public string PANNo { get; set; }
        public string GSTNo { get; set; }
        /// <summary>
        /// The credits of a year above which the party is liable to tax deducted at source (0: not liable).
        /// </summary>
        public decimal TDSLimit { get; set; }
    }
}
