/*
 * Panel that intercepts three mouse window messages before default processing: non-client
 * double-clicks and left-button presses are only logged, and a client-area left double-click is
 * logged and forwarded to DirectWindowDbClick. Every other message goes to the base Panel handler.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace CopyVideo
{
    public class DirectShowHostPanel : Panel
    {
        const int WM_NCLBUTTONDBLCLK = 0x00A3;	// 在可移动区双击左键，看不到这个消息处理
        const int WM_LBUTTONDOWN = 0x0201;	    // 消息响应如果空旷区域返回0
        const int WM_LBUTTONDBLCLK = 0x0203;	// 消息响应

        public EventHandler DirectWindowDbClick;


        private System.ComponentModel.IContainer components;

        public DirectShowHostPanel()
        {
            InitializeComponent();
        }
        protected override void WndProc(ref Message m)
        {
            switch (m.Msg)
            {
                case WM_NCLBUTTONDBLCLK:
                    Console.WriteLine("WM_NCLBUTTONDBLCLK");
                    return;
                // Returning without calling base.WndProc skips the default handling, so this panel
                // raises no MouseDown event of its own.
                case WM_LBUTTONDOWN:
                    Console.WriteLine("WM_LBUTTONDOWN");
                    return;
                case WM_LBUTTONDBLCLK:
                    Console.WriteLine("WM_LBUTTONDBLCLK");
                    // Handlers get null for both sender and arguments, so they cannot use either.
                    this.DirectWindowDbClick(null, null);
                    return;
            }

            base.WndProc(ref m);
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {

            this.components = new System.ComponentModel.Container();
        }

        #endregion

    }
}
