using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using VellaNo.Business.Logic;

namespace VellaNo.Presentation.Windows.Controls
{
    /// <summary>
    /// The tax structure of a document: the tax rows of the chosen transaction type (TaxMaster) on the gross amount.
    /// NetAmount = GrossAmount plus the taxes.
    /// </summary>
    public class CMTaxStructure : UserControl
    {
        #region Declarations
        readonly DataGridView dgvTaxes = new DataGridView
        {
            Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false, RowHeadersVisible = false
        };
        readonly Label lblAmounts = new Label { Dock = DockStyle.Bottom, Height = 20 };
        decimal pvGrossAmount;
        #endregion

        #region Constructor
        public CMTaxStructure()
        {
            Controls.Add(dgvTaxes);
            Controls.Add(lblAmounts);
            SetTransactionType(null, 0, string.Empty);
        }
        #endregion

        #region Properties
        /// <summary>The tax rows (TaxName, AccountMasterId, Percentage, Amount, FieldName...) of the transaction type.</summary>
        public DataTable GridSource { get; private set; }
        /// <summary>The chosen transaction type: one row with AllowItemLevelTaxStructure (none when no type is chosen).</summary>
        public DataTable ItemLevelTaxStructure { get; private set; }
        public decimal TaxMasterId { get; private set; }
        public string TransactionName { get; private set; }

        public decimal GrossAmount
        {
            get { return pvGrossAmount; }
            set { pvGrossAmount = value; Calculate(); }
        }

        public decimal NetAmount
        {
            get { return pvGrossAmount + GridSource.AsEnumerable().Sum(r => r.Field<decimal>("Amount")); }
        }

        /// <summary>The net amount without item-level taxes (this structure holds document-level taxes only).</summary>
        public decimal LandedAmountWithoutItemLevel
        {
            get { return NetAmount; }
        }

        /// <summary>Raised when the taxes or the amounts change.</summary>
        public event EventHandler AmountChanged;
        #endregion

        #region Methods
        /// <summary>
        /// Chooses the transaction type (0 for none) and computes its taxes on the gross amount.
        /// </summary>
        public void SetTransactionType(object transaction, decimal taxMasterId, string transactionName)
        {
            TaxMasterId = taxMasterId;
            TransactionName = transactionName;
            GridSource = BLLTaxMaster.GetDetails(taxMasterId);
            ItemLevelTaxStructure = BLLTaxMaster.GetItemLevel(taxMasterId);
            dgvTaxes.DataSource = GridSource;
            Calculate();
        }

        void Calculate()
        {
            foreach (DataRow lvdrTax in GridSource.Rows)
                lvdrTax["Amount"] = Math.Round(pvGrossAmount * lvdrTax.Field<decimal>("Percentage") / 100, 2, MidpointRounding.AwayFromZero);
            lblAmounts.Text = "Gross: " + pvGrossAmount.ToString("0.00") + "    Net: " + NetAmount.ToString("0.00");
            AmountChanged?.Invoke(this, EventArgs.Empty);
        }
        #endregion
    }
}
