/*
 * Borderless, topmost form that moves and resizes itself with the mouse. MouseMove does one of
 * three things: it drags the window while leftFlag is set, or it applies a resize step along
 * _borderDirect while IsResizeFlag is set, or otherwise it hit-tests a 5-pixel border band to set
 * the cursor, the direction and IsInResizeBorderFlag. MouseDown reads that flag to choose resizing
 * or dragging, so hovering must set the direction before the press. MouseUp ends both modes.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CopyVideo
{
    public class WebCamDisplay : Form
    {
        #region 私有的字段

        /// <summary>
        /// Holds the negated client point of the press. Example: pressing at client (30,20) with
        /// the cursor at screen (500,300) moves the window to (470,280).
        /// </summary>
        private Point mouseOff;			// 鼠标移动位置变量
        private bool leftFlag;				// 标签是否为左键

        /// <summary>
        /// Written by hover hit-testing in MouseMove and read by MouseDown.
        /// </summary>
        private bool IsInResizeBorderFlag = false;	// 是否位于形状的边框之内并且允许改变窗体大小

        private bool IsResizeFlag = false; // 是否正在拖拽改变窗体的大小

        /// <summary>
        /// Replaced after every resize step, so each step applies only the movement since the
        /// previous event.
        /// </summary>
        private Point _mouseOrigion; // 开始改变窗体大小，并且此时鼠标按下时的位置

        //改变窗体大小的方向
        public enum BorderDirection
        {
            Left = 0,
            Right = 1,
            Top = 2,
            Bottom = 3,
            LeftTop = 4,
            LeftBottom = 5,
            RightTop = 6,
            RightBottom = 7,
        }

        /// <summary>
        /// Only meaningful when a press happens while IsInResizeBorderFlag is true.
        /// </summary>
        private BorderDirection _borderDirect; //改变窗体大小的方向
        #endregion

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components;

        public WebCamDisplay()
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();
        }

        private void WebCamDisplay_MouseDown(object sender, MouseEventArgs e)
        {
            #region 当改变窗体大小时
            //当改变窗体大小时
            if (e.Button == MouseButtons.Left)
            {
                //处在边缘并且允许改变窗体大小
                if (IsInResizeBorderFlag == true)
                {
                    //记录下当前鼠标的位置
                    _mouseOrigion = Control.MousePosition;
                    IsResizeFlag = true;
                    return;
                }
                else
                {
                    // Stored negated so that Offset in MouseMove subtracts the press point from
                    // the cursor position.
                    mouseOff = new Point(-e.X, -e.Y);
                    leftFlag = true;                  //鼠标左键按下
                }
            }
            #endregion
        }

        private void WebCamDisplay_MouseMove(object sender, MouseEventArgs e)
        {
            #region 以前的代码

            // Dragging comes first and returns early, which skips the hit-testing below and keeps
            // the cursor unchanged during a drag.
            if (leftFlag)
            {

                //获取鼠标位置并移动窗口
                Point mouseSet = Control.MousePosition;
                mouseSet.Offset(mouseOff.X, mouseOff.Y);
                this.Location = mouseSet;
                return;
            }
            #endregion

            #region 当鼠标拖过边缘时改变光标形状
            //允许改变窗体大小
            if (IsResizeFlag == true)
            {
                // Left, top and corner cases move the edge and shrink the size by the same amount,
                // keeping the opposite edge fixed. Example, Left: origin X 100 and cursor X 90
                // give a delta of -10, so Width grows by 10 and Left drops by 10.
                switch (_borderDirect)
                {
                    case BorderDirection.Top:
                        this.Top = this.Top + (Control.MousePosition.Y - _mouseOrigion.Y);
                        this.Height = this.Height - (Control.MousePosition.Y - _mouseOrigion.Y);
                        break;
                    case BorderDirection.Bottom:
                        this.Height = this.Height + (Control.MousePosition.Y - _mouseOrigion.Y);
                        break;
                    case BorderDirection.Left:
                        this.Width = this.Width - (Control.MousePosition.X - _mouseOrigion.X);
                        this.Left = this.Left + (Control.MousePosition.X - _mouseOrigion.X);
                        break;
                    case BorderDirection.Right:
                        this.Width = this.Width + (Control.MousePosition.X - _mouseOrigion.X);
                        break;
                    case BorderDirection.LeftTop:
                        this.Top = this.Top + (Control.MousePosition.Y - _mouseOrigion.Y);
                        this.Left = this.Left + (Control.MousePosition.X - _mouseOrigion.X);
                        this.Width = this.Width - (Control.MousePosition.X - _mouseOrigion.X);
                        this.Height = this.Height - (Control.MousePosition.Y - _mouseOrigion.Y);
                        break;
                    case BorderDirection.RightBottom:
                        this.Width = this.Width + (Control.MousePosition.X - _mouseOrigion.X);
                        this.Height = this.Height + (Control.MousePosition.Y - _mouseOrigion.Y);
                        break;
                    case BorderDirection.RightTop:
                        this.Top = this.Top + (Control.MousePosition.Y - _mouseOrigion.Y);
                        this.Width = this.Width + (Control.MousePosition.X - _mouseOrigion.X);
                        this.Height = this.Height - (Control.MousePosition.Y - _mouseOrigion.Y);
                        break;
                    case BorderDirection.LeftBottom:
                        this.Left = this.Left + (Control.MousePosition.X - _mouseOrigion.X);
                        this.Width = this.Width - (Control.MousePosition.X - _mouseOrigion.X);
                        this.Height = this.Height + (Control.MousePosition.Y - _mouseOrigion.Y);
                        break;
                }
                _mouseOrigion = Control.MousePosition;
            }
            else
            {
                // Assumed true and cleared in the final else when the pointer is in no band.
                IsInResizeBorderFlag = true;
                Point p = this.PointToClient(Control.MousePosition);
                // Client coordinates are compared with Width and Height, which equal the client
                // size because the form has no border. Example for 284x262: (2,100) gives Left,
                // (2,2) gives LeftTop, and (283,100) gives Right because 283 > 279.
                if (p.X < 5 && p.Y > 5 && p.Y < this.Height - 5)
                {
                    this.Cursor = Cursors.SizeWE;
                    this._borderDirect = BorderDirection.Left;
                }
                else if (p.Y < 5 && p.X > 5 && p.X < this.Width - 5)
                {
                    this.Cursor = Cursors.SizeNS;
                    this._borderDirect = BorderDirection.Top;
                }
                else if (p.X < 5 && p.Y < 5)
                {
                    this.Cursor = Cursors.SizeNWSE;
                    this._borderDirect = BorderDirection.LeftTop;
                }
                else if (p.X >= this.Width - 5 && p.Y < 5)
                {
                    this.Cursor = Cursors.SizeNESW;
                    this._borderDirect = BorderDirection.RightTop;
                }
                else if (p.X > this.Width - 5 && p.Y > 5 && p.Y < this.Height - 5)
                {
                    this.Cursor = Cursors.SizeWE;
                    this._borderDirect = BorderDirection.Right;
                }
                else if (p.Y >= this.Height - 5 && p.X > 5 && p.X < this.Width - 5)
                {
                    this.Cursor = Cursors.SizeNS;
                    this._borderDirect = BorderDirection.Bottom;
                }
                else if (p.X < 5 && p.Y >= this.Height - 5)
                {
                    this.Cursor = Cursors.SizeNESW;
                    this._borderDirect = BorderDirection.LeftBottom;
                }
                else if (p.X > this.Width - 5 && p.Y >= this.Height - 5)
                {
                    this.Cursor = Cursors.SizeNWSE;
                    this._borderDirect = BorderDirection.RightBottom;
                }
                else
                {
                    // Outside every band, so the next left press starts a drag rather than a
                    // resize.
                    IsInResizeBorderFlag = false;
                    this.Cursor = Cursors.Default;
                }
            }
            #endregion
        }

        private void WebCamDisplay_MouseUp(object sender, MouseEventArgs e)
        {
            #region 以前的代码
            if (leftFlag)
            {
                leftFlag = false;                //释放左键
            }
            #endregion

            #region 当改变窗体大小时
            // Clearing this returns MouseMove to hover hit-testing.
            if (IsResizeFlag == true)
            {
                IsResizeFlag = false;
            }
            #endregion
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Setting FormBorderStyle to None removes the system frame, which is why moving and
        /// resizing are handled by the three mouse handlers wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // WebCamDisplay
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(284, 262);
            this.ControlBox = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WebCamDisplay";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "阳光录课宝";
            this.TopMost = true;
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.WebCamDisplay_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.WebCamDisplay_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.WebCamDisplay_MouseUp);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
