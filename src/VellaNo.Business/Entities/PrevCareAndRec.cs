namespace VellaNo.Business.Entitites
{
    /// <summary>
    /// Represents a preventive care and recovery entry: breakdown indents recovered, equipment care done and readings taken.
    /// </summary>
    public class PrevCareAndRec : TransactionEntity
    {
        public decimal PrevCareAndRecId { get; set; }
        public decimal ServiceEngineerAccountMasterId { get; set; }
        public string ServiceEngineerAccountMasterName { get; set; }
        public decimal GrossAmount { get; set; }
        public decimal NetAmount { get; set; }
    }

    /// <summary>
    /// The status of a recovery or care line.
    /// </summary>
    public enum PreveiveCareOrRecoveryStatus { None, InProcess, Completed }
}
