/*
 * Shows a payment-term picker above an editable grid of that term's rows, and keeps each row's
 * Amount equal to its share of a net amount. When a party is set, picking a term reloads the grid
 * from BLLAccountMasterPaymentTerm and then reapplies the stored net amount, so the NetAmount
 * setter is the one place Amounts are computed. The host can supply rows through GridSource and
 * the amount through NetAmount in either order.
 */
using System;
using System.Data;
using System.Windows.Forms;
using VellaNo.Business.Entitites;
using VellaNo.Business.Logic;

namespace VellaNo.Presentation.Windows.Controls
{
    /// <summary>
    /// The payment terms of a document: the term (cboPaymentTerm) and its rows (EventName, Percentage, CreditDays,
    /// Amount = NetAmount x Percentage, PaidAmount).
    /// </summary>
    public class CMPaymentTerms : UserControl
    {
        #region Declarations
        public ComboBox cboPaymentTerm = new ComboBox { Dock = DockStyle.Top, DropDownStyle = ComboBoxStyle.DropDownList };
        readonly DataGridView dgvPaymentTerms = new DataGridView { Dock = DockStyle.Fill, AllowUserToDeleteRows = false, RowHeadersVisible = false };
        DataTable pvdtGridSource;
        decimal pvNetAmount;
        #endregion

        #region Constructor
        public CMPaymentTerms()
        {
            Controls.Add(dgvPaymentTerms);
            Controls.Add(cboPaymentTerm);
            // SelectionChangeCommitted is raised by user picks only, so filling DataSource below
            // does not reload the grid.
            cboPaymentTerm.SelectionChangeCommitted += cboPaymentTerm_SelectionChangeCommitted;
            cboPaymentTerm.DisplayMember = "PaymentTermName";
            cboPaymentTerm.ValueMember = "PaymentTermMasterId";
            cboPaymentTerm.DataSource = BLLPaymentTermMaster.Get();
        }
        #endregion

        #region Properties
        /// <summary>The party whose payment terms the rows follow.</summary>
        public AccountMaster AccountMasterObject { get; set; }
        public bool FillPaymentTermFromAccountMaster { get; set; }
        public bool AllowUserToAddRows { get { return dgvPaymentTerms.AllowUserToAddRows; } set { dgvPaymentTerms.AllowUserToAddRows = value; } }

        public DataTable GridSource
        {
            get { return pvdtGridSource; }
            set { pvdtGridSource = value; dgvPaymentTerms.DataSource = value; }
        }

        /// <summary>The document's net amount; setting it spreads it over the rows by their Percentage.</summary>
        public decimal NetAmount
        {
            get { return pvNetAmount; }
            set
            {
                pvNetAmount = value;
                // The amount is stored before this check, so a grid that arrives later still gets
                // it when the selection handler reapplies it.
                if (pvdtGridSource == null || !pvdtGridSource.Columns.Contains("Percentage"))
                    return;
                foreach (DataRow lvdrTerm in pvdtGridSource.Rows)
                    if (lvdrTerm.RowState != DataRowState.Deleted && lvdrTerm["Percentage"] != DBNull.Value)
                        lvdrTerm["Amount"] = Math.Round(value * Convert.ToDecimal(lvdrTerm["Percentage"]) / 100, 2, MidpointRounding.AwayFromZero);
            }
        }
        #endregion

        #region Events
        private void cboPaymentTerm_SelectionChangeCommitted(object sender, EventArgs e)
        {
            try
            {
                // Without a party, the grid and its amounts stay as they are.
                if (AccountMasterObject == null)
                    return;
                GridSource = BLLAccountMasterPaymentTerm.Get(AccountMasterObject.AccountMasterId, false, Convert.ToDecimal(cboPaymentTerm.SelectedValue), false, null);
                // Recomputes the freshly loaded rows' Amounts from the net amount already held.
                NetAmount = pvNetAmount;
            }
            catch (Exception ex)
            {
                ErrorHandler.LogError(ex, System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, true, FindForm());
            }
        }
        #endregion
    }
}
