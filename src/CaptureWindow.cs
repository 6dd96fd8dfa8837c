using System;
using System.Drawing;
using System.Windows.Forms;
using DirectX.Capture;

namespace CopyVideo
{
    /// <summary>
    /// The top-most frame that ScreenRecorder shows around the area it records. The frame lies
    /// just outside the area, so it is not recorded: this form is its top edge and owns the other
    /// three. It is green while idle and red while capturing. When a camera is chosen, its preview
    /// window stands in the area's bottom right corner and is recorded with the screen.
    /// </summary>
    public class CaptureWindow : Form
    {
        const int BorderWidth = 3;
        static readonly Color IdleColor = Color.LimeGreen;
        static readonly Color CaptureColor = Color.Red;

        private readonly Form[] _edges = { new Form(), new Form(), new Form() };
        private Rectangle _area;
        private bool _isFullScreen;
        private WebCamDisplay _webCamDisplay;
        private Capture _capture;

        public CaptureWindow()
        {
            SetupEdge(this);
            foreach (Form edge in _edges)
            {
                SetupEdge(edge);
            }
            FullScreen();
        }

        public void FullScreen()
        {
            _isFullScreen = true;
            SetArea(Screen.PrimaryScreen.Bounds);
        }

        /// <summary>
        /// An area of the given size in the middle of the primary screen.
        /// </summary>
        public void RegionScreen(int width, int height)
        {
            Rectangle screen = Screen.PrimaryScreen.Bounds;
            _isFullScreen = false;
            SetArea(new Rectangle(screen.X + (screen.Width - width) / 2, screen.Y + (screen.Height - height) / 2, width, height));
        }

        public bool IsFullScreen()
        {
            return _isFullScreen;
        }

        public void StartCapture()
        {
            SetColor(CaptureColor);
        }

        public void StopCapture()
        {
            SetColor(IdleColor);
        }

        /// <summary>
        /// The area to record, in screen pixels.
        /// </summary>
        public Rectangle GetRect()
        {
            return _area;
        }

        /// <summary>
        /// Opens the camera's preview in a WebCamDisplay in the area's bottom right corner.
        /// </summary>
        public void SetCurentFilters(Filter videoDevice, Filter audioDevice)
        {
            _webCamDisplay = new WebCamDisplay();
            _webCamDisplay.Location = new Point(_area.Right - _webCamDisplay.Width - 10, _area.Bottom - _webCamDisplay.Height - 10);
            _capture = new Capture(videoDevice, audioDevice);
            _capture.PreviewWindow = _webCamDisplay;
            if (Visible)
            {
                _webCamDisplay.Show();
            }
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            foreach (Form edge in _edges)
            {
                edge.Visible = Visible;
            }
            if (_webCamDisplay != null)
            {
                _webCamDisplay.Visible = Visible;
            }
        }

        /// <summary>
        /// ScreenRecorder closes the frame from its own FormClosed, while the recorder is still the
        /// active modal form, and then Mono's Form.Close leaves every other form open. So the frame
        /// is disposed, which closes it and the windows it owns and frees the camera.
        /// </summary>
        public new void Close()
        {
            Dispose();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                foreach (Form edge in _edges)
                {
                    edge.Dispose();
                }
                if (_capture != null)
                {
                    _capture.Dispose();
                    _capture = null;
                }
                if (_webCamDisplay != null)
                {
                    _webCamDisplay.Dispose();
                    _webCamDisplay = null;
                }
            }
            base.Dispose(disposing);
        }

        private void SetArea(Rectangle area)
        {
            _area = area;
            Rectangle frame = Rectangle.Inflate(area, BorderWidth, BorderWidth);
            Bounds = new Rectangle(frame.Left, frame.Top, frame.Width, BorderWidth);
            _edges[0].Bounds = new Rectangle(frame.Left, area.Top, BorderWidth, area.Height);
            _edges[1].Bounds = new Rectangle(area.Right, area.Top, BorderWidth, area.Height);
            _edges[2].Bounds = new Rectangle(frame.Left, area.Bottom, frame.Width, BorderWidth);
        }

        private void SetColor(Color color)
        {
            BackColor = color;
            foreach (Form edge in _edges)
            {
                edge.BackColor = color;
            }
        }

        private static void SetupEdge(Form edge)
        {
            edge.FormBorderStyle = FormBorderStyle.None;
            edge.ShowInTaskbar = false;
            edge.StartPosition = FormStartPosition.Manual;
            edge.TopMost = true;
            edge.BackColor = IdleColor;
            edge.MinimumSize = new Size(1, 1);
        }
    }
}
