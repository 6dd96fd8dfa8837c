using System;
using System.Drawing;

namespace CopyVideo
{
    /// <summary>
    /// The one-pane lecture recorder: ErFenPingRecorder with the slide alone filling the record
    /// area.
    /// </summary>
    public class YiFenPingRecorder : ErFenPingRecorder
    {
        public YiFenPingRecorder(String pptFilePath) : base(pptFilePath)
        {
        }

        protected override string DefaultSection { get { return "YiFenPingSettings"; } }

        protected override void ErFenPingRecorder_Resize(object sender, EventArgs e)
        {
            base.ErFenPingRecorder_Resize(sender, e);
            outLineListView.Visible = false;
            axFramerControl1.Bounds = new Rectangle(0, 0, RecordPanel.Width, RecordPanel.Height);
        }
    }
}
