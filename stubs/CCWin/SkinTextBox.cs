// Replacement for the CCWin skin control library: a white, thin-bordered box holding a
// WaterTextBox inside its padding (Mono's Windows Forms underneath). The fields that use it hold
// one line, so the Enter key never adds a line break.
using System;
using System.Drawing;
using System.Windows.Forms;
using CCWin.SkinClass;

namespace CCWin.SkinControl
{
    public class SkinTextBox : Control
    {
        private readonly WaterTextBox _text = new WaterTextBox();

        public SkinTextBox()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw
                | ControlStyles.SupportsTransparentBackColor, true);
            SetStyle(ControlStyles.Selectable, false);
            Padding = new Padding(5);
            _text.BorderStyle = BorderStyle.None;
            _text.BackColor = Color.White;
            _text.Name = "BaseText";
            _text.TextChanged += Inner_TextChanged;
            _text.KeyPress += Inner_KeyPress;
            Controls.Add(_text);
            LayoutInner();
        }

        /// <summary>
        /// The text box inside; it always fills the control inside its padding.
        /// </summary>
        public WaterTextBox SkinTxt
        {
            get { return _text; }
        }

        public override string Text
        {
            get { return _text.Text; }
            set { _text.Text = value; }
        }

        public Image NormlBack { get; set; }

        public Image MouseBack { get; set; }

        public Image DownBack { get; set; }

        public Image Icon { get; set; }

        public bool IconIsButton { get; set; }

        public ControlState IconMouseState { get; set; }

        /// <summary>
        /// Nothing in this stub sets MouseState from the mouse, so OnPaint shows NormlBack unless
        /// code changes the state, and Icon is never drawn; CCWin's SkinTextBox tracks hover and
        /// press itself and draws its icon.
        /// </summary>
        public ControlState MouseState { get; set; }

        public char IsPasswordChat
        {
            get { return _text.PasswordChar; }
            set { _text.PasswordChar = value; }
        }

        public bool IsSystemPasswordChar
        {
            get { return _text.UseSystemPasswordChar; }
            set { _text.UseSystemPasswordChar = value; }
        }

        public string[] Lines
        {
            get { return _text.Lines; }
            set { _text.Lines = value; }
        }

        public int MaxLength
        {
            get { return _text.MaxLength; }
            set { _text.MaxLength = value; }
        }

        public bool Multiline
        {
            get { return _text.Multiline; }
            set
            {
                _text.Multiline = value;
                LayoutInner();
            }
        }

        public bool ReadOnly
        {
            get { return _text.ReadOnly; }
            set
            {
                _text.ReadOnly = value;
                _text.BackColor = Color.White;
            }
        }

        public ScrollBars ScrollBars
        {
            get { return _text.ScrollBars; }
            set { _text.ScrollBars = value; }
        }

        public HorizontalAlignment TextAlign
        {
            get { return _text.TextAlign; }
            set { _text.TextAlign = value; }
        }

        public Color WaterColor
        {
            get { return _text.WaterColor; }
            set { _text.WaterColor = value; }
        }

        public string WaterText
        {
            get { return _text.WaterText; }
            set { _text.WaterText = value; }
        }

        public bool WordWrap
        {
            get { return _text.WordWrap; }
            set { _text.WordWrap = value; }
        }

        /// <summary>
        /// Focuses the text box inside.
        /// </summary>
        public new bool Focus()
        {
            return _text.Focus();
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            _text.Focus();
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            LayoutInner();
        }

        protected override void OnPaddingChanged(EventArgs e)
        {
            base.OnPaddingChanged(e);
            LayoutInner();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Image back = MouseState == ControlState.Pressed ? DownBack
                : MouseState == ControlState.Hover ? MouseBack : NormlBack;
            if (back != null)
            {
                e.Graphics.DrawImage(back, ClientRectangle);
                return;
            }
            e.Graphics.FillRectangle(Brushes.White, ClientRectangle);
            using (Pen pen = new Pen(Color.FromArgb(180, 180, 180)))
            {
                e.Graphics.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
            }
        }

        private void LayoutInner()
        {
            Rectangle inner = new Rectangle(Padding.Left, Padding.Top,
                Math.Max(1, Width - Padding.Horizontal), Math.Max(1, Height - Padding.Vertical));
            if (_text.Bounds != inner)
            {
                _text.Bounds = inner;
            }
        }

        private void Inner_TextChanged(object sender, EventArgs e)
        {
            OnTextChanged(e);
        }

        private void Inner_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r' || e.KeyChar == '\n')
            {
                e.Handled = true;
            }
        }
    }
}
