/*
 * Wraps a CMDataGridView in a horizontal split: the grid fills Panel1 under an optional title
 * label, and Panel2 holds a red help label. The GridTitle properties pass straight through to the
 * title label, and HelpText and HelpTextBackColor to the help label, so callers set these rather
 * than reaching the labels themselves.
 */
using System.Drawing;
using System.Windows.Forms;

namespace VellaNo.Presentation.Windows.Controls
{
    /// <summary>
    /// A titled CMDataGridView (Panel1) over a help line (Panel2) that shows the grid's messages.
    /// </summary>
    public class CMDataGridViewDescriptive : SplitContainer
    {
        #region Declarations
        readonly Label lblTitle = new Label { Dock = DockStyle.Top, Height = 18, TextAlign = ContentAlignment.MiddleLeft };
        readonly Label lblHelp = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleLeft, ForeColor = Color.Red };
        #endregion

        #region Constructor
        public CMDataGridViewDescriptive()
        {
            // Horizontal orientation stacks Panel1 above Panel2, which puts the help line under
            // the grid.
            Orientation = Orientation.Horizontal;
            DataGridView = new CMDataGridView { Dock = DockStyle.Fill };
            // The grid is added before the title because WinForms docks the last-added control
            // first, so the title takes the top 18 pixels and the grid fills what is left.
            Panel1.Controls.Add(DataGridView);
            Panel1.Controls.Add(lblTitle);
            Panel2.Controls.Add(lblHelp);
        }
        #endregion

        #region Properties
        public CMDataGridView DataGridView { get; private set; }
        /// <summary>
        /// An empty or null title hides the label, and the grid then takes its height.
        /// </summary>
        public string GridTitleText { get { return lblTitle.Text; } set { lblTitle.Text = value; lblTitle.Visible = !string.IsNullOrEmpty(value); } }
        public ContentAlignment GridTitleAlignment { get { return lblTitle.TextAlign; } set { lblTitle.TextAlign = value; } }
        public Color GridTitleBackColor { get { return lblTitle.BackColor; } set { lblTitle.BackColor = value; } }
        public Color GridTitleForeColor { get { return lblTitle.ForeColor; } set { lblTitle.ForeColor = value; } }
        public Padding GridTitlePadding { get { return lblTitle.Padding; } set { lblTitle.Padding = value; } }
        public Color HelpTextBackColor { get { return lblHelp.BackColor; } set { lblHelp.BackColor = value; } }
        public Color HelpTextForeColor { get; set; }
        /// <summary>The message line below the grid (CMDataGridView.SetError writes it).</summary>
        public string HelpText { get { return lblHelp.Text; } set { lblHelp.Text = value; } }
        public bool BarCodeSearch { get; set; }
        public bool SetSerachText { get; set; }
        public string SelectedRecordCount { get; set; } = string.Empty;
        #endregion
    }
}
