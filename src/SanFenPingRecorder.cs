using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using AMS.Profile;
using DirectX.Capture;

namespace CopyVideo
{
    /// <summary>
    /// The three-pane lecture recorder: ErFenPingRecorder's outline, slide, pens and recording, and
    /// above the outline the live camera chosen in SanFenPingSetting, inside the recorded area and
    /// outside the whiteboard.
    /// </summary>
    public class SanFenPingRecorder : ErFenPingRecorder
    {
        private readonly DirectShowHostPanel _cameraPanel = new DirectShowHostPanel();
        private Capture _capture;

        public SanFenPingRecorder(String pptFilePath) : base(pptFilePath)
        {
            _cameraPanel.BackColor = Color.Black;
            // A double-click on the camera changes nothing.
            _cameraPanel.DirectWindowDbClick = delegate { };
            RecordPanel.Controls.Add(_cameraPanel);
        }

        protected override string DefaultSection { get { return "SanFenPingSettings"; } }

        /// <summary>
        /// The camera takes the top of the outline's column, at 4:3.
        /// </summary>
        protected override void ErFenPingRecorder_Resize(object sender, EventArgs e)
        {
            base.ErFenPingRecorder_Resize(sender, e);
            _cameraPanel.Bounds = new Rectangle(0, 0, outLineListView.Width, outLineListView.Width * 3 / 4);
            outLineListView.Top = _cameraPanel.Bottom + 4;
            outLineListView.Height = RecordPanel.Height - outLineListView.Top;
        }

        protected override void OnLoad(EventArgs e)
        {
            Xml settings = new Xml(Path.GetDirectoryName(Application.ExecutablePath) + "\\RecordSettings");
            int index;
            if (int.TryParse(settings.GetValue(DefaultSection, "WebCamDeviceIndex", String.Empty), out index))
            {
                _capture = new Capture(new Filters().VideoInputDevices[index], null);
                _capture.PreviewWindow = _cameraPanel;
            }
            else
            {
                MessageForm.Show("摄像头设置错误！");
            }
            base.OnLoad(e);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            if (_capture != null)
            {
                _capture.PreviewWindow = null;
                _capture.Dispose();
                _capture = null;
            }
        }
    }
}
