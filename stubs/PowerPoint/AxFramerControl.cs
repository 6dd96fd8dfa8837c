// Stand-in for the DSOFramer ActiveX control (AxDSOFramer) that hosts an Office document inside
// a form. It opens a presentation with the PowerPoint stand-in and shows its current slide; in a
// running show a click or the arrow keys move between slides.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Office.Interop.PowerPoint;

namespace AxDSOFramer
{
    public class _DFramerCtlEvents_OnDocumentOpenedEvent
    {
        public string file;
        public object document;

        public _DFramerCtlEvents_OnDocumentOpenedEvent(string file, object document)
        {
            this.file = file;
            this.document = document;
        }
    }

    public delegate void _DFramerCtlEvents_OnDocumentOpenedEventHandler(object sender, _DFramerCtlEvents_OnDocumentOpenedEvent e);

    public class AxFramerControl : Control, ISupportInitialize
    {
        public AxFramerControl()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
            BackColor = Color.DimGray;
        }

        public event _DFramerCtlEvents_OnDocumentOpenedEventHandler OnDocumentOpened;

        /// <summary>
        /// OcxState is only stored here and never read, unlike AxHost, where setting it applies the
        /// saved state to the ActiveX control.
        /// </summary>
        public AxHost.State OcxState { get; set; }

        public object ActiveDocument { get; private set; }

        public void Open(object document)
        {
            Presentation presentation = new Presentation((string)document, new Microsoft.Office.Interop.PowerPoint.Application());
            // As PowerPoint does, a new slide is drawn before GotoSlide returns.
            presentation.Changed += (s, e) => Refresh();
            ActiveDocument = presentation;
            Invalidate();
            if (OnDocumentOpened != null)
            {
                OnDocumentOpened(this, new _DFramerCtlEvents_OnDocumentOpenedEvent((string)document, presentation));
            }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        public void Close()
        {
            ActiveDocument = null;
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Presentation presentation = ActiveDocument as Presentation;
            if (presentation == null || presentation.Closed || presentation.Slides.Count == 0)
            {
                return;
            }
            Slide slide = presentation.SlideShowWindow != null ? presentation.SlideShowWindow.View.Slide : presentation.Slides[1];
            slide.Draw(e.Graphics, ClientRectangle);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            Focus();
            base.OnMouseDown(e);
            if (e.Button == MouseButtons.Left && RunningShow() != null)
            {
                RunningShow().View.Next();
            }
        }

        protected override bool IsInputKey(Keys keyData)
        {
            return keyData == Keys.Left || keyData == Keys.Right || keyData == Keys.Up || keyData == Keys.Down || base.IsInputKey(keyData);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (RunningShow() == null)
            {
                return;
            }
            switch (e.KeyCode)
            {
                case Keys.Right:
                case Keys.Down:
                case Keys.PageDown:
                case Keys.Space:
                case Keys.Enter:
                    RunningShow().View.Next();
                    break;
                case Keys.Left:
                case Keys.Up:
                case Keys.PageUp:
                case Keys.Back:
                    RunningShow().View.Previous();
                    break;
            }
        }

        private SlideShowWindow RunningShow()
        {
            Presentation presentation = ActiveDocument as Presentation;
            return presentation == null ? null : presentation.SlideShowWindow;
        }
    }
}
