using System;

namespace VellaNo.Business.Entitites
{
    /// <summary>
    /// The header fields of a document, on the screen (TransactionProperties) and in its entity (TransactionEntity).
    /// </summary>
    public abstract class DocumentHeader
    {
        public int DocumentNo { get; set; }
        public string SerialNo { get; set; }
        public DateTime DocumentDate { get; set; }
        public string RefNo { get; set; }
        public DateTime? RefDate { get; set; }
        public decimal CompanyMasterId { get; set; }
        public decimal BranchGodownMasterId { get; set; }
        public decimal DivisionMasterId { get; set; }
        public decimal CategoryMasterId { get; set; }
        public decimal CurrencyMasterId { get; set; }
        public decimal YearId { get; set; }
        public decimal CompanyConversion { get; set; }
        public decimal BranchConversion { get; set; }
    }
}
