using System.ComponentModel;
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

    /// <summary>
    /// A text cell of CMDataGridView that parses an emptied text as blank (DBNull), as .NET's cell does; Mono's parses it as
    /// the type's default (01/01/0001 for a date), which the checks and the table then take for a value.
    /// </summary>
    public class CMDataGridViewTextBoxCell : DataGridViewTextBoxCell
    {
        public override object ParseFormattedValue(object formattedValue, DataGridViewCellStyle cellStyle, TypeConverter formattedValueTypeConverter, TypeConverter valueTypeConverter)
        {
            if (formattedValue as string == string.Empty && ValueType != typeof(string))
                return cellStyle.DataSourceNullValue;
            return base.ParseFormattedValue(formattedValue, cellStyle, formattedValueTypeConverter, valueTypeConverter);
        }
    }
}
