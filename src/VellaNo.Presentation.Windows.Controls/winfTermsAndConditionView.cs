using System.Data;
using System.Drawing;
using System.Windows.Forms;
using VellaNo.Business.Logic;

namespace VellaNo.Presentation.Windows.Controls
{
    /// <summary>
    /// Shows the terms stored on a document; OK hands them back (as RTF) to be taken into the screen's terms.
    /// </summary>
    public class winfTermsAndConditionView : Form
    {
        #region Declarations
        RichTextBox rchtxtTerms1 = new RichTextBox(), rchtxtTerms2 = new RichTextBox();
        #endregion

        #region Constructor
        /// <summary>
        /// Intializes a new instance of <see cref="winfTermsAndConditionView"/>.
        /// </summary>
        /// <param name="tableName">The document table (its id column is tableName + "Id").</param>
        /// <param name="id">The document's id.</param>
        public winfTermsAndConditionView(string tableName, decimal id)
        {
            Text = "Terms And Conditions";
            Size = new Size(600, 420);
            MinimizeBox = MaximizeBox = ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            DataRow lvdrTerms = BLLTransactionTemplate.GetDocumentTerms(tableName, id);
            TableLayoutPanel lvtlpanTerms = new TableLayoutPanel { Dock = DockStyle.Fill, RowCount = 3, ColumnCount = 2 };
            lvtlpanTerms.RowStyles.Add(new RowStyle(SizeType.Percent, 50));
            lvtlpanTerms.RowStyles.Add(new RowStyle(SizeType.Percent, 50));
            lvtlpanTerms.RowStyles.Add(new RowStyle(SizeType.Absolute, 34));
            foreach (RichTextBox lvTerms in new[] { rchtxtTerms1, rchtxtTerms2 })
            {
                lvTerms.Dock = DockStyle.Fill;
                lvTerms.ReadOnly = true;
                lvtlpanTerms.Controls.Add(lvTerms);
                lvtlpanTerms.SetColumnSpan(lvTerms, 2);
            }
            if (lvdrTerms != null)
            {
                tmpltTransaction.SetTerms(rchtxtTerms1, lvdrTerms["Terms1"] as string);
                tmpltTransaction.SetTerms(rchtxtTerms2, lvdrTerms["Terms2"] as string);
            }
            Button lvbtnOk = new Button { Text = "&OK", DialogResult = DialogResult.OK, Anchor = AnchorStyles.Right };
            Button lvbtnCancel = new Button { Text = "&Cancel", DialogResult = DialogResult.Cancel };
            lvtlpanTerms.Controls.Add(lvbtnOk);
            lvtlpanTerms.Controls.Add(lvbtnCancel);
            Controls.Add(lvtlpanTerms);
            AcceptButton = lvbtnOk;
            CancelButton = lvbtnCancel;
        }
        #endregion

        #region Properties
        /// <summary>
        /// The first terms (RTF).
        /// </summary>
        public string TermsAndCondition1 { get { return rchtxtTerms1.Rtf; } }

        /// <summary>
        /// The second terms (RTF).
        /// </summary>
        public string TermsAndCondition2 { get { return rchtxtTerms2.Rtf; } }
        #endregion
    }
}
