using System.Windows.Forms;

namespace VellaNo.Presentation.Windows.Controls
{
    /// <summary>
    /// A button with the status help and the master it acts on.
    /// </summary>
    public class CMButton : Button
    {
        public string Condition { get; set; } = string.Empty;
        public object DatasourceForOtherInfo { get; set; }
        public CMStatusStripHelp StatusStripHelp { get; set; }
        public PresentationRepository.SearchFor TableName { get; set; }
    }

    /// <summary>
    /// A radio button that may move the focus on with the Enter key.
    /// </summary>
    public class CMRadioButton : RadioButton
    {
        public bool GotoNextControlWithEnterKey { get; set; }
        public CMStatusStripHelp StatusStripHelp { get; set; }
        public bool UserWiseDisabled { get; set; }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (GotoNextControlWithEnterKey && e.KeyCode == Keys.Enter && Parent != null)
                Parent.SelectNextControl(this, true, true, true, true);
        }
    }

    /// <summary>
    /// The terms text of a document (RichTextBoxControl is the box itself).
    /// </summary>
    public class CMRichTextBox : RichTextBox
    {
        public RichTextBox RichTextBoxControl { get { return this; } }
    }
}
