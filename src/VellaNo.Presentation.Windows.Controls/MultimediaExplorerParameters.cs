/*
 * Holds the form id and document id that key a document's attachments, and a dialog that lists
 * them through BLLTransactionTemplate.GetAttachments. The dialog adds a file the user chooses
 * through InsertAttachment, then reloads the list. The constructor loads the list at once from the
 * parameters, so they must be filled before the window is built, and the same object keys every
 * later add.
 */
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using VellaNo.Business.Logic;

namespace VellaNo.Presentation.Windows.Controls
{
    /// <summary>
    /// The document whose attachments the attachments window shows.
    /// </summary>
    public class MultimediaExplorerParameters
    {
        public short FormId { get; set; }
        public decimal DocumentId { get; set; }
    }

    /// <summary>
    /// Lists the files attached to a document and attaches more.
    /// </summary>
    public class winfMultimediaExplorer : Form
    {
        #region Declarations
        MultimediaExplorerParameters oParameters;
        DataGridView dgvAttachments = new DataGridView();
        #endregion

        #region Constructor
        /// <summary>
        /// Intializes a new instance of <see cref="winfMultimediaExplorer"/> for the given document.
        /// </summary>
        public winfMultimediaExplorer(MultimediaExplorerParameters parameters)
        {
            oParameters = parameters;
            Text = "Attachments";
            Size = new Size(520, 320);
            MinimizeBox = MaximizeBox = ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            dgvAttachments.Dock = DockStyle.Fill;
            dgvAttachments.ReadOnly = true;
            dgvAttachments.AllowUserToAddRows = false;
            dgvAttachments.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            FlowLayoutPanel lvpanButtons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34, FlowDirection = FlowDirection.RightToLeft };
            // The Cancel result lets Close shut the dialog without a handler, and CancelButton
            // maps Escape to it.
            Button lvbtnClose = new Button { Text = "&Close", DialogResult = DialogResult.Cancel };
            Button lvbtnAdd = new Button { Text = "&Add..." };
            lvbtnAdd.Click += btnAdd_Click;
            // With right-to-left flow, Close sits at the right edge and Add to its left.
            lvpanButtons.Controls.AddRange(new Control[] { lvbtnClose, lvbtnAdd });
            // The grid is added before the button panel, so the panel docks to the bottom first
            // and the grid fills the rest.
            Controls.Add(dgvAttachments);
            Controls.Add(lvpanButtons);
            CancelButton = lvbtnClose;
            LoadAttachments();
        }
        #endregion

        #region Methods
        private void LoadAttachments()
        {
            dgvAttachments.DataSource = BLLTransactionTemplate.GetAttachments(oParameters.FormId, oParameters.DocumentId);
        }
        #endregion

        #region Event Handlers
        private void btnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                using (OpenFileDialog lvdlgFile = new OpenFileDialog())
                {
                    // A cancelled file dialog returns from the handler, so no insert and no reload
                    // happen.
                    if (lvdlgFile.ShowDialog(this) != DialogResult.OK)
                        return;
                    // Only the file name, without its folder, is stored as the attachment name,
                    // and the whole file is read into memory as bytes.
                    BLLTransactionTemplate.InsertAttachment(oParameters.FormId, oParameters.DocumentId, Path.GetFileName(lvdlgFile.FileName), File.ReadAllBytes(lvdlgFile.FileName));
                }
                // The list is reloaded only after a successful insert, so it shows the new row.
                LoadAttachments();
            }
            catch (Exception ex)
            {
                // Read or insert failures are logged and shown over this window; the list is left
                // as it was.
                ErrorHandler.LogError(ex, Assembly.GetExecutingAssembly().GetName().Name, true, this);
            }
        }
        #endregion
    }
}
