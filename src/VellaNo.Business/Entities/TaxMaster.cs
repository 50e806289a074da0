namespace VellaNo.Business.Entitites
{
    /// <summary>
    /// A tax type (transaction type); its tax rows stand in TaxMasterDetails.
    /// </summary>
    public class TaxMaster
    {
        public decimal TaxMasterId { get; set; }
        public string TransactionName { get; set; }
        public bool IsItemLevel { get; set; }
    }
}
