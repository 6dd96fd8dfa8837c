// Replacement for the CCWin skin control library: a text box that shows a grey hint while it is
// empty and unfocused (Mono's Windows Forms underneath). The hint is never part of Text.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CCWin.SkinControl
{
    public class WaterTextBox : TextBox
    {
        private const int WM_PAINT = 0x000F;
        private string _waterText = string.Empty;
        private Color _waterColor = Color.DarkGray;

        public string WaterText
        {
            get { return _waterText; }
            set
            {
                _waterText = value ?? string.Empty;
                Invalidate();
            }
        }

        public Color WaterColor
        {
            get { return _waterColor; }
            set
            {
                _waterColor = value;
                Invalidate();
            }
        }

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            if (m.Msg == WM_PAINT && _waterText.Length > 0 && TextLength == 0 && !Focused)
            {
                TextFormatFlags flags = TextFormatFlags.NoPrefix | TextFormatFlags.SingleLine;
                if (TextAlign == HorizontalAlignment.Center)
                {
                    flags |= TextFormatFlags.HorizontalCenter;
                }
                else if (TextAlign == HorizontalAlignment.Right)
                {
                    flags |= TextFormatFlags.Right;
                }
                using (Graphics g = CreateGraphics())
                {
                    TextRenderer.DrawText(g, _waterText, Font, ClientRectangle, _waterColor, flags);
                }
            }
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            Invalidate();
        }

        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            Invalidate();
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }
    }
}
