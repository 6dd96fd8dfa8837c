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

        private void CustomMenu_Deactivate(object sender, EventArgs e)
        {
            Close();
        }
    }
}
