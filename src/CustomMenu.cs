using System;
using System.Windows.Forms;
using CopyVideo.Properties;

namespace CopyVideo
{
    /// <summary>
    /// The help button's popup. It closes as soon as it loses focus.
    /// </summary>
    public class CustomMenu : Form
    {
        public CustomMenu()
        {
            this.BackgroundImage = Resources.top_btn02;
            this.FormBorderStyle = FormBorderStyle.None;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.TopMost = true;
            this.Deactivate += new EventHandler(this.CustomMenu_Deactivate);
        }

        /// <summary>
        /// A settings dialog opens the popup while it runs modally, and once the dialog is active
        /// again Mono's Form.Close leaves every other form open. So the popup is disposed, which
        /// closes it, as CaptureWindow.Close does.
        /// </summary>
        private void CustomMenu_Deactivate(object sender, EventArgs e)
        {
            Dispose();
        }
    }
}
