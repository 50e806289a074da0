/*
 * Builds a modal lookup over the table that BLLSearch.Get returns for a source and condition, and
 * narrows its rows as the user types by setting the table's DefaultView.RowFilter. The static Show
 * is the entry point: it runs the dialog, then copies the selected grid rows, or the current row
 * when none is selected, into a new DataTable of their data rows. Callers read that table by
 * UniqueMasterId.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using VellaNo.Business.Logic;

namespace VellaNo.Presentation.Windows.Controls
{
    /// <summary>
    /// The lookup dialog: the rows of a search source under its condition, filtered by the text typed above them.
    /// </summary>
    public class winfSearch : Form
    {
        #region Declarations
        public TextBox txtFilter = new TextBox { Dock = DockStyle.Top };
        public DataGridView dgvResult = new DataGridView
        {
            Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false,
            SelectionMode = DataGridViewSelectionMode.FullRowSelect, RowHeadersVisible = false
        };
        public Button btnOK = new Button { Text = "&OK", DialogResult = DialogResult.OK, Dock = DockStyle.Right };
        public Button btnCancel = new Button { Text = "&Cancel", DialogResult = DialogResult.Cancel, Dock = DockStyle.Right };
        DataTable pvdtResult;
        #endregion

        #region Constructor
        public winfSearch(string source, string condition, bool isMultiSelect)
        {
            Text = "Search " + source;
            Size = new System.Drawing.Size(600, 400);
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            Panel lvButtons = new Panel { Dock = DockStyle.Bottom, Height = 28 };
            lvButtons.Controls.AddRange(new Control[] { btnOK, btnCancel });
            // The grid is added first so that it fills the space left after the filter box docks
            // top and the button panel docks bottom.
            Controls.AddRange(new Control[] { dgvResult, txtFilter, lvButtons });
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            dgvResult.MultiSelect = isMultiSelect;
            pvdtResult = BLLSearch.Get(source, condition);
            // Binding the DefaultView lets the filter box change RowFilter and the grid follow
            // without rebinding.
            dgvResult.DataSource = pvdtResult.DefaultView;
            txtFilter.TextChanged += txtFilter_TextChanged;
            // RowIndex >= 0 ignores double clicks on the header, and setting DialogResult ends
            // ShowDialog with OK.
            dgvResult.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0) { DialogResult = DialogResult.OK; } };
            // Hides the id column that callers read but users need not see, and focuses the filter
            // so typing narrows the rows at once.
            Shown += (s, e) => { if (dgvResult.Columns.Contains("UniqueMasterId")) dgvResult.Columns["UniqueMasterId"].Visible = false; txtFilter.Focus(); };
        }
        #endregion

        #region Methods
        /// <summary>
        /// Shows the dialog modally; returns the picked rows (null when cancelled or nothing picked).
        /// </summary>
        public static DataTable Show(IWin32Window owner, string source, string condition, bool isMultiSelect)
        {
            using (winfSearch lvSearch = new winfSearch(source, condition, isMultiSelect))
            {
                if (lvSearch.ShowDialog(owner) != DialogResult.OK)
                    return null;
                // Rows are sorted by grid index so the picks come back in screen order, not in the
                // order SelectedRows lists them.
                DataGridViewRow[] lvdgvrPicked = lvSearch.dgvResult.SelectedRows.Cast<DataGridViewRow>().OrderBy(r => r.Index).ToArray();
                // With no row selected, the current row stands as the pick.
                if (lvdgvrPicked.Length == 0 && lvSearch.dgvResult.CurrentRow != null)
                    lvdgvrPicked = new[] { lvSearch.dgvResult.CurrentRow };
                DataRow[] lvdrPicked = lvdgvrPicked.Select(r => ((DataRowView)r.DataBoundItem).Row).ToArray();
                // A single-select lookup keeps only the first pick.
                if (!isMultiSelect)
                    lvdrPicked = lvdrPicked.Take(1).ToArray();
                // CopyToDataTable throws on an empty array, so an empty pick returns null instead.
                return lvdrPicked.Length == 0 ? null : lvdrPicked.CopyToDataTable();
            }
        }
        #endregion

        #region Events
        private void txtFilter_TextChanged(object sender, EventArgs e)
        {
            // Escapes the typed text for a LIKE pattern. Quotes are doubled for the string
            // literal, and [ is bracketed before % and * are, so the brackets added for those are
            // not escaped again; e.g. 50% becomes 50[%].
            string lvText = txtFilter.Text.Replace("'", "''").Replace("[", "[[]").Replace("%", "[%]").Replace("*", "[*]");
            // Each string column is matched anywhere in its text, and the matches are joined with
            // OR; columns of other types are not searched, and empty text removes the filter.
            pvdtResult.DefaultView.RowFilter = lvText.Length == 0 ? string.Empty : string.Join(" OR ",
                pvdtResult.Columns.Cast<DataColumn>().Where(c => c.DataType == typeof(string))
                    .Select(c => "[" + c.ColumnName + "] LIKE '%" + lvText + "%'"));
        }
        #endregion
    }
}
