// Replacement for the CustomUILib control library: image buttons that keep a checked state, and
// the colour and pen-size choosers built on them (Mono's Windows Forms underneath).
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace CustomUILib
{
    /// <summary>
    /// A click flips Checked before the Click event is raised. Setting Checked in code only
    /// changes the look.
    /// </summary>
    public class CheckButton : NoCuesButton
    {
        private bool _checked;
        private Image _plainImage;
        private Image _checkedImage;
        private Image _selectedImage;
        private Color _plainForeColor = Color.Empty;
        private Color _checkedForeColor = Color.Empty;

        public bool Checked
        {
            get { return _checked; }
            set
            {
                if (_checked != value)
                {
                    _checked = value;
                    UpdateLook();
                }
            }
        }

        /// <summary>
        /// Replaces the background image while checked.
        /// </summary>
        public Image CheckedImage
        {
            get { return _checkedImage; }
            set
            {
                _checkedImage = value;
                UpdateLook();
            }
        }

        /// <summary>
        /// Drawn over the button while checked, as a selection mark.
        /// </summary>
        public Image SelectedImage
        {
            get { return _selectedImage; }
            set
            {
                _selectedImage = value;
                Invalidate();
            }
        }

        public Color CheckedForeColor
        {
            get { return _checkedForeColor; }
            set
            {
                _checkedForeColor = value;
                UpdateLook();
            }
        }

        public override Image BackgroundImage
        {
            get { return base.BackgroundImage; }
            set
            {
                _plainImage = value;
                UpdateLook();
            }
        }

        public override Color ForeColor
        {
            get { return base.ForeColor; }
            set
            {
                _plainForeColor = value;
                UpdateLook();
            }
        }

        protected override void OnClick(EventArgs e)
        {
            Checked = !Checked;
            base.OnClick(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (_checked && _selectedImage != null)
            {
                e.Graphics.DrawImage(_selectedImage,
                    (Width - _selectedImage.Width) / 2, (Height - _selectedImage.Height) / 2,
                    _selectedImage.Width, _selectedImage.Height);
            }
            PaintMark(e.Graphics);
        }

        /// <summary>
        /// Lets derived buttons draw on top of the background and the selection mark.
        /// </summary>
        protected virtual void PaintMark(Graphics g)
        {
        }

        /// <summary>
        /// Fills a circle of the given radius in the middle of the button.
        /// </summary>
        protected void FillCentredCircle(Graphics g, Color color, int radius)
        {
            if (radius <= 0)
            {
                return;
            }
            g.SmoothingMode = SmoothingMode.AntiAlias;
            using (SolidBrush brush = new SolidBrush(color))
            {
                g.FillEllipse(brush, Width / 2 - radius, Height / 2 - radius, radius * 2, radius * 2);
            }
        }

        private void UpdateLook()
        {
            base.BackgroundImage = _checked && _checkedImage != null ? _checkedImage : _plainImage;
            base.ForeColor = _checked && !_checkedForeColor.IsEmpty ? _checkedForeColor : _plainForeColor;
            Invalidate();
        }
    }

    /// <summary>
    /// A check button showing a dot of the colour it stands for.
    /// </summary>
    public class ColorSelectButton : CheckButton
    {
        private Color _colorForSelect = Color.Black;
        private int _radius = 4;

        public Color ColorForSelect
        {
            get { return _colorForSelect; }
            set
            {
                _colorForSelect = value;
                Invalidate();
            }
        }

        public int Radius
        {
            get { return _radius; }
            set
            {
                _radius = value;
                Invalidate();
            }
        }

        protected override void PaintMark(Graphics g)
        {
            FillCentredCircle(g, _colorForSelect, _radius);
        }
    }

    /// <summary>
    /// A check button showing a dot as large as the pen it stands for.
    /// </summary>
    public class PenSelectButton : CheckButton
    {
        private Color _eclipseColor = Color.Gray;
        private Color _checkedEclipseColor = Color.Gray;
        private int _eclipseRadius = 4;

        public Color EclipseColor
        {
            get { return _eclipseColor; }
            set
            {
                _eclipseColor = value;
                Invalidate();
            }
        }

        public Color CheckedEclipseColor
        {
            get { return _checkedEclipseColor; }
            set
            {
                _checkedEclipseColor = value;
                Invalidate();
            }
        }

        public int EclipseRadius
        {
            get { return _eclipseRadius; }
            set
            {
                _eclipseRadius = value;
                Invalidate();
            }
        }

        protected override void PaintMark(Graphics g)
        {
            FillCentredCircle(g, Checked ? _checkedEclipseColor : _eclipseColor, _eclipseRadius);
        }
    }
}
