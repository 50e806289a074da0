using System;
using System.Collections;
using System.Collections.Specialized;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using VellaNo.Business.Logic;
using VellaNo.Global;

namespace VellaNo.Presentation.Windows.Controls
{
    /// <summary>
    /// The grid of the transaction screens: columns from the grid-columns table, serial numbers, the ids of
    /// deleted saved rows, lookup columns and messages on the grid.
    /// </summary>
    public class CMDataGridView : DataGridView
    {
        #region Enumerations
        public enum TypeofStock { None, Normal, Issue, LocalInventory }

        public enum ValidateColumnType { Ledger, AllowEmptyField, Blank, CheckBox, String }
        #endregion

        #region Declarations
        DataTable pvdtSource;
        string pvSerialColumn;
        bool pvNumbering;
        bool pvInternal;
        #endregion

        #region Properties
        public bool AllowIssueItemWithZero { get; set; }
        public string AmountColumnName { get; set; } = string.Empty;
        public short ApplicableFormId { get; set; }
        public string AvailableStockColumnName { get; set; } = string.Empty;
        public CMDataGridView BatchDetailGrid { get; set; }
        public object BatchSelectionCriteriaObj { get; set; }
        public bool CalculateDetailsTaxStructure { get; set; }
        public bool CarryForwardProvisionalExpense { get; set; }
        public bool ClickOnColumnHeader { get; set; }
        public decimal CostGroupMasterIdForBatch { get; set; }
        /// <summary>The filter of the grid's pending rows that the screens hand to their BLL (SQL, may be empty).</summary>
        public string Criteria { get; set; } = string.Empty;
        public object CurrentlySelectedItem { get; set; }
        /// <summary>The ids (UniqueIdColumnName) of saved rows that the user deleted, each followed by a comma.</summary>
        public string DeletedUniqueIds { get; set; } = string.Empty;
        public string DiscountAmountColumnName { get; set; } = string.Empty;
        public string DiscountRateColumnName { get; set; } = string.Empty;
        public bool FillItemSpecification { get; set; }
        public string FurtherTransactionDetailsId { get; set; } = string.Empty;
        public bool GetSelectedCostCenterDataInBatch { get; set; }
        public byte GridNo { get; set; }
        public DataTable GridSchemaDetails { get; set; }
        public GlobalRepository.GridNames GridType { get; set; }
        public bool HaveBatchDetailsTable { get; set; }
        public string ImportFilePath { get; set; } = string.Empty;
        public bool IsBatchDetail { get; set; }
        public bool IsLastRow { get; set; }
        public bool IsSkipFormulaofExecution { get; set; }
        public CMDataGridView ParentGrid { get; set; }
        public StringCollection ParentGridNames { get; set; }
        public string PreviousDocumentDetailTableName { get; set; } = string.Empty;
        public DataTable SelectedBatchInViewMode { get; set; }
        public Hashtable SelectedBatchTableList { get; set; }
        public bool SetActiveGridNo { get; set; }
        public bool ShowContextMenuStrip { get; set; }
        public TypeofStock StockType { get; set; }
        public CMDataGridView SubParentGrid { get; set; }
        public string UniqueIdColumnName { get; set; } = string.Empty;
        public string ValidateColumnName { get; set; } = string.Empty;
        public ValidateColumnType ValidateColumnTypeValue { get; set; }
        public bool ValidatePendingQuantity { get; set; }
        public bool ValidateUnitOrAlternateUnitQuantity { get; set; }
        #endregion

        /// <summary>
        /// The cell of a column by name, case aside as in .NET (Mono's lookup minds the case; the screens spell names both ways).
        /// </summary>
        public new DataGridViewCell this[string columnName, int rowIndex]
        {
            // First throws InvalidOperationException when no column has the name, so callers check
            // Columns.Contains wherever a column may be absent. Each access scans the columns in
            // order.
            get { return base[Columns.Cast<DataGridViewColumn>().First(o => string.Equals(o.Name, columnName, StringComparison.OrdinalIgnoreCase)).Index, rowIndex]; }
            set { base[Columns.Cast<DataGridViewColumn>().First(o => string.Equals(o.Name, columnName, StringComparison.OrdinalIgnoreCase)).Index, rowIndex] = value; }
        }

        #region Methods
        /// <summary>
        /// Builds the table's typed columns and the grid's columns from the grid-columns rows of (formId, gridName),
        /// binds the grid to the table and numbers serialColumn; keeps the pending-row criteria, grid number and schema given.
        /// </summary>
        public void GenerateColumns(ref DataTable table, int formId, GlobalRepository.GridNames gridName, string serialColumn,
            bool isReadOnly = false, string criteria = "", int gridNo = 0, object gridSchema = null)
        {
            // The table is passed by ref so that a table made here reaches the caller;
            // CMStockDetails keeps it in its own field this way.
            if (table == null)
                table = new DataTable(gridName.ToString());
            GridType = gridName;
            Criteria = criteria;
            GridNo = (byte)gridNo;
            GridSchemaDetails = gridSchema as DataTable;
            // Grid columns come only from the grid-columns rows. The grid is unbound before its
            // columns are cleared and rebuilt, and it is bound again at the end.
            AutoGenerateColumns = false;
            DataSource = null;
            Columns.Clear();
            foreach (DataRow lvdrColumn in BLLGridColumns.Get(formId, gridName.ToString()).Rows)
            {
                string lvName = lvdrColumn["ColumnName"].ToString();
                // A column the table already has keeps its own type, expression and default. Only
                // the missing columns are built from the row.
                if (!table.Columns.Contains(lvName))
                    AddTableColumn(table, lvdrColumn);
                DataGridViewColumn lvColumn = CreateColumn(lvdrColumn);
                // DataPropertyName is the same as Name, so each grid column binds to the table
                // column of the same name.
                lvColumn.Name = lvColumn.DataPropertyName = lvName;
                // A HeaderText that is DBNull falls back to the column name.
                lvColumn.HeaderText = lvdrColumn["HeaderText"] as string ?? lvName;
                // A Width that is DBNull, 0 or negative keeps the grid's default width.
                if (lvdrColumn["Width"] != DBNull.Value && Convert.ToInt32(lvdrColumn["Width"]) > 0)
                    lvColumn.Width = Convert.ToInt32(lvdrColumn["Width"]);
                // A DBNull Visible shows the column. A DBNull ReadOnly leaves the column editable
                // unless isReadOnly is set.
                lvColumn.Visible = lvdrColumn["Visible"] == DBNull.Value || Convert.ToBoolean(lvdrColumn["Visible"]);
                lvColumn.ReadOnly = isReadOnly || (lvdrColumn["ReadOnly"] != DBNull.Value && Convert.ToBoolean(lvdrColumn["ReadOnly"]));
                Columns.Add(lvColumn);
            }
            // The serial column is added to the table as int when it is missing. It has no grid
            // column unless the grid-columns rows give one.
            if (!string.IsNullOrEmpty(serialColumn) && !table.Columns.Contains(serialColumn))
                table.Columns.Add(serialColumn, typeof(int));
            pvSerialColumn = serialColumn;
            // The previous table's events are unhooked first. Otherwise its changes would still
            // set pvInternal and renumber this grid.
            if (pvdtSource != null)
                SubscribeSource(false);
            pvdtSource = table;
            SubscribeSource(true);
            // A new binding starts with no deleted ids.
            DeletedUniqueIds = string.Empty;
            // pvInternal stays true while binding. This stops SetCurrentCellAddressCore from
            // validating a row or adding a table row as the grid places its first current cell.
            pvInternal = true;
            DataSource = table;
            pvInternal = false;
        }

        /// <summary>
        /// Shows a message on the grid: on the current cell and in the grid's help line.
        /// </summary>
        public void SetError(string message)
        {
            if (CurrentCell != null)
                CurrentCell.ErrorText = message;
            // The grid is looked for two levels down inside a CMDataGridViewDescriptive. In any
            // other container only the cell gets the message.
            CMDataGridViewDescriptive lvDescriptive = Parent == null ? null : Parent.Parent as CMDataGridViewDescriptive;
            if (lvDescriptive != null)
                lvDescriptive.HelpText = message;
        }

        /// <summary>
        /// Keeps the discount rate and the discount amount of a row agreeing, from the one in the given column:
        /// the base is quantity x rate per rate quantity where the grid has them, else the amount column.
        /// </summary>
        public void CalculateDiscountAmount(int columnIndex, int rowIndex)
        {
            // Worked example: quantity 10, rate 50 and rate quantity 1 give a base of 500. A rate
            // of 5 gives an amount of 25.00, and an amount of 25 gives a rate of 5.0000. On a zero
            // base the rate is left as it is rather than divided by zero.
            decimal lvBase = Columns.Contains("Quantity") && Columns.Contains("Rate") ? RowAmount(rowIndex, 0) : ToDecimal(this[AmountColumnName, rowIndex].Value);
            if (Columns[columnIndex].Name == DiscountRateColumnName)
                this[DiscountAmountColumnName, rowIndex].Value = Math.Round(lvBase * ToDecimal(this[DiscountRateColumnName, rowIndex].Value) / 100, 2, MidpointRounding.AwayFromZero);
            else if (Columns[columnIndex].Name == DiscountAmountColumnName && lvBase != 0)
                this[DiscountRateColumnName, rowIndex].Value = Math.Round(ToDecimal(this[DiscountAmountColumnName, rowIndex].Value) * 100 / lvBase, 4, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// The amount of a line: quantity x rate per rate quantity, less the discount.
        /// </summary>
        public decimal CalculateItemAmount(decimal quantity, decimal rate, decimal ratePerQuantity, decimal discountAmount, GlobalRepository.FormMode mode)
        {
            // A rate quantity of 0 counts as 1. Worked example: 3 x 125 / 10 - 5 = 32.50. Rounding
            // goes to 2 places, away from zero, so 0.125 becomes 0.13.
            return Math.Round(quantity * rate / (ratePerQuantity == 0 ? 1 : ratePerQuantity) - discountAmount, 2, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// The amount of a row of the grid: its quantity x rate per rate quantity, less the discount.
        /// </summary>
        decimal RowAmount(int rowIndex, decimal discountAmount)
        {
            // A grid without a RatePerQuantity column prices per single unit.
            return CalculateItemAmount(ToDecimal(this["Quantity", rowIndex].Value), ToDecimal(this["Rate", rowIndex].Value),
                Columns.Contains("RatePerQuantity") ? ToDecimal(this["RatePerQuantity", rowIndex].Value) : 1, discountAmount, GlobalRepository.FormMode.Add);
        }

        /// <summary>
        /// Raises RowValidating for the current row; false when it is refused.
        /// </summary>
        bool ValidateCurrentRow()
        {
            // This needs a current cell; both callers check CurrentCell first.
            DataGridViewCellCancelEventArgs lvArgs = new DataGridViewCellCancelEventArgs(CurrentCell.ColumnIndex, CurrentCell.RowIndex);
            OnRowValidating(lvArgs);
            return !lvArgs.Cancel;
        }

        /// <summary>
        /// Opens the search of a lookup column and writes the pick into the row: the id into the source's id column,
        /// the name into the lookup column, and the other columns of the pick that the table holds.
        /// </summary>
        public void ShowSearch(int columnIndex, int rowIndex)
        {
            CMDataGridViewCMTextBoxColumn lvColumn = Columns[columnIndex] as CMDataGridViewCMTextBoxColumn;
            // The method does nothing for a non-lookup column, a lookup with no search source, or
            // an unbound grid.
            if (lvColumn == null || lvColumn.Search.Source == PresentationRepository.SearchFor.None || pvdtSource == null)
                return;
            string lvSource = lvColumn.Search.Source.ToString();
            // Null means nothing was picked. Only the first picked row is used.
            DataTable lvdtPicked = winfSearch.Show(FindForm(), lvSource, lvColumn.Search.Condition, false);
            if (lvdtPicked == null)
                return;
            DataRow lvdrPicked = lvdtPicked.Rows[0];
            // For the grid's new row, or a negative index, the values go into a fresh table row.
            // That row is added only after it is filled.
            DataRowView lvdrv = rowIndex >= 0 && rowIndex != NewRowIndex ? Rows[rowIndex].DataBoundItem as DataRowView : null;
            DataRow lvdrTarget = lvdrv == null ? NewTableRow() : lvdrv.Row;
            foreach (DataColumn lvdcPicked in lvdtPicked.Columns)
            {
                string lvTargetName = lvdcPicked.ColumnName == "UniqueMasterId" ? BLLSearch.IdColumn(lvSource) : lvdcPicked.ColumnName;
                // Expression columns are skipped because their values cannot be assigned.
                if (pvdtSource.Columns.Contains(lvTargetName) && pvdtSource.Columns[lvTargetName].Expression.Length == 0)
                    lvdrTarget[lvTargetName] = lvdrPicked[lvdcPicked];
            }
            // The name is written last, so it wins over a same-named column copied above.
            lvdrTarget[lvColumn.DataPropertyName] = lvdrPicked[BLLSearch.NameColumn(lvSource)];
            if (lvdrv == null)
                pvdtSource.Rows.Add(lvdrTarget);
            // The added row is taken as the last data row, ahead of the grid's new row. For
            // example, 4 rows plus the new row give Rows.Count 5, so the index is 3.
            int lvRowIndex = lvdrv == null ? Rows.Count - (AllowUserToAddRows ? 2 : 1) : rowIndex;
            // CellEndEdit is raised so that the discount and amount and the screens' handlers run
            // for the pick, as they would after typing.
            OnCellEndEdit(new DataGridViewCellEventArgs(columnIndex, lvRowIndex));
        }

        /// <summary>
        /// Writes the serial numbers 1, 2, ... in the order of the table's view (as the grid shows its rows).
        /// </summary>
        void NumberRows()
        {
            // Writing a serial can raise ListChanged again, for example a move when the view sorts
            // on it. The flag keeps that from starting a second numbering inside the loop.
            if (pvNumbering || string.IsNullOrEmpty(pvSerialColumn) || !pvdtSource.Columns.Contains(pvSerialColumn))
                return;
            pvNumbering = true;
            try
            {
                // The view's order and filter apply, so only the rows in view are numbered. A grid
                // filtered per item numbers each item's rows from 1. The view's pending new row is
                // not numbered until it is committed.
                DataRow[] lvdrRows = pvdtSource.DefaultView.Cast<DataRowView>().Where(v => !v.IsNew).Select(v => v.Row).ToArray();
                for (int i = 0; i < lvdrRows.Length; i++)
                    if (Convert.ToString(lvdrRows[i][pvSerialColumn]) != (i + 1).ToString(CultureInfo.InvariantCulture))
                        lvdrRows[i][pvSerialColumn] = i + 1;
            }
            finally
            {
                pvNumbering = false;
            }
        }

        /// <summary>
        /// Deletes the selected rows as the Delete key does, raising UserDeletingRow (which may cancel) and UserDeletedRow.
        /// </summary>
        public void DeleteSelectedRows()
        {
            // The rows are copied to an array, highest index first. Removing one row then never
            // shifts the index of a row still to be deleted. The grid's new row is never deleted.
            foreach (DataGridViewRow lvRow in SelectedRows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).OrderByDescending(r => r.Index).ToArray())
            {
                DataGridViewRowCancelEventArgs lvArgs = new DataGridViewRowCancelEventArgs(lvRow);
                OnUserDeletingRow(lvArgs);
                if (lvArgs.Cancel)
                    continue;
                DataRowView lvdrv = lvRow.DataBoundItem as DataRowView;
                // A saved row stays in the table marked Deleted. A row added since loading leaves
                // the table.
                if (lvdrv != null)
                    lvdrv.Delete();
                else
                    Rows.Remove(lvRow);
                OnUserDeletedRow(new DataGridViewRowEventArgs(lvRow));
            }
        }

        /// <summary>
        /// Adds an empty row to the grid's table (a new row is made in the table, never left pending in the grid).
        /// </summary>
        bool AddTableRow()
        {
            // Returns false when the grid is unbound or read-only. Callers only move into the row
            // or edit it when a row was added.
            if (pvdtSource == null || ReadOnly)
                return false;
            pvdtSource.Rows.Add(NewTableRow());
            return true;
        }

        /// <summary>
        /// A new row of the table holding the values that the view's filter sets ("Column = value" terms joined by AND), so that
        /// the row stays in view: .NET's grid shows its new row whatever the filter until the screen has filled it.
        /// </summary>
        DataRow NewTableRow()
        {
            DataRow lvdrNew = pvdtSource.NewRow();
            // Worked example: the filter "ReferenceUniqueId = 7" gives the new row
            // ReferenceUniqueId 7. A term is used only when it splits on '=' into exactly two
            // parts and its left part is a column. Terms with other operators, and OR filters, set
            // nothing. Only an upper-case " AND " separates terms.
            foreach (string[] lvTerm in pvdtSource.DefaultView.RowFilter.Split(new[] { " AND " }, StringSplitOptions.RemoveEmptyEntries).Select(o => o.Split('=')))
                if (lvTerm.Length == 2 && pvdtSource.Columns.Contains(lvTerm[0].Trim()))
                    lvdrNew[lvTerm[0].Trim()] = lvTerm[1].Trim().Trim('\'');
            return lvdrNew;
        }

        /// <summary>
        /// Deleting shares the change handlers, so pvInternal is true from each change or deletion
        /// until it is done. The view's ListChanged renumbers the rows.
        /// </summary>
        void SubscribeSource(bool subscribe)
        {
            if (subscribe)
            {
                pvdtSource.TableClearing += Source_TableClearing;
                pvdtSource.TableCleared += Source_TableCleared;
                pvdtSource.RowChanging += Source_RowChanging;
                pvdtSource.RowChanged += Source_RowChanged;
                pvdtSource.RowDeleting += Source_RowChanging;
                pvdtSource.RowDeleted += Source_RowChanged;
                pvdtSource.DefaultView.ListChanged += Source_ListChanged;
            }
            else
            {
                pvdtSource.TableClearing -= Source_TableClearing;
                pvdtSource.TableCleared -= Source_TableCleared;
                pvdtSource.RowChanging -= Source_RowChanging;
                pvdtSource.RowChanged -= Source_RowChanged;
                pvdtSource.RowDeleting -= Source_RowChanging;
                pvdtSource.RowDeleted -= Source_RowChanged;
                pvdtSource.DefaultView.ListChanged -= Source_ListChanged;
            }
        }

        static void AddTableColumn(DataTable table, DataRow columnRow)
        {
            // A DataType that is DBNull, or that Type.GetType cannot resolve, gives a string
            // column. A type outside the core library needs its assembly-qualified name.
            Type lvType = Type.GetType(columnRow["DataType"] as string ?? "System.String") ?? typeof(string);
            DataColumn lvdcColumn = new DataColumn(columnRow["ColumnName"].ToString(), lvType);
            string lvExpression = columnRow["Expression"] as string;
            string lvDefault = columnRow["DefaultValue"] as string;
            // An expression takes precedence over a default. Defaults are parsed in the invariant
            // culture, so "12.5" is read with a dot.
            if (!string.IsNullOrEmpty(lvExpression))
                lvdcColumn.Expression = lvExpression;
            else if (!string.IsNullOrEmpty(lvDefault))
                lvdcColumn.DefaultValue = Convert.ChangeType(lvDefault, lvType, CultureInfo.InvariantCulture);
            else if (lvType == typeof(bool))
                lvdcColumn.DefaultValue = false;
            else if (lvType.IsPrimitive || lvType == typeof(decimal))
                lvdcColumn.DefaultValue = Convert.ChangeType(0, lvType);
            table.Columns.Add(lvdcColumn);
        }

        static DataGridViewColumn CreateColumn(DataRow columnRow)
        {
            // A DBNull or unknown ColumnType gives a plain text column.
            switch (columnRow["ColumnType"] as string)
            {
                case "Check":
                    return new DataGridViewCheckBoxColumn();
                case "Combo":
                    return new CMDataGridViewCMComboBoxColumn();
                case "Search":
                    CMDataGridViewCMTextBoxColumn lvSearchColumn = new CMDataGridViewCMTextBoxColumn();
                    // Enum.Parse throws when SearchFor is not a name of the enum, including
                    // DBNull's empty text.
                    lvSearchColumn.Search.Source = (PresentationRepository.SearchFor)Enum.Parse(typeof(PresentationRepository.SearchFor), columnRow["SearchFor"].ToString());
                    return lvSearchColumn;
                case "Date":
                    DataGridViewTextBoxColumn lvDateColumn = new DataGridViewTextBoxColumn { CellTemplate = new CMDataGridViewTextBoxCell() };
                    // Dates show day first, with a 24-hour time.
                    lvDateColumn.DefaultCellStyle.Format = "dd/MM/yyyy HH:mm";
                    return lvDateColumn;
                default:
                    return new DataGridViewTextBoxColumn();
            }
        }

        static decimal ToDecimal(object value)
        {
            // Null, DBNull and empty text read as 0. Other text that is not a number makes Convert
            // throw. Strings are parsed in the current culture.
            return value == null || value == DBNull.Value || value.ToString().Length == 0 ? 0 : Convert.ToDecimal(value);
        }
        #endregion

        #region Events
        // Mono's grid starts a pending row in the data source as soon as its current cell enters the new row, and that
        // pending row upsets every later change of the table by code (Load, Clear, Rows.Add); rows are added to the
        // table instead when the user goes into the new row (SetCurrentCellAddressCore) or edits it (OnCellBeginEdit).
        protected override void OnUserAddedRow(DataGridViewRowEventArgs e)
        {
        }

        /// <summary>
        /// Moves the grid makes itself while pvInternal is set skip both the validation and the row
        /// adding below.
        /// </summary>
        protected override bool SetCurrentCellAddressCore(int columnIndex, int rowIndex, bool setAnchorCellAddress, bool validateCurrentCell, bool throughMouseClick)
        {
            // Mono's grid raises no RowValidating: the row that the user leaves is validated here, as .NET does.
            if (!pvInternal && rowIndex >= 0 && CurrentCell != null && CurrentCell.RowIndex != rowIndex && CurrentCell.RowIndex < Rows.Count && !ValidateCurrentRow())
                return false;
            // A table row is added on entering the new row by mouse, or by keyboard once the grid
            // has rows. With no rows, a keyboard arrival at row 0, such as the first focus, adds
            // nothing.
            if (rowIndex >= 0 && rowIndex == NewRowIndex && !pvInternal && (throughMouseClick || rowIndex > 0))
                AddTableRow();
            return base.SetCurrentCellAddressCore(columnIndex, rowIndex, setAnchorCellAddress, validateCurrentCell, throughMouseClick);
        }

        /// <summary>
        /// Works out a discount cell that the user has edited before the screen's handler runs: the other of the discount rate and
        /// amount, then the row's amount (quantity x rate per rate quantity, less the discount).
        /// </summary>
        protected override void OnCellEndEdit(DataGridViewCellEventArgs e)
        {
            // Header cells have negative indexes, which give an empty name and skip the
            // calculation. An empty discount column name therefore never matches.
            string lvName = e.ColumnIndex >= 0 && e.RowIndex >= 0 ? Columns[e.ColumnIndex].Name : string.Empty;
            if (lvName.Length > 0 && (lvName == DiscountRateColumnName || lvName == DiscountAmountColumnName) && Columns.Contains("Quantity") && Columns.Contains("Rate"))
            {
                CalculateDiscountAmount(e.ColumnIndex, e.RowIndex);
                // Worked example: 10 x 50 less a discount of 25 is 475.00. This runs before base,
                // so the screens' handlers see the new values.
                this[AmountColumnName, e.RowIndex].Value = RowAmount(e.RowIndex, ToDecimal(this[DiscountAmountColumnName, e.RowIndex].Value));
            }
            base.OnCellEndEdit(e);
        }

        /// <summary>
        /// Hands the handlers the cell's edited text as the formatted value, as .NET's grid does; Mono's hands them the value
        /// parsed from it (DBNull for an emptied date), which the screens' checks of the text then take for a date.
        /// </summary>
        protected override void OnCellValidating(DataGridViewCellValidatingEventArgs e)
        {
            if (CurrentCell != null)
                typeof(DataGridViewCellValidatingEventArgs).GetField("formattedValue", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(e, CurrentCell.EditedFormattedValue);
            base.OnCellValidating(e);
        }

        protected override void OnCellBeginEdit(DataGridViewCellCancelEventArgs e)
        {
            // The edit in the grid's own new row is cancelled and a table row is added instead.
            // The same index then holds that row, and the grid's new row moves one down.
            if (e.RowIndex == NewRowIndex)
            {
                e.Cancel = true;
                if (AddTableRow())
                {
                    CurrentCell = this[e.ColumnIndex, e.RowIndex];
                    // BeginInvoke starts the edit again only after this begin-edit has returned.
                    BeginInvoke(new Action(() => BeginEdit(true)));
                }
                return;
            }
            // Starting an edit clears the message SetError left on the cell.
            Rows[e.RowIndex].Cells[e.ColumnIndex].ErrorText = string.Empty;
            base.OnCellBeginEdit(e);
            // Lookup cells are never typed into. When no handler has cancelled, the search opens
            // after this call returns.
            if (!e.Cancel && Columns[e.ColumnIndex] is CMDataGridViewCMTextBoxColumn)
            {
                e.Cancel = true;
                BeginInvoke(new Action(() => ShowSearch(e.ColumnIndex, e.RowIndex)));
            }
        }

        /// <summary>
        /// Ends the cell in edit, validates the current row and commits its edit when the focus leaves the grid, as .NET's grid
        /// does (Mono's does none of it); a refusal keeps the focus in the grid.
        /// </summary>
        protected override void OnValidating(System.ComponentModel.CancelEventArgs e)
        {
            if (CurrentCell != null)
            {
                // A value the cell refuses, or a refused row, cancels the leave. EndCurrentEdit
                // then commits the row edit to the DataRow, so readers of the table see it.
                if (!EndEdit(DataGridViewDataErrorContexts.LeaveControl) || !ValidateCurrentRow())
                {
                    e.Cancel = true;
                    return;
                }
                if (DataSource != null)
                    BindingContext[DataSource, DataMember].EndCurrentEdit();
            }
            base.OnValidating(e);
        }

        protected override void OnUserDeletingRow(DataGridViewRowCancelEventArgs e)
        {
            // Base runs first so that handlers may cancel. Only deletions that go ahead are
            // recorded.
            base.OnUserDeletingRow(e);
            // && binds tighter than ||. The method returns when the delete is cancelled, no id
            // column is set, or the id column is in neither the grid nor the table.
            if (e.Cancel || string.IsNullOrEmpty(UniqueIdColumnName) || !Columns.Contains(UniqueIdColumnName) && (pvdtSource == null || !pvdtSource.Columns.Contains(UniqueIdColumnName)))
                return;
            DataRowView lvdrv = e.Row.DataBoundItem as DataRowView;
            object lvId = lvdrv == null ? null : lvdrv.Row[UniqueIdColumnName];
            // Ids of 0 or less, and DBNull, belong to rows never saved and are not recorded.
            // Worked example: deleting saved rows 12 and 7 gives "12,7,".
            if (lvId != null && lvId != DBNull.Value && Convert.ToDecimal(lvId) > 0)
                DeletedUniqueIds += Convert.ToDecimal(lvId).ToString(CultureInfo.InvariantCulture) + ",";
        }

        // Mono's Delete key removes rows without UserDeletingRow/UserDeletedRow, which the screens handle.
        protected override bool ProcessDataGridViewKey(KeyEventArgs e)
        {
            // Delete while editing goes to the editor. Grids that forbid deleting, or are
            // read-only, keep the base handling.
            if (e.KeyCode != Keys.Delete || IsCurrentCellInEditMode || !AllowUserToDeleteRows || ReadOnly)
                return base.ProcessDataGridViewKey(e);
            DeleteSelectedRows();
            return true;
        }

        protected override void OnDataError(bool displayErrorDialogIfNoHandler, DataGridViewDataErrorEventArgs e)
        {
            // Data errors never throw or show the default dialog; DataError handlers still run.
            e.ThrowException = false;
            base.OnDataError(false, e);
        }

        private void Source_TableClearing(object sender, DataTableClearEventArgs e)
        {
            // A Clear in progress counts as internal, so the grid's reaction neither validates nor
            // adds rows.
            pvInternal = true;
        }

        private void Source_TableCleared(object sender, DataTableClearEventArgs e)
        {
            pvInternal = false;
            // A cleared table starts over with no deleted ids, as a new binding does.
            DeletedUniqueIds = string.Empty;
        }

        private void Source_RowChanging(object sender, DataRowChangeEventArgs e)
        {
            // pvInternal stays true from RowChanging or RowDeleting until the matching RowChanged
            // or RowDeleted.
            pvInternal = true;
        }

        private void Source_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            pvInternal = false;
        }

        private void Source_ListChanged(object sender, System.ComponentModel.ListChangedEventArgs e)
        {
            // A value change in a row keeps the order and count, and the serial writes themselves
            // raise ItemChanged. Adds, deletes, moves and resets renumber the rows.
            if (e.ListChangedType != System.ComponentModel.ListChangedType.ItemChanged)
                NumberRows();
        }
        #endregion
    }
}
