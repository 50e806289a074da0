using System.Data;
using System.Reflection;

namespace VellaNo
{
    /// <summary>
    /// AsDataView for the screens' row queries: Mono's System.Data.DataSetExtensions throws PlatformNotSupportedException
    /// for it; this one (preferred, standing in a namespace that encloses the screens') gives a view over a copy of the rows with the source's columns,
    /// taking the values that the query saw (a row still in edit in a grid included).
    /// </summary>
    public static class EnumerableRowCollectionExtensions
    {
        public static DataView AsDataView<T>(this EnumerableRowCollection<T> rows) where T : DataRow
        {
            DataTable lvdtSource = (DataTable)typeof(EnumerableRowCollection).GetProperty("Table", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(rows);
            DataTable lvdtRows = lvdtSource.Clone();
            foreach (T lvRow in rows)
            {
                DataRow lvdrCopy = lvdtRows.NewRow();
                foreach (DataColumn lvColumn in lvdtRows.Columns)
                    if (lvColumn.Expression.Length == 0)
                        lvdrCopy[lvColumn] = lvRow[lvColumn.ColumnName];
                lvdtRows.Rows.Add(lvdrCopy);
            }
            return lvdtRows.DefaultView;
        }
    }
}
