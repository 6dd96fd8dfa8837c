/*
 * Shows one message in a small modal window that stays above other top-most windows; Show builds
 * it, then blocks until the OK button or the Enter key closes it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CustomUILib;

namespace CopyVideo
{
    /// <summary>
    /// The program's modal message box. It is top-most, so it shows above the top-most setting
    /// dialogs and recorder windows.
    /// </summary>
    public class MessageForm : SkinMain
    {
        private Label MessageLabel;
        private NoCuesButton OkButton;

        public MessageForm(string message)
        {
            InitializeComponent();
            MessageLabel.Text = message;
        }

        public static void Show(string message)
        {
            // The using block disposes the form once ShowDialog returns, because a form shown
            // modally is hidden, not disposed, when it closes.
            using (MessageForm form = new MessageForm(message))
            {
                form.ShowDialog();
            }
        }

        private void OkButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            this.MessageLabel = new System.Windows.Forms.Label();
            this.OkButton = new CustomUILib.NoCuesButton();
            this.SuspendLayout();
            // 
            // MessageLabel
            // 
            this.MessageLabel.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.MessageLabel.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.MessageLabel.Location = new System.Drawing.Point(20, 20);
            this.MessageLabel.Name = "MessageLabel";
            this.MessageLabel.Size = new System.Drawing.Size(320, 80);
            this.MessageLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // OkButton
            // 
            this.OkButton.BackColor = System.Drawing.Color.FromArgb(77, 112, 176);
            this.OkButton.FlatAppearance.BorderSize = 0;
            this.OkButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.OkButton.ForeColor = System.Drawing.Color.White;
            this.OkButton.Location = new System.Drawing.Point(130, 110);
            this.OkButton.Name = "OkButton";
            this.OkButton.Size = new System.Drawing.Size(100, 32);
            this.OkButton.Text = "确定";
            this.OkButton.UseVisualStyleBackColor = false;
            this.OkButton.Click += new System.EventHandler(this.OkButton_Click);
            // 
            // MessageForm
            // 
            this.AcceptButton = this.OkButton;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(360, 160);
            this.Controls.Add(this.MessageLabel);
            this.Controls.Add(this.OkButton);
            this.Name = "MessageForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "提示";
            this.TopMost = true;
            this.ResumeLayout(false);
        }
    }
}
