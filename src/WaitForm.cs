/*
 * Shows a countdown over a snapshot of what lies behind it. On Load it copies the pixels under the
 * form's rectangle, from the device context of parentHandle, into a bitmap that becomes the form's
 * background. It then starts a one-second timer that swaps the centered picture through three
 * images and closes the form on the fourth tick. parentHandle must be set before the form loads,
 * because the capture reads it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using LoggingExtensions.Logging;

namespace CopyVideo
{
    public class WaitForm : Form
    {

        /// <summary>
        /// Tick counter: the values 0, 1 and 2 pick an image, and 3 stops the timer and closes the
        /// form.
        /// </summary>
        private int _iCount = 0;
        /// <summary>
        /// Owned by the form: it is disposed before each new capture replaces it, and again in
        /// Dispose.
        /// </summary>
        private Bitmap mBmpBGImg;

        [DllImport("gdi32.dll", CharSet = CharSet.Auto)]
        public static extern IntPtr DeleteDC(IntPtr hdc);
        [DllImport("gdi32.dll", CharSet = CharSet.Ansi, ExactSpelling = true, SetLastError = true)]
        public static extern IntPtr DeleteObject(IntPtr hObject);
        [DllImport("gdi32.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.StdCall)]
        public static extern bool BitBlt(IntPtr hdcDest, int nXDest, int nYDest, int nWidth, int nHeight, IntPtr
            hdcSrc, int nXSrc, int nYSrc, int dwRop);
        [DllImport("gdi32.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.StdCall)]
        public static extern IntPtr CreateCompatibleBitmap(IntPtr hdc, int nWidth, int nHeight);
        [DllImport("gdi32.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.StdCall)]
        public static extern IntPtr CreateCompatibleDC(IntPtr hdc);
        [DllImport("gdi32.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.StdCall)]
        public static extern IntPtr SelectObject(IntPtr hdc, IntPtr hgdiobjBmp);
        [DllImport("user32.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.StdCall)]
        public static extern IntPtr GetDesktopWindow();
        [DllImport("user32.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.StdCall)]
        public static extern IntPtr GetDC(IntPtr hWnd);
        [DllImport("user32.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.StdCall)]
        public static extern int GetSystemMetrics(int nIndex);
        [DllImport("user32.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.StdCall)]
        public static extern IntPtr ReleaseDC(IntPtr hWnd, IntPtr hDC);

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Timer timer1;
        private PictureBox pictureBox1;
        /// <summary>
        /// With the default IntPtr.Zero, GetDC returns the DC of the whole screen, so the form's
        /// Location is read in screen coordinates.
        /// </summary>
        public IntPtr parentHandle = IntPtr.Zero;

        public WaitForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Manual placement overrides the designer's CenterScreen, so the given Location is
        /// honored. The size also replaces the designer's 290x290.
        /// </summary>
        public WaitForm(int x, int y, int width, int height)
        {
            InitializeComponent();

            this.StartPosition = FormStartPosition.Manual;
            this.Width = width;
            this.Height = height;
            this.Location = new Point(x, y);
        }

        /// <summary>
        /// Trace: the designer image shows for the first second. Tick 1 shows number2, tick 2 shows
        /// number1, tick 3 shows numberGo, and tick 4 closes the form, about four seconds in all.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {

            //图片在这里换

            if (_iCount == 0)
            {
                pictureBox1.Image = Properties.Resources.阳光录课宝_number2_png;
            }
            else if (_iCount == 1)
            {
                pictureBox1.Image = Properties.Resources.阳光录课宝_number1_png;
            }
            else if (_iCount == 2)
            {
                pictureBox1.Image = Properties.Resources.阳光录课宝_numberGo;
            }
            else
            {
                timer1.Enabled = false;
                Close();
            }
            _iCount++;
        }

        private void WaitForm_Load(object sender, EventArgs e)
        {
            // The capture runs before the form is first shown and before the timer starts, so the
            // snapshot holds what is underneath the form, not the form itself.
            CopyDesktopImage();
            this.BackgroundImage = mBmpBGImg;
            this.timer1.Enabled = true;
        }

        private void WaitForm_Resize(object sender, EventArgs e)
        {
            // Keeps the picture covering the whole form, so its centered image stays in the middle
            // after a size change.
            pictureBox1.Location = new Point(0, 0);
            pictureBox1.Size = this.Size;
        }

        public void CopyDesktopImage()
        {
            //获取桌面大小
            int BitmapHeight, BitmapWidth;
            IntPtr BitmapHandle;
            IntPtr DesktopDC = GetDC(parentHandle);     // 这里指定了窗口句柄
            IntPtr MemoryDC = CreateCompatibleDC(DesktopDC);
            // Metrics 0 and 1 are the primary screen's width and height. They set the copy extent,
            // but the copy lands in a bitmap that is only the size of the form.
            BitmapWidth = GetSystemMetrics(0);
            BitmapHeight = GetSystemMetrics(1);

            BitmapHandle = CreateCompatibleBitmap(DesktopDC, this.Width, this.Height);
            if (BitmapHandle != IntPtr.Zero)
            {
                IntPtr OldBitmap = SelectObject(MemoryDC, BitmapHandle);
                BitBlt(MemoryDC, 0, 0, BitmapWidth, BitmapHeight, DesktopDC, this.Location.X, this.Location.Y, (int)CopyPixelOperation.SourceCopy);
                // The original bitmap is selected back before the memory DC is deleted, so the
                // captured bitmap is no longer held by that DC.
                SelectObject(MemoryDC, OldBitmap);
                DeleteDC(MemoryDC);
                ReleaseDC(parentHandle, DesktopDC);
                if (mBmpBGImg != null) { mBmpBGImg.Dispose(); }
                // FromHbitmap makes a GDI+ copy, so the native bitmap can be deleted right after.
                mBmpBGImg = Image.FromHbitmap(BitmapHandle);
                DeleteObject(BitmapHandle);
                GC.Collect();
            }
            else
            {
                // On failure both DCs are still released. The background keeps its previous value,
                // which is null on the first capture.
                DeleteDC(MemoryDC);
                ReleaseDC(parentHandle, DesktopDC);
                this.Log().Error("等待画面抓取背景图片失败！");
            }
        }
        
        #region Windows 窗体设计器生成的代码
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
                // The bitmap is only disposed on the disposing path. InitializeComponent always
                // creates components, so that test passes then.
                if (mBmpBGImg != null) { mBmpBGImg.Dispose(); }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pictureBox1.Image = global::CopyVideo.Properties.Resources.阳光录课宝_number3;
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(290, 290);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // WaitForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(290, 290);
            this.Controls.Add(this.pictureBox1);
            this.ForeColor = System.Drawing.Color.Transparent;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "WaitForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "阳光录课宝";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.WaitForm_Load);
            this.Resize += new System.EventHandler(this.WaitForm_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
