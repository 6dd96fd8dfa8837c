// Replacement for the CustomUILib control library: the vertical list of slide thumbnails, drawn in
// one control with its own scroll bar (Mono's Windows Forms underneath).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace CustomUILib
{
    public class OutLineListView : Control
    {
        private const int NumberWidth = 28;
        private const int Gap = 8;
        private const int Step = 40;
        private const int MinBarThumb = 16;
        private readonly List<Image> _items = new List<Image>();
        private int _selectedIndex = -1;
        private int _scroll;
        private int _scrollBarWidth = 16;
        private int _pressedButton;
        private int _dragStartY = -1;
        private int _dragStartScroll;
        private Color _thumbColor = Color.White;
        private Color _thumbBorderColor = Color.LightGray;
        private Color _thumbActiveBorderColor = Color.SteelBlue;

        public OutLineListView()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw
                | ControlStyles.Selectable, true);
        }

        /// <summary>
        /// Raised when the user clicks a thumbnail, after SelectedIndex has changed. Selecting in
        /// code does not raise it.
        /// </summary>
        public event EventHandler ItemSelected;

        public int SelectedIndex
        {
            get { return _selectedIndex; }
            set
            {
                if (value < -1 || value >= _items.Count)
                {
                    return;
                }
                _selectedIndex = value;
                EnsureVisible(value);
                Invalidate();
            }
        }

        public Image UpButtonImage { get; set; }

        public Image DownButtonImage { get; set; }

        public Image PressedUpButtonImage { get; set; }

        public Image PressedDownButtonImage { get; set; }

        public int ScrollBarWidth
        {
            get { return _scrollBarWidth; }
            set
            {
                _scrollBarWidth = Math.Max(0, value);
                Invalidate();
            }
        }

        public Color ThumbColor
        {
            get { return _thumbColor; }
            set
            {
                _thumbColor = value;
                Invalidate();
            }
        }

        public Color ThumbBorderColor
        {
            get { return _thumbBorderColor; }
            set
            {
                _thumbBorderColor = value;
                Invalidate();
            }
        }

        public Color ThumbActiveBorderColor
        {
            get { return _thumbActiveBorderColor; }
            set
            {
                _thumbActiveBorderColor = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Appends a thumbnail. The list keeps the image and disposes it in Clear.
        /// </summary>
        public void AddItem(Image thumbnail)
        {
            if (thumbnail == null)
            {
                throw new ArgumentNullException("thumbnail");
            }
            _items.Add(thumbnail);
            Invalidate();
        }

        /// <summary>
        /// Selects or unselects an item without raising ItemSelected. An index outside the list is
        /// ignored.
        /// </summary>
        public void SetSelected(int index, bool value)
        {
            if (index < 0 || index >= _items.Count)
            {
                return;
            }
            if (value)
            {
                SelectedIndex = index;
            }
            else if (index == _selectedIndex)
            {
                SelectedIndex = -1;
            }
        }

        /// <summary>
        /// Removes every item and disposes the images.
        /// </summary>
        public void Clear()
        {
            foreach (Image image in _items)
            {
                image.Dispose();
            }
            _items.Clear();
            _selectedIndex = -1;
            _scroll = 0;
            Invalidate();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                Clear();
            }
            base.Dispose(disposing);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            List<Rectangle> bounds = ItemBounds();
            for (int i = 0; i < bounds.Count; i++)
            {
                Rectangle r = bounds[i];
                r.Offset(0, -_scroll);
                if (r.Bottom + Gap < 0 || r.Top - Gap > Height)
                {
                    continue;
                }
                Rectangle frame = Rectangle.Inflate(r, 3, 3);
                using (SolidBrush brush = new SolidBrush(_thumbColor))
                {
                    g.FillRectangle(brush, frame);
                }
                g.DrawImage(_items[i], r);
                bool selected = i == _selectedIndex;
                using (Pen pen = new Pen(selected ? _thumbActiveBorderColor : _thumbBorderColor, selected ? 3 : 1))
                {
                    g.DrawRectangle(pen, frame.X, frame.Y, frame.Width - 1, frame.Height - 1);
                }
                TextRenderer.DrawText(g, (i + 1).ToString(), Font, new Rectangle(0, r.Top, NumberWidth - 6, Font.Height),
                    ForeColor, TextFormatFlags.Right | TextFormatFlags.NoPrefix);
            }
            PaintScrollBar(g);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Focus();
            if (e.Button != MouseButtons.Left)
            {
                return;
            }
            if (e.X >= Width - _scrollBarWidth)
            {
                Rectangle bar = BarThumb();
                if (e.Y < _scrollBarWidth)
                {
                    _pressedButton = -1;
                    ScrollTo(_scroll - Step);
                }
                else if (e.Y >= Height - _scrollBarWidth)
                {
                    _pressedButton = 1;
                    ScrollTo(_scroll + Step);
                }
                else if (e.Y < bar.Top)
                {
                    ScrollTo(_scroll - Height);
                }
                else if (e.Y >= bar.Bottom)
                {
                    ScrollTo(_scroll + Height);
                }
                else
                {
                    _dragStartY = e.Y;
                    _dragStartScroll = _scroll;
                }
                Invalidate();
                return;
            }
            List<Rectangle> bounds = ItemBounds();
            for (int i = 0; i < bounds.Count; i++)
            {
                Rectangle r = Rectangle.Inflate(bounds[i], 3, 3);
                r.Offset(0, -_scroll);
                if (r.Contains(e.Location))
                {
                    SelectedIndex = i;
                    EventHandler handler = ItemSelected;
                    if (handler != null)
                    {
                        handler(this, EventArgs.Empty);
                    }
                    return;
                }
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (_dragStartY >= 0)
            {
                int travel = Math.Max(1, Height - 2 * _scrollBarWidth - BarThumb().Height);
                ScrollTo(_dragStartScroll + (e.Y - _dragStartY) * MaxScroll() / travel);
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            _pressedButton = 0;
            _dragStartY = -1;
            Invalidate();
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            ScrollTo(_scroll - e.Delta / 120 * Step);
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            ScrollTo(_scroll);
        }

        /// <summary>
        /// The thumbnail rectangles from the top of the content, each scaled to the list's width.
        /// </summary>
        private List<Rectangle> ItemBounds()
        {
            List<Rectangle> bounds = new List<Rectangle>(_items.Count);
            int width = Math.Max(1, Width - _scrollBarWidth - NumberWidth - Gap);
            int y = Gap;
            foreach (Image image in _items)
            {
                int height = Math.Max(1, width * image.Height / Math.Max(1, image.Width));
                bounds.Add(new Rectangle(NumberWidth, y, width, height));
                y += height + Gap * 2;
            }
            return bounds;
        }

        private int MaxScroll()
        {
            List<Rectangle> bounds = ItemBounds();
            int content = bounds.Count == 0 ? 0 : bounds[bounds.Count - 1].Bottom + Gap;
            return Math.Max(0, content - Height);
        }

        private void ScrollTo(int value)
        {
            int scroll = Math.Max(0, Math.Min(MaxScroll(), value));
            if (scroll != _scroll)
            {
                _scroll = scroll;
                Invalidate();
            }
        }

        private void EnsureVisible(int index)
        {
            if (index < 0)
            {
                return;
            }
            Rectangle r = ItemBounds()[index];
            if (r.Top - Gap < _scroll)
            {
                ScrollTo(r.Top - Gap);
            }
            else if (r.Bottom + Gap > _scroll + Height)
            {
                ScrollTo(r.Bottom + Gap - Height);
            }
        }

        private Rectangle BarThumb()
        {
            int track = Math.Max(0, Height - 2 * _scrollBarWidth);
            int max = MaxScroll();
            int height = max == 0 ? track : Math.Max(MinBarThumb, track * Height / (Height + max));
            height = Math.Min(track, height);
            int top = _scrollBarWidth + (max == 0 ? 0 : (track - height) * _scroll / max);
            return new Rectangle(Width - _scrollBarWidth, top, _scrollBarWidth, height);
        }

        private void PaintScrollBar(Graphics g)
        {
            if (_scrollBarWidth == 0)
            {
                return;
            }
            int x = Width - _scrollBarWidth;
            g.FillRectangle(SystemBrushes.ControlLight, x, 0, _scrollBarWidth, Height);
            Rectangle bar = BarThumb();
            bar.Inflate(-3, 0);
            g.FillRectangle(SystemBrushes.ControlDark, bar);
            Rectangle up = new Rectangle(x, 0, _scrollBarWidth, _scrollBarWidth);
            Rectangle down = new Rectangle(x, Height - _scrollBarWidth, _scrollBarWidth, _scrollBarWidth);
            PaintScrollButton(g, up, _pressedButton == -1 ? PressedUpButtonImage ?? UpButtonImage : UpButtonImage,
                ScrollButton.Up, _pressedButton == -1);
            PaintScrollButton(g, down, _pressedButton == 1 ? PressedDownButtonImage ?? DownButtonImage : DownButtonImage,
                ScrollButton.Down, _pressedButton == 1);
        }

        private static void PaintScrollButton(Graphics g, Rectangle r, Image image, ScrollButton kind, bool pressed)
        {
            if (image != null)
            {
                g.DrawImage(image, r);
            }
            else
            {
                ControlPaint.DrawScrollButton(g, r, kind, pressed ? ButtonState.Pushed : ButtonState.Normal);
            }
        }
    }
}
