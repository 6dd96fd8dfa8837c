// Replacement for the CustomUILib control library: a drawn drop-down list whose list opens in a
// borderless top-most popup window (Mono's Windows Forms underneath). The popup closes when a
// choice is made, when it loses focus, or when the mouse is pressed anywhere outside it.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CustomUILib
{
    public class AnyWarpComboBox : Control, IMessageFilter
    {
        // The list box owns the items and the selection, and is the list shown in the popup. The
        // event is raised here, from the index before and after a change, because the list box
        // raises its own at other times too.
        private readonly ListBox _list = new ListBox();
        private Form _popup;
        private bool _droppedDown;
        private string _freeText = string.Empty;
        private int _indexAtOpen = -1;
        private DateTime _closedAt = DateTime.MinValue;
        private Image _backGroundImage;
        private Image _droppedBackGroundImage;
        private Color _droppedDownForeColor = Color.Empty;
        private int _dropDownButtonWidth = 18;
        private int _dropDownHeight = 200;
        private int _dropDownWidth;

        public AnyWarpComboBox()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            _list.BorderStyle = BorderStyle.FixedSingle;
            _list.IntegralHeight = false;
            _list.Dock = DockStyle.Fill;
            _list.SelectedIndexChanged += List_SelectedIndexChanged;
            _list.MouseClick += List_MouseClick;
            _list.KeyDown += List_KeyDown;
            MaxDropDownItems = 8;
            DropDownStyle = ComboBoxStyle.DropDownList;
        }

        /// <summary>
        /// Raised whenever the selected index changes, by the user or in code. A choice made in
        /// the popup is reported once the popup has closed.
        /// </summary>
        public event EventHandler SelectedIndexChanged;

        public ListBox.ObjectCollection Items
        {
            get { return _list.Items; }
        }

        public int SelectedIndex
        {
            get { return _list.SelectedIndex; }
            set
            {
                int old = _list.SelectedIndex;
                _list.SelectedIndex = value;
                if (!_droppedDown && _list.SelectedIndex != old)
                {
                    OnSelectedIndexChanged(EventArgs.Empty);
                }
            }
        }

        public object SelectedItem
        {
            get
            {
                int index = SelectedIndex;
                return index >= 0 ? _list.Items[index] : null;
            }
            set { SelectedIndex = value == null ? -1 : _list.Items.IndexOf(value); }
        }

        /// <summary>
        /// The selected item's text. Setting a text selects the item showing it; a text that no
        /// item shows is kept and leaves nothing selected.
        /// </summary>
        public override string Text
        {
            get
            {
                int index = SelectedIndex;
                return index >= 0 ? _list.GetItemText(_list.Items[index]) : _freeText;
            }
            set
            {
                string text = value ?? string.Empty;
                int found = -1;
                for (int i = 0; i < _list.Items.Count; i++)
                {
                    if (_list.GetItemText(_list.Items[i]) == text)
                    {
                        found = i;
                        break;
                    }
                }
                _freeText = found >= 0 ? string.Empty : text;
                SelectedIndex = found;
                Invalidate();
            }
        }

        /// <summary>
        /// The image drawn as the closed control's face.
        /// </summary>
        public Image BackGroundImage
        {
            get { return _backGroundImage; }
            set
            {
                _backGroundImage = value;
                Invalidate();
            }
        }

        /// <summary>
        /// The face drawn while the list is open.
        /// </summary>
        public Image DroppedBackGroundImage
        {
            get { return _droppedBackGroundImage; }
            set
            {
                _droppedBackGroundImage = value;
                Invalidate();
            }
        }

        public Color DroppedDownForeColor
        {
            get { return _droppedDownForeColor; }
            set
            {
                _droppedDownForeColor = value;
                Invalidate();
            }
        }

        public Color Color1 { get; set; }

        /// <summary>
        /// The border colour when there is no face image.
        /// </summary>
        public Color Color2 { get; set; }

        public Color Color3 { get; set; }

        public Color Color4 { get; set; }

        /// <summary>
        /// Width of the arrow area at the right.
        /// </summary>
        public int DropDownButtonWidth
        {
            get { return _dropDownButtonWidth; }
            set
            {
                _dropDownButtonWidth = Math.Max(0, value);
                Invalidate();
            }
        }

        /// <summary>
        /// The most the open list may be tall.
        /// </summary>
        public int DropDownHeight
        {
            get { return _dropDownHeight; }
            set { _dropDownHeight = Math.Max(1, value); }
        }

        /// <summary>
        /// Width of the open list; 0 uses the control's width.
        /// </summary>
        public int DropDownWidth
        {
            get { return _dropDownWidth > 0 ? _dropDownWidth : Width; }
            set { _dropDownWidth = value; }
        }

        /// <summary>
        /// Kept for the designer; the text can only be chosen from the list.
        /// </summary>
        public ComboBoxStyle DropDownStyle { get; set; }

        public int MaxDropDownItems { get; set; }

        public bool Soreted
        {
            get { return _list.Sorted; }
            set { _list.Sorted = value; }
        }

        public bool IsDroppedDown
        {
            get { return _droppedDown; }
            set
            {
                if (value)
                {
                    ShowDropDown();
                }
                else
                {
                    HideDropDown();
                }
            }
        }

        protected virtual void OnSelectedIndexChanged(EventArgs e)
        {
            EventHandler handler = SelectedIndexChanged;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button != MouseButtons.Left)
            {
                return;
            }
            Focus();
            if (IsDroppedDown)
            {
                HideDropDown();
            }
            else if ((DateTime.Now - _closedAt).TotalMilliseconds > 300)
            {
                // A popup that closed this instant lost its focus to this very click.
                ShowDropDown();
            }
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            _list.Font = Font;
            Invalidate();
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (!Visible)
            {
                HideDropDown();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            bool dropped = IsDroppedDown;
            Image face = dropped && _droppedBackGroundImage != null
                ? _droppedBackGroundImage
                : _backGroundImage ?? BackgroundImage;
            if (face != null)
            {
                g.DrawImage(face, ClientRectangle);
            }
            else
            {
                using (Pen pen = new Pen(Color2.IsEmpty ? Color.Gray : Color2))
                {
                    g.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
                }
            }
            Color textColor = dropped && !_droppedDownForeColor.IsEmpty ? _droppedDownForeColor : ForeColor;
            Rectangle textArea = new Rectangle(Padding.Left + 4, Padding.Top,
                Width - Padding.Horizontal - 4 - _dropDownButtonWidth, Height - Padding.Vertical);
            TextRenderer.DrawText(g, Text, Font, textArea, textColor,
                TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine
                | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
            int x = Width - Padding.Right - _dropDownButtonWidth / 2;
            int y = Height / 2;
            Point[] arrow = { new Point(x - 4, y - 2), new Point(x + 4, y - 2), new Point(x, y + 2) };
            using (SolidBrush brush = new SolidBrush(textColor))
            {
                g.FillPolygon(brush, arrow);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                Application.RemoveMessageFilter(this);
                if (_popup != null)
                {
                    _popup.Dispose();
                    _popup = null;
                }
                _list.Dispose();
            }
            base.Dispose(disposing);
        }

        private void ShowDropDown()
        {
            if (IsDroppedDown || !IsHandleCreated)
            {
                return;
            }
            if (_popup == null)
            {
                _popup = new Form();
                _popup.FormBorderStyle = FormBorderStyle.None;
                _popup.ShowInTaskbar = false;
                _popup.StartPosition = FormStartPosition.Manual;
                _popup.TopMost = true;
                _popup.Controls.Add(_list);
                _popup.Deactivate += Popup_Deactivate;
            }
            _list.Font = Font;
            int rows = Math.Max(1, _list.Items.Count);
            int height = Math.Min(_dropDownHeight, rows * _list.ItemHeight + 2);
            Point location = PointToScreen(new Point(0, Height));
            Rectangle screen = Screen.FromControl(this).WorkingArea;
            if (location.Y + height > screen.Bottom)
            {
                location.Y = PointToScreen(Point.Empty).Y - height;
            }
            _popup.Bounds = new Rectangle(location, new Size(DropDownWidth, height));
            _indexAtOpen = SelectedIndex;
            _droppedDown = true;
            Application.AddMessageFilter(this);
            _popup.Show();
            _popup.Activate();
            _list.Focus();
            if (_indexAtOpen >= 0)
            {
                _list.TopIndex = _indexAtOpen;
            }
            Invalidate();
        }

        private void HideDropDown()
        {
            if (!IsDroppedDown)
            {
                return;
            }
            _droppedDown = false;
            _closedAt = DateTime.Now;
            Application.RemoveMessageFilter(this);
            _popup.Hide();
            Invalidate();
            if (SelectedIndex != _indexAtOpen)
            {
                OnSelectedIndexChanged(EventArgs.Empty);
            }
        }

        /// <summary>
        /// While the popup is open, a mouse press on any other window of the program closes it.
        /// The press itself still goes on to its window.
        /// </summary>
        bool IMessageFilter.PreFilterMessage(ref Message m)
        {
            const int WM_LBUTTONDOWN = 0x0201;
            const int WM_RBUTTONDOWN = 0x0204;
            const int WM_MBUTTONDOWN = 0x0207;
            const int WM_NCLBUTTONDOWN = 0x00A1;
            const int WM_NCRBUTTONDOWN = 0x00A4;
            if (m.Msg == WM_LBUTTONDOWN || m.Msg == WM_RBUTTONDOWN || m.Msg == WM_MBUTTONDOWN
                || m.Msg == WM_NCLBUTTONDOWN || m.Msg == WM_NCRBUTTONDOWN)
            {
                Control target = Control.FromHandle(m.HWnd);
                if (target == null || (target != _popup && !_popup.Contains(target)))
                {
                    HideDropDown();
                }
            }
            return false;
        }

        private void Popup_Deactivate(object sender, EventArgs e)
        {
            HideDropDown();
        }

        private void List_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (SelectedIndex >= 0)
            {
                _freeText = string.Empty;
            }
            Invalidate();
        }

        private void List_MouseClick(object sender, MouseEventArgs e)
        {
            int index = _list.IndexFromPoint(e.Location);
            if (index >= 0)
            {
                _list.SelectedIndex = index;
                HideDropDown();
                Focus();
            }
        }

        private void List_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Escape)
            {
                e.Handled = true;
                if (e.KeyCode == Keys.Escape && _indexAtOpen < _list.Items.Count)
                {
                    _list.SelectedIndex = _indexAtOpen;
                }
                HideDropDown();
                Focus();
            }
        }
    }
}
