using System;
using System.Data;
using System.Reflection;

namespace VellaNo.Business.Entitites
{
    /// <summary>
    /// The header that every transaction document shares.
    /// </summary>
    public abstract class TransactionEntity : DocumentHeader
    {
        public string Terms1 { get; set; }
        public string Terms2 { get; set; }
        public byte FinancialPostingOption { get; set; }
        public decimal TransporterMasterId { get; set; }
        public string TransporterName { get; set; }
        public decimal LoginDetailsTransactionId { get; set; }
        public string UDFColumnNames { get; set; }
        public string UDFString { get; set; }
        public DataTable UserDefinedFields { get; set; }

        /// <summary>
        /// Copies every property of this entity into the given one (the trace copy of a retrieved entry).
        /// </summary>
        public void CopyTo(TransactionEntity target)
        {
            foreach (PropertyInfo lvProperty in GetType().GetProperties())
                if (lvProperty.CanWrite)
                    lvProperty.SetValue(target, lvProperty.GetValue(this));
        }
    }
}
