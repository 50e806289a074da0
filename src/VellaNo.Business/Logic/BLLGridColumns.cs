using System.Data;

namespace VellaNo.Business.Logic
{
    /// <summary>
    /// The columns of the grids that CMDataGridView.GenerateColumns builds.
    /// </summary>
    public static class BLLGridColumns
    {
        /// <summary>
        /// The column rows of a form's grid in display order.
        /// </summary>
        public static DataTable Get(int formId, string gridName)
        {
            return DataAccess.GetDataTable("SELECT ColumnName AS \"ColumnName\", HeaderText AS \"HeaderText\", ColumnType AS \"ColumnType\", " +
                "DataType AS \"DataType\", Width AS \"Width\", Visible AS \"Visible\", ReadOnly AS \"ReadOnly\", SearchFor AS \"SearchFor\", " +
                "Expression AS \"Expression\", DefaultValue AS \"DefaultValue\" FROM GridColumns WHERE FormId = @p0 AND GridName = @p1 " +
                "ORDER BY DisplayOrder", (short)formId, gridName);
        }
    }
}
