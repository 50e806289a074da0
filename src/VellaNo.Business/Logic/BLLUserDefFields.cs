using System.Data;
using VellaNo.Stubs.SqlServer;

namespace VellaNo.Business.Logic
{
    /// <summary>
    /// The header user-defined fields of the forms.
    /// </summary>
    public static class BLLUserDefFields
    {
        /// <summary>
        /// The form's user-defined fields: rows ColumnName, Caption, DataType and an empty Value.
        /// </summary>
        public static DataTable Get(short formId)
        {
            return DataAccess.GetDataTable("SELECT ColumnName AS \"ColumnName\", Caption AS \"Caption\", DataType AS \"DataType\", " +
                "CAST(NULL AS varchar) AS \"Value\" FROM UserDefFields WITH(NOLOCK) WHERE FormId = @p0 ORDER BY DisplayOrder", formId);
        }

        /// <summary>
        /// Puts a document's saved UDF values (its UDF row, DataAccess.ReadUdf) into the form's user-defined fields.
        /// </summary>
        public static void IterateUdfValue(DataTable userDefinedFields, DataTable documentUdf)
        {
            foreach (DataRow lvRow in userDefinedFields.Rows)
            {
                string lvsColumn = lvRow["ColumnName"].ToString();
                lvRow["Value"] = documentUdf != null && documentUdf.Rows.Count > 0 && documentUdf.Columns.Contains(lvsColumn) ? documentUdf.Rows[0][lvsColumn] : System.DBNull.Value;
            }
        }
    }
}
