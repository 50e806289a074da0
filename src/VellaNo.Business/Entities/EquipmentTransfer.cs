namespace VellaNo.Business.Entitites
{
    /// <summary>
    /// Represents an equipment transfer: the equipment moved to another branch, division, location or group.
    /// </summary>
    public class EquipmentTransfer : TransactionEntity
    {
        public decimal EquipmentTransferId { get; set; }
    }
}
