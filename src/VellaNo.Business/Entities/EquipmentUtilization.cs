using System;

namespace VellaNo.Business.Entitites
{
    /// <summary>
    /// Represents an equipment utilization entry: the hours or output of equipment on the document date.
    /// </summary>
    public class EquipmentUtilization : TransactionEntity
    {
        public decimal EquipmentUtilizationId { get; set; }
    }
}
