using System.Windows.Forms;

namespace System.Windows.Forms
{ 
    /// <summary>
    /// CustomImageButton -- a custom picture box that acts as a button.
    /// 
    /// Implements the IButtonControl interface so that it can take part
    /// in dialog button handling: DialogResult, NotifyDefault(bool) and PerformClick().
    /// </summary>
    public class CustomImageButton : PictureBox, IButtonControl
    {
        /// <summary>
        /// This is read by the owning form when the control acts as its AcceptButton or
        /// CancelButton.
        /// </summary>
        public DialogResult DialogResult { get; set; }
        public void NotifyDefault(bool value)
        {
        }
        /// <summary>
        /// Raising OnClick lets Enter or Escape on the form fire the same Click handlers as a mouse
        /// click.
        /// </summary>
        public void PerformClick()
        {
            OnClick(EventArgs.Empty);
        }
    }
}
