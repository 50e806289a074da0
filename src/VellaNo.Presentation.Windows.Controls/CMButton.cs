using System.Windows.Forms;

namespace VellaNo.Presentation.Windows.Controls
{
    /// <summary>
    /// A button with the status help and the master it acts on.
    /// </summary>
    public class CMButton : Button, IButtonControl
    {
        public string Condition { get; set; } = string.Empty;
        public object DatasourceForOtherInfo { get; set; }
        public CMStatusStripHelp StatusStripHelp { get; set; }
        public PresentationRepository.SearchFor TableName { get; set; }

        /// <summary>
        /// Clicks the button as the mouse does: the focus comes to the button first, so that the control being left is validated
        /// and a refusal stops the click (.NET's PerformClick validates the active control; Mono's does not).
        /// </summary>
        public new void PerformClick()
        {
            if (!CanSelect)
                return;
            Select();
            IContainerControl lvContainer = GetContainerControl();
            if (lvContainer == null || lvContainer.ActiveControl == this)
                base.PerformClick();
        }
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
