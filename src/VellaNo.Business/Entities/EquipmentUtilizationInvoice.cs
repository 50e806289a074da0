using System;

namespace VellaNo.Business.Entitites
{
    /// <summary>
    /// Represents an equipment utilization invoice: the party billed for its utilization entries.
    /// </summary>
    public class EquipmentUtilizationInvoice : TransactionEntity
    {
        public decimal EquipmentUtilizationInvoiceId { get; set; }
        public decimal PartyAccountMasterId { get; set; }
        public string PartyAccountName { get; set; }
        public decimal TaxMasterId { get; set; }
        public string TransactionName { get; set; }
        public decimal GrossAmount { get; set; }
        public decimal NetAmount { get; set; }
    }
}
