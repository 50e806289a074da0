using System;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using VellaNo.Business.Logic;

namespace VellaNo.Presentation.Windows.Controls
{
    /// <summary>
    /// Shows the options of a form (FormOptions) for change and saves them.
    /// </summary>
    public class winfOptions : Form
    {
        #region Declarations
        DataTable pvdtOptions;
        DataGridView dgvOptions = new DataGridView();
        Button btnSave = new Button(), btnCancel = new Button();
        #endregion

        #region Constructor
        /// <summary>
        /// Intializes a new instance of <see cref="winfOptions"/>.
        /// </summary>
        /// <param name="source">Not used by the maintenance screens (null).</param>
        /// <param name="formId">The form whose options are shown.</param>
        /// <param name="owner">The screen that opens the options.</param>
        /// <param name="left">The left of the window on the screen (0: centred on the owner).</param>
        /// <param name="top">The top of the window on the screen (0: centred on the owner).</param>
        public winfOptions(object source, short formId, Form owner, int left = 0, int top = 0)
        {
            Text = "Options";
            Owner = owner;
            Size = new Size(520, 320);
            MinimizeBox = MaximizeBox = ShowInTaskbar = false;
            StartPosition = left == 0 && top == 0 ? FormStartPosition.CenterParent : FormStartPosition.Manual;
            Location = new Point(left, top);
            pvdtOptions = BLLTransactionTemplate.GetFormOptions(formId);
            dgvOptions.Dock = DockStyle.Fill;
            dgvOptions.AllowUserToAddRows = dgvOptions.AllowUserToDeleteRows = false;
            dgvOptions.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgvOptions.DataSource = pvdtOptions;
            dgvOptions.DataBindingComplete += (s, e) =>
            {
                foreach (DataGridViewColumn lvColumn in dgvOptions.Columns)
                {
                    lvColumn.Visible = lvColumn.Name == "OptionDetails" || lvColumn.Name == "OptionValue";
                    lvColumn.ReadOnly = lvColumn.Name != "OptionValue";
                }
            };
            FlowLayoutPanel lvpanButtons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34, FlowDirection = FlowDirection.RightToLeft };
            btnCancel.Text = "&Cancel";
            btnCancel.DialogResult = DialogResult.Cancel;
            btnSave.Text = "&Save";
            btnSave.Click += btnSave_Click;
            lvpanButtons.Controls.AddRange(new Control[] { btnCancel, btnSave });
            Controls.Add(dgvOptions);
            Controls.Add(lvpanButtons);
            AcceptButton = btnSave;
            CancelButton = btnCancel;
        }
        #endregion

        #region Event Handlers
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                dgvOptions.EndEdit();
                BindingContext[pvdtOptions].EndCurrentEdit();
                BLLTransactionTemplate.SaveFormOptions(pvdtOptions);
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                ErrorHandler.LogError(ex, Assembly.GetExecutingAssembly().GetName().Name, true, this);
            }
        }
        #endregion
    }
}
