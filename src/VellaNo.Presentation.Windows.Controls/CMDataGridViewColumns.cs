using System.Windows.Forms;

namespace VellaNo.Presentation.Windows.Controls
{
    /// <summary>
    /// A combo column of CMDataGridView; the screens fill its Items or DataSource.
    /// </summary>
    public class CMDataGridViewCMComboBoxColumn : DataGridViewComboBoxColumn
    {
        public CMDataGridViewCMComboBoxColumn()
        {
            DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
            FlatStyle = FlatStyle.Flat;
        }
    }

    /// <summary>
    /// A lookup column of CMDataGridView: editing a cell opens the search over Search.Source.
    /// </summary>
    public class CMDataGridViewCMTextBoxColumn : DataGridViewTextBoxColumn
    {
        public CMSearch Search { get; set; } = new CMSearch();

        public override object Clone()
        {
            CMDataGridViewCMTextBoxColumn lvColumn = (CMDataGridViewCMTextBoxColumn)base.Clone();
            lvColumn.Search = Search;
            return lvColumn;
        }
    }
}
