// Stand-in for the DirectX.Capture library. Filters lists the stand-in video devices; Capture
// shows the camera's live picture, a moving test picture, in its PreviewWindow.
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace DirectX.Capture
{
    public class Filter
    {
        public Filter(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }
    }

    public class FilterCollection : CollectionBase
    {
        public Filter this[int index]
        {
            get { return (Filter)InnerList[index]; }
        }

        internal void Add(Filter filter)
        {
            InnerList.Add(filter);
        }
    }

    public class Filters
    {
        public Filters()
        {
            VideoInputDevices = new FilterCollection();
            // The names come from StandIn.Devices.Video, whereas DirectX.Capture lists the video
            // input devices found on the system.
            foreach (string name in StandIn.Devices.Video)
            {
                VideoInputDevices.Add(new Filter(name));
            }
        }

        public FilterCollection VideoInputDevices { get; private set; }
    }

    public class Capture : IDisposable
    {
        private static readonly Color[] Bars = { Color.White, Color.Yellow, Color.Cyan, Color.Lime, Color.Magenta, Color.Red, Color.Blue };
        private readonly Timer _timer = new Timer();
        private readonly DateTime _started = DateTime.Now;
        private Control _previewWindow;

        /// <summary>
        /// Both filters are ignored and no device is opened here; DirectX.Capture builds its
        /// capture from the given video and audio devices.
        /// </summary>
        public Capture(Filter videoDevice, Filter audioDevice)
        {
            _timer.Interval = 66;
            _timer.Tick += (s, e) => { if (_previewWindow != null) _previewWindow.Invalidate(); };
        }

        public Control PreviewWindow
        {
            get { return _previewWindow; }
            set
            {
                if (_previewWindow != null)
                {
                    _previewWindow.Paint -= PaintFrame;
                    _previewWindow.Invalidate();
                }
                _previewWindow = value;
                _timer.Enabled = value != null;
                if (value != null)
                {
                    value.Paint += PaintFrame;
                    value.Invalidate();
                }
            }
        }

        public void Dispose()
        {
            PreviewWindow = null;
            _timer.Dispose();
        }

        private void PaintFrame(object sender, PaintEventArgs e)
        {
            Rectangle area = ((Control)sender).ClientRectangle;
            double seconds = (DateTime.Now - _started).TotalSeconds;
            int barWidth = area.Width / Bars.Length + 1;
            for (int i = 0; i < Bars.Length; i++)
            {
                using (Brush brush = new SolidBrush(Bars[i]))
                {
                    e.Graphics.FillRectangle(brush, i * barWidth, 0, barWidth, area.Height);
                }
            }
            // A square crosses the picture once every four seconds, so the picture is seen to be live.
            int size = Math.Max(8, area.Height / 4);
            int x = (int)((seconds % 4) / 4 * (area.Width + size)) - size;
            e.Graphics.FillRectangle(Brushes.Black, x, (area.Height - size) / 2, size, size);
            e.Graphics.DrawString(DateTime.Now.ToString("HH:mm:ss.f"), SystemFonts.DefaultFont, Brushes.Black, 4, 4);
        }
    }
}
