using System;
using System.Reflection;

namespace VellaNo.Business.Entitites
{
    /// <summary>
    /// The header of the transaction on the screen (kept by tmpltTransaction), passed to the BLL classes.
    /// </summary>
    public class TransactionProperties : DocumentHeader
    {
        #region Properties
        public decimal PartyAccountMasterId { get; set; }
        public decimal TaxMasterId { get; set; }
        public string TransactionName { get; set; }
        public decimal FinancialEffectFormWiseId { get; set; }
        #endregion

        #region Methods
        /// <summary>
        /// Takes the header of a retrieved document: each property that the entity has by the same name (ids left 0 aside).
        /// </summary>
        public void Set(TransactionEntity entity)
        {
            Copy(entity, this);
        }

        /// <summary>
        /// Puts the header into a document entity: each property that the entity has by the same name (ids left 0 aside,
        /// so that a party or transaction type that the screen sets on the entity itself stays).
        /// </summary>
        public void CopyTo(TransactionEntity entity)
        {
            Copy(this, entity);
        }

        static void Copy(object source, object target)
        {
            foreach (PropertyInfo lvProperty in typeof(TransactionProperties).GetProperties())
            {
                PropertyInfo lvSource = source.GetType().GetProperty(lvProperty.Name), lvTarget = target.GetType().GetProperty(lvProperty.Name);
                if (lvSource == null || lvTarget == null || !lvTarget.CanWrite || lvTarget.PropertyType != lvSource.PropertyType)
                    continue;
                object lvValue = lvSource.GetValue(source);
                if (!(lvValue is decimal) || (decimal)lvValue != 0)
                    lvTarget.SetValue(target, lvValue);
            }
        }
        #endregion
    }
}
