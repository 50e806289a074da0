/*
 * Turns a text box into a lookup. F3 or a double click calls ShowSearch, unless the box is
 * read-only, and ShowSearch opens winfSearch over Search.Source and Search.Condition, then stores
 * the pick in Tag and its names in Text. Emptying the text of a lookup box clears Tag again, so
 * the pick does not outlive the text it showed. SetError shows a message beside the box through an
 * ErrorProvider made on first use, and a later pick clears that message.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using VellaNo.Business.Logic;

namespace VellaNo.Presentation.Windows.Controls
{
    /// <summary>
    /// A text box that is also a lookup: F3 or a double click opens the search over Search.Source; the pick
    /// goes to Tag (the master's entity where it has one, else its id; with IsMultiSelect a DataTable of the
    /// picked rows with UniqueMasterId) and its name to Text.
    /// </summary>
    public class CMTextBox : TextBox
    {
        #region Declarations
        /// <summary>
        /// Stays null until the first SetError call, so ShowSearch only clears a message that was
        /// actually set.
        /// </summary>
        ErrorProvider oErrorProvider;
        #endregion

        #region Properties
        public CMSearch Search { get; set; } = new CMSearch();
        public CMStatusStripHelp StatusStripHelp { get; set; }
        public CMAutoGenerateCode AutoGenerateCode { get; set; }
        public ValidationOptions TypeOfEntry { get; set; }
        public bool AllowAllWorkOrderProcess { get; set; }
        public bool AllowBlankInNumeric { get; set; }
        public bool AllowEmptyField { get; set; }
        public bool ApplyRestriction { get; set; }
        public string CodePrefix { get; set; } = string.Empty;
        public bool ConsiderReProcess { get; set; }
        public bool ControlSettings { get; set; }
        public decimal ControlWiseSettingId { get; set; }
        public bool IsFirstProcess { get; set; }
        public bool IsProcessIssueWorkOrderGrid { get; set; }
        public decimal ItemMasterIdForSearchBatchNo { get; set; }
        public decimal MRSAgainstWorkOrderId { get; set; }
        public decimal OtherBranchGodownMasterId { get; set; }
        public string PropertyName { get; set; } = string.Empty;
        public bool ReCalculateBasedOnDefaultValue { get; set; }
        public string SearchCriteria { get; set; } = string.Empty;
        public bool SearchForBatchNo { get; set; }
        public bool SearchProcessAsPerWorkOrder { get; set; }
        public bool ShowToolTip { get; set; }
        public string SqlQuery { get; set; } = string.Empty;
        public string ToolTipText { get; set; } = string.Empty;
        public string TransactionPropertyName { get; set; } = string.Empty;
        public bool UserWiseDisabled { get; set; }
        public bool ValueChangedOfControl { get; set; }
        public decimal WeighbridgeSetupId { get; set; }
        public decimal WorkOrderDetailsId { get; set; }
        public decimal WorkOrderId { get; set; }
        public decimal WorkOrderRaisedDetailsId { get; set; }
        #endregion

        #region Methods
        /// <summary>
        /// Shows the message beside the box and puts the focus in it.
        /// </summary>
        public void SetError(string message)
        {
            // NeverBlink keeps the error icon steady beside the box.
            if (oErrorProvider == null)
                oErrorProvider = new ErrorProvider { BlinkStyle = ErrorBlinkStyle.NeverBlink };
            oErrorProvider.SetError(this, message);
            // The focus moves into the box so the user can correct the entry at once.
            Focus();
        }

        /// <summary>
        /// Opens the search dialog over Search.Source and takes the pick.
        /// </summary>
        public void ShowSearch()
        {
            // With no search configured, F3 and a double click do nothing.
            if (Search == null || Search.Source == PresentationRepository.SearchFor.None)
                return;
            string lvSource = Search.Source.ToString();
            // Show returns null on cancel or when no row was picked; Tag and Text then keep their
            // old values.
            DataTable lvdtPicked = winfSearch.Show(FindForm(), lvSource, Search.Condition, Search.IsMultiSelect);
            if (lvdtPicked == null)
                return;
            // BLLSearch.NameColumn names the column of the picked rows whose values become the
            // Text.
            string lvNameColumn = BLLSearch.NameColumn(lvSource);
            if (Search.IsMultiSelect)
                Tag = lvdtPicked;
            else
            {
                // For a single pick only the first row's UniqueMasterId is read; if GetObject
                // gives null for it, Tag holds the decimal id itself, e.g. 42m.
                decimal lvId = Convert.ToDecimal(lvdtPicked.Rows[0]["UniqueMasterId"]);
                Tag = BLLSearch.GetObject(lvSource, lvId) ?? lvId;
            }
            // All picked names are joined with a comma and a space, e.g. two accounts A and B give
            // "A, B". Setting Text fires OnTextChanged, which leaves Tag alone as long as the
            // joined text is not empty.
            Text = string.Join(", ", lvdtPicked.AsEnumerable().Select(r => r[lvNameColumn].ToString()));
            if (oErrorProvider != null)
                oErrorProvider.SetError(this, string.Empty);
        }
        #endregion

        #region Events
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            // base runs first, so KeyDown handlers attached to the box still see the key.
            if (e.KeyCode == Keys.F3 && !ReadOnly)
                ShowSearch();
        }

        protected override void OnDoubleClick(EventArgs e)
        {
            base.OnDoubleClick(e);
            if (!ReadOnly)
                ShowSearch();
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            // A box with no search source keeps whatever Tag it was given, even when emptied.
            if (Text.Length == 0 && Search != null && Search.Source != PresentationRepository.SearchFor.None)
                Tag = null;
        }
        #endregion
    }
}
