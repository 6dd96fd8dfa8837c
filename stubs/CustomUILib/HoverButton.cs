// Replacement for the CustomUILib control library: an image button with a normal, a hovered and an
// inactive look (Mono's Windows Forms underneath). An inactive button ignores clicks.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CustomUILib
{
    public class HoverButton : NoCuesButton
    {
        private bool _active = true;
        private bool _hovered;
        private Image _plainImage;
        private Image _normalImage;
        private Image _hoveredImage;
        private Image _disabledImage;
        private Color _plainForeColor = Color.Empty;
        private Color _normalForeColor = Color.Empty;
        private Color _hoveredForeColor = Color.Empty;
        private Color _disabledForeColor = Color.Empty;

        /// <summary>
        /// False shows the disabled look and swallows clicks, while the button stays enabled.
        /// </summary>
        public bool Active
        {
            get { return _active; }
            set
            {
                _active = value;
                UpdateLook();
            }
        }

        public Image NormalImage
        {
            get { return _normalImage; }
            set
            {
                _normalImage = value;
                UpdateLook();
            }
        }

        public Image HoveredImage
        {
            get { return _hoveredImage; }
            set
            {
                _hoveredImage = value;
                UpdateLook();
            }
        }

        public Image DisabledImage
        {
            get { return _disabledImage; }
            set
            {
                _disabledImage = value;
                UpdateLook();
            }
        }

        public Color NormalForeColor
        {
            get { return _normalForeColor; }
            set
            {
                _normalForeColor = value;
                UpdateLook();
            }
        }

        public Color HoveredForeColor
        {
            get { return _hoveredForeColor; }
            set
            {
                _hoveredForeColor = value;
                UpdateLook();
            }
        }

        public Color DisabledForeColor
        {
            get { return _disabledForeColor; }
            set
            {
                _disabledForeColor = value;
                UpdateLook();
            }
        }

        /// <summary>
        /// The image the designer gives is used when the current state has no image of its own.
        /// </summary>
        public override Image BackgroundImage
        {
            // Reading BackgroundImage gives the image that UpdateLook chose for the current state,
            // not the one last assigned. In a plain Windows Forms control, the getter returns the
            // value that was set.
            get { return base.BackgroundImage; }
            set
            {
                _plainImage = value;
                UpdateLook();
            }
        }

        public override Color ForeColor
        {
            // ForeColor reads back the same way: it gives the colour UpdateLook chose for the
            // current state, not the assigned one.
            get { return base.ForeColor; }
            set
            {
                _plainForeColor = value;
                UpdateLook();
            }
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            _hovered = true;
            UpdateLook();
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            _hovered = false;
            UpdateLook();
            base.OnMouseLeave(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            // While the button is inactive, only MouseDown and Click are held back here, and
            // blocking OnClick also stops clicks from the keyboard or PerformClick. MouseUp,
            // MouseEnter and MouseLeave still arrive, so the hovered look keeps working, whereas
            // Enabled = false in Windows Forms stops mouse input to the control altogether.
            if (_active)
            {
                base.OnMouseDown(e);
            }
        }

        protected override void OnClick(EventArgs e)
        {
            if (_active)
            {
                base.OnClick(e);
            }
        }

        private void UpdateLook()
        {
            Image image;
            Color color;
            if (!_active)
            {
                image = _disabledImage;
                color = _disabledForeColor;
            }
            else if (_hovered)
            {
                image = _hoveredImage;
                color = _hoveredForeColor;
            }
            else
            {
                image = _normalImage;
                color = _normalForeColor;
            }
            base.BackgroundImage = image ?? _normalImage ?? _plainImage;
            if (color.IsEmpty)
            {
                color = _normalForeColor.IsEmpty ? _plainForeColor : _normalForeColor;
            }
            base.ForeColor = color;
            Invalidate();
        }
    }
}
