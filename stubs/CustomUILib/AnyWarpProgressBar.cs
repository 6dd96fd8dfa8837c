// Replacement for the CustomUILib control library: a flat level bar, used as the microphone meter
// (Mono's Windows Forms underneath).
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CustomUILib
{
    public class AnyWarpProgressBar : Control
    {
        private int _value;
        private Color _progressBarColor = SystemColors.Highlight;

        public AnyWarpProgressBar()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
        }

        /// <summary>
        /// The level from 0 to 100; other values are clamped. It may be set from any thread.
        /// </summary>
        public int Value
        {
            get { return _value; }
            set
            {
                if (IsHandleCreated && InvokeRequired)
                {
                    BeginInvoke(new Action(() => Value = value));
                    return;
                }
                int clamped = Math.Max(0, Math.Min(100, value));
                if (clamped != _value)
                {
                    _value = clamped;
                    Invalidate();
                }
            }
        }

        public Color ProgressBarColor
        {
            get { return _progressBarColor; }
            set
            {
                _progressBarColor = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Kept for the designer; the bar always shows the value.
        /// </summary>
        public ProgressBarStyle Style { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int width = Width * _value / 100;
            if (width > 0)
            {
                using (SolidBrush brush = new SolidBrush(_progressBarColor))
                {
                    e.Graphics.FillRectangle(brush, 0, 0, width, Height);
                }
            }
        }
    }
}
