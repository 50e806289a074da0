/*
 * Pairs an item grid with a batch grid for issuing stock by batch. Every item row gets an
 * auto-numbered UniqueId, and the batch rows of all items live in one table, tied to their item by
 * ReferenceUniqueId. The batch grid shows one item at a time by changing that table's view filter.
 * GenerateColumn must build both tables, on a tmpltTransaction form, before the grid events do
 * anything. Moving to an item that has no batch rows, or editing one of its text-box cells, loads
 * its batches from BLLStockDetails for the form's branch godown.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using VellaNo.Business.Logic;
using VellaNo.Global;

namespace VellaNo.Presentation.Windows.Controls
{
    /// <summary>
    /// The stock issue of a document: the item grid (DetailGrid over ItemDetail; items picked by lookup) beside the
    /// batch grid (BatchSelectedGrid over BatchDetails: the current item's batches in each godown of the form's branch with their stock and
    /// the quantity issued from each, linked to the item row by ReferenceUniqueId = UniqueId).
    /// </summary>
    public class CMStockDetails : UserControl
    {
        #region Enumerations
        /// <summary>
        /// Selects which of the two grids and tables GenerateColumn builds.
        /// </summary>
        public enum GenerateFor { GridFrozenHeader, GridFrozenBatchHeader }
        #endregion

        #region Declarations
        DataTable pvdtItemDetail;
        DataTable pvdtBatchDetails;
        #endregion

        #region Constructor
        /// <summary>
        /// The item grid goes in the left panel and the batch grid in the right, since a vertical
        /// split lays its panels side by side.
        /// </summary>
        public CMStockDetails()
        {
            SplitContainer lvSplit = new SplitContainer { Dock = DockStyle.Fill, Orientation = Orientation.Vertical };
            DetailGrid = new CMDataGridViewDescriptive { Dock = DockStyle.Fill, Name = "dgvDetailGrid" };
            BatchSelectedGrid = new CMDataGridViewDescriptive { Dock = DockStyle.Fill, Name = "dgvBatchSelectedGrid" };
            lvSplit.Panel1.Controls.Add(DetailGrid);
            lvSplit.Panel2.Controls.Add(BatchSelectedGrid);
            Controls.Add(lvSplit);
            DetailGrid.DataGridView.CurrentCellChanged += DetailGrid_CurrentCellChanged;
            DetailGrid.DataGridView.CellEndEdit += DetailGrid_CellEndEdit;
        }
        #endregion

        #region Properties
        public CMDataGridViewDescriptive DetailGrid { get; private set; }
        public CMDataGridViewDescriptive BatchSelectedGrid { get; private set; }
        /// <summary>The item rows (table ItemDetail).</summary>
        public DataTable ItemDetail { get { return pvdtItemDetail; } set { pvdtItemDetail = value; } }
        /// <summary>The batch rows of every item (table BatchDetails).</summary>
        public DataTable BatchDetails { get { return pvdtBatchDetails; } set { pvdtBatchDetails = value; } }
        public bool BatchGenerateWithPopup { get; set; }
        public bool SetGrossAmountInTax { get; set; }
        public bool ShowGenerateBatchControls { get; set; }
        public bool TotalItemQuantityValidation { get; set; }
        public bool ValidateBatchNo { get; set; }

        /// <summary>The amount of the items issued: the ItemAmount of each item row with a quantity taken from its batches.</summary>
        public decimal IssuedAmount
        {
            get
            {
                // Counts an item row once if any of its non-deleted batch rows has a positive
                // Quantity, then sums ItemAmount. For example, item 1 (100.50) with a batch at 2
                // and item 2 (40) with batches at 0 give 100.50. Without both tables the result is
                // 0.
                return pvdtItemDetail == null || pvdtBatchDetails == null ? 0 : Math.Round(pvdtItemDetail.Select()
                    .Where(o => pvdtBatchDetails.Select("ReferenceUniqueId = " + o["UniqueId"] + " AND Quantity > 0").Length > 0).Sum(o => o.Field<decimal>("ItemAmount")), 2, MidpointRounding.AwayFromZero);
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Builds the item grid (GridFrozenHeader) or the batch grid (GridFrozenBatchHeader) from the form's grid columns.
        /// </summary>
        public void GenerateColumn(GenerateFor generateFor, GlobalRepository.GridNames gridName, string serialColumn)
        {
            // The host form must be a tmpltTransaction, otherwise this cast throws.
            int lvFormId = ((tmpltTransaction)FindForm()).FormId;
            if (generateFor == GenerateFor.GridFrozenHeader)
            {
                DetailGrid.DataGridView.GenerateColumns(ref pvdtItemDetail, lvFormId, gridName, serialColumn);
                pvdtItemDetail.TableName = "ItemDetail";
                if (!pvdtItemDetail.Columns.Contains("UniqueId"))
                    pvdtItemDetail.Columns.Add("UniqueId", typeof(int));
                DataColumn lvdcUniqueId = pvdtItemDetail.Columns["UniqueId"];
                // The default is cleared first because a DataColumn refuses AutoIncrement while it
                // has a default value.
                lvdcUniqueId.DefaultValue = DBNull.Value;
                lvdcUniqueId.AutoIncrement = true;
                // New item rows get UniqueId 1, 2, 3 and so on, so no item ever has -1.
                lvdcUniqueId.AutoIncrementSeed = lvdcUniqueId.AutoIncrementStep = 1;
            }
            else
            {
                BatchSelectedGrid.DataGridView.GenerateColumns(ref pvdtBatchDetails, lvFormId, gridName, serialColumn);
                pvdtBatchDetails.TableName = "BatchDetails";
                // -1 matches no item, so the batch grid starts empty.
                pvdtBatchDetails.DefaultView.RowFilter = "ReferenceUniqueId = -1";
            }
        }

        /// <summary>
        /// Replaces the batch rows of an item row by the item's stock in each godown and batch.
        /// </summary>
        void FillBatches(DataRow itemRow)
        {
            int lvUniqueId = Convert.ToInt32(itemRow["UniqueId"]);
            // Rows already loaded for this item are dropped, together with any quantities typed
            // against them, so reloading never duplicates batches.
            foreach (DataRow lvdrOld in pvdtBatchDetails.Select("ReferenceUniqueId = " + lvUniqueId))
                lvdrOld.Delete();
            tmpltTransaction lvForm = FindForm() as tmpltTransaction;
            // Godown 0 is passed when the control is not on a tmpltTransaction form.
            decimal lvBranchGodownMasterId = lvForm == null ? 0 : lvForm.TransactionProperties.BranchGodownMasterId;
            foreach (DataRow lvdrStock in BLLStockDetails.GetBatchStock(Convert.ToDecimal(itemRow["ItemMasterId"]), lvBranchGodownMasterId).Rows)
            {
                DataRow lvdrBatch = pvdtBatchDetails.NewRow();
                foreach (DataColumn lvdcStock in lvdrStock.Table.Columns)
                    if (pvdtBatchDetails.Columns.Contains(lvdcStock.ColumnName) && pvdtBatchDetails.Columns[lvdcStock.ColumnName].Expression.Length == 0)
                        lvdrBatch[lvdcStock.ColumnName] = lvdrStock[lvdcStock];
                // The view filter and IssuedAmount both match on this link.
                lvdrBatch["ReferenceUniqueId"] = lvUniqueId;
                foreach (string lvColumn in new[] { "StockMaintain", "StockMaintainBaseServiceOrCapitalGoods" })
                    if (pvdtBatchDetails.Columns.Contains(lvColumn) && pvdtItemDetail.Columns.Contains(lvColumn))
                        lvdrBatch[lvColumn] = itemRow[lvColumn];
                pvdtBatchDetails.Rows.Add(lvdrBatch);
            }
            ShowBatches(itemRow);
        }

        void ShowBatches(DataRow itemRow)
        {
            // When there is no current item, or the item has no UniqueId yet, the -1 filter shows
            // no batches.
            pvdtBatchDetails.DefaultView.RowFilter = "ReferenceUniqueId = " + (itemRow == null || itemRow["UniqueId"] == DBNull.Value ? "-1" : itemRow["UniqueId"].ToString());
        }

        DataRow CurrentItemRow()
        {
            DataGridViewRow lvRow = DetailGrid.DataGridView.CurrentRow;
            // The grid's placeholder new row has no data row behind it, so it counts as no item.
            DataRowView lvdrv = lvRow == null || lvRow.IsNewRow ? null : lvRow.DataBoundItem as DataRowView;
            return lvdrv == null ? null : lvdrv.Row;
        }
        #endregion

        #region Events
        private void DetailGrid_CurrentCellChanged(object sender, EventArgs e)
        {
            if (pvdtBatchDetails == null || pvdtItemDetail == null)
                return;
            DataRow lvdrItem = CurrentItemRow();
            // Batches are loaded only once per item, and only when the grid is editable and the
            // item has a UniqueId and an ItemMasterId above 0. Otherwise the existing rows are
            // just shown.
            if (lvdrItem != null && !DetailGrid.DataGridView.ReadOnly && lvdrItem["UniqueId"] != DBNull.Value && Convert.ToDecimal(lvdrItem["ItemMasterId"]) > 0 &&
                pvdtBatchDetails.Select("ReferenceUniqueId = " + lvdrItem["UniqueId"]).Length == 0)
                FillBatches(lvdrItem);
            else
                ShowBatches(lvdrItem);
        }

        private void DetailGrid_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Only edits in CMDataGridViewCMTextBoxColumn cells reload the edited row's batches.
            if (pvdtBatchDetails == null || !(DetailGrid.DataGridView.Columns[e.ColumnIndex] is CMDataGridViewCMTextBoxColumn))
                return;
            DataRowView lvdrv = DetailGrid.DataGridView.Rows[e.RowIndex].DataBoundItem as DataRowView;
            if (lvdrv != null && Convert.ToDecimal(lvdrv.Row["ItemMasterId"]) > 0)
                FillBatches(lvdrv.Row);
        }
        #endregion
    }
}
