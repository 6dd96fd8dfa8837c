namespace CopyVideo {
    partial class MainForm {
        private System.ComponentModel.IContainer components;
        private CustomUILib.NoCuesButton YiFenPingButton;
        private CustomUILib.NoCuesButton WebCamButton;
        private CustomUILib.NoCuesButton RecordScreenbutton;
        private CustomUILib.NoCuesButton ErFenPingButton;
        private CustomUILib.NoCuesButton SanFenPingButton;
        private System.Windows.Forms.Panel TopPanel;
        private CustomUILib.NoCuesButton CloseButton;
        private System.Windows.Forms.PictureBox LogPictureBox;
        private System.Windows.Forms.Panel OpertionPanel;
        private System.Windows.Forms.Label AdertiseLabel;
        private CustomUILib.NoCuesButton MinimizeButton;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem xxToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cccToolStripMenuItem;
        private CustomUILib.NoCuesButton HelpButton;

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.OpertionPanel = new System.Windows.Forms.Panel();
            this.YiFenPingButton = new CustomUILib.NoCuesButton();
            this.WebCamButton = new CustomUILib.NoCuesButton();
            this.RecordScreenbutton = new CustomUILib.NoCuesButton();
            this.ErFenPingButton = new CustomUILib.NoCuesButton();
            this.SanFenPingButton = new CustomUILib.NoCuesButton();
            this.TopPanel = new System.Windows.Forms.Panel();
            this.AdertiseLabel = new System.Windows.Forms.Label();
            this.LogPictureBox = new System.Windows.Forms.PictureBox();
            this.HelpButton = new CustomUILib.NoCuesButton();
            this.MinimizeButton = new CustomUILib.NoCuesButton();
            this.CloseButton = new CustomUILib.NoCuesButton();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.xxToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cccToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.OpertionPanel.SuspendLayout();
            this.TopPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.LogPictureBox)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // OpertionPanel
            // 
            this.OpertionPanel.BackgroundImage = global::CopyVideo.Properties.Resources.阳光录课宝_首页_bg;
            this.OpertionPanel.Controls.Add(this.YiFenPingButton);
            this.OpertionPanel.Controls.Add(this.WebCamButton);
            this.OpertionPanel.Controls.Add(this.RecordScreenbutton);
            this.OpertionPanel.Controls.Add(this.ErFenPingButton);
            this.OpertionPanel.Controls.Add(this.SanFenPingButton);
            this.OpertionPanel.Location = new System.Drawing.Point(0, 140);
            this.OpertionPanel.Name = "OpertionPanel";
            this.OpertionPanel.Size = new System.Drawing.Size(800, 410);
            this.OpertionPanel.TabIndex = 2;
            // 
            // YiFenPingButton
            // 
            this.YiFenPingButton.BackColor = System.Drawing.Color.Transparent;
            this.YiFenPingButton.FlatAppearance.BorderSize = 0;
            this.YiFenPingButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.YiFenPingButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.YiFenPingButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.YiFenPingButton.Image = ((System.Drawing.Image)(resources.GetObject("YiFenPingButton.Image")));
            this.YiFenPingButton.Location = new System.Drawing.Point(30, 10);
            this.YiFenPingButton.Name = "YiFenPingButton";
            this.YiFenPingButton.Size = new System.Drawing.Size(241, 181);
            this.YiFenPingButton.TabIndex = 0;
            this.YiFenPingButton.UseVisualStyleBackColor = false;
            this.YiFenPingButton.Click += new System.EventHandler(this.YiFenPingButton_Click);
            this.YiFenPingButton.MouseEnter += new System.EventHandler(this.YiFenPingButton_MouseEnter);
            this.YiFenPingButton.MouseLeave += new System.EventHandler(this.YiFenPingButton_MouseLeave);
            // 
            // WebCamButton
            // 
            this.WebCamButton.BackColor = System.Drawing.Color.Transparent;
            this.WebCamButton.FlatAppearance.BorderSize = 0;
            this.WebCamButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.WebCamButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.WebCamButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.WebCamButton.Image = ((System.Drawing.Image)(resources.GetObject("WebCamButton.Image")));
            this.WebCamButton.Location = new System.Drawing.Point(281, 10);
            this.WebCamButton.Name = "WebCamButton";
            this.WebCamButton.Size = new System.Drawing.Size(241, 181);
            this.WebCamButton.TabIndex = 0;
            this.WebCamButton.UseVisualStyleBackColor = false;
            this.WebCamButton.Click += new System.EventHandler(this.WebCamButton_Click);
            this.WebCamButton.MouseEnter += new System.EventHandler(this.WebCamButton_MouseEnter);
            this.WebCamButton.MouseLeave += new System.EventHandler(this.WebCamButton_MouseLeave);
            // 
            // RecordScreenbutton
            // 
            this.RecordScreenbutton.BackColor = System.Drawing.Color.Transparent;
            this.RecordScreenbutton.FlatAppearance.BorderSize = 0;
            this.RecordScreenbutton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.RecordScreenbutton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.RecordScreenbutton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.RecordScreenbutton.Image = global::CopyVideo.Properties.Resources.阳光录课宝_首页_07;
            this.RecordScreenbutton.Location = new System.Drawing.Point(532, 10);
            this.RecordScreenbutton.Name = "RecordScreenbutton";
            this.RecordScreenbutton.Size = new System.Drawing.Size(241, 369);
            this.RecordScreenbutton.TabIndex = 0;
            this.RecordScreenbutton.UseVisualStyleBackColor = false;
            this.RecordScreenbutton.Click += new System.EventHandler(this.RecordScreenbutton_Click);
            this.RecordScreenbutton.MouseEnter += new System.EventHandler(this.RecordScreenbutton_MouseEnter);
            this.RecordScreenbutton.MouseLeave += new System.EventHandler(this.RecordScreenbutton_MouseLeave);
            // 
            // ErFenPingButton
            // 
            this.ErFenPingButton.BackColor = System.Drawing.Color.Transparent;
            this.ErFenPingButton.FlatAppearance.BorderSize = 0;
            this.ErFenPingButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.ErFenPingButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.ErFenPingButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ErFenPingButton.Image = global::CopyVideo.Properties.Resources.阳光录课宝_首页_12;
            this.ErFenPingButton.Location = new System.Drawing.Point(30, 201);
            this.ErFenPingButton.Name = "ErFenPingButton";
            this.ErFenPingButton.Size = new System.Drawing.Size(241, 181);
            this.ErFenPingButton.TabIndex = 0;
            this.ErFenPingButton.UseVisualStyleBackColor = false;
            this.ErFenPingButton.Click += new System.EventHandler(this.ErFenPingButton_Click);
            this.ErFenPingButton.MouseEnter += new System.EventHandler(this.ErFenPingButton_MouseEnter);
            this.ErFenPingButton.MouseLeave += new System.EventHandler(this.ErFenPingButton_MouseLeave);
            // 
            // SanFenPingButton
            // 
            this.SanFenPingButton.BackColor = System.Drawing.Color.Transparent;
            this.SanFenPingButton.FlatAppearance.BorderSize = 0;
            this.SanFenPingButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.SanFenPingButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.SanFenPingButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.SanFenPingButton.Image = global::CopyVideo.Properties.Resources.阳光录课宝_首页_11;
            this.SanFenPingButton.Location = new System.Drawing.Point(281, 201);
            this.SanFenPingButton.Name = "SanFenPingButton";
            this.SanFenPingButton.Size = new System.Drawing.Size(241, 181);
            this.SanFenPingButton.TabIndex = 0;
            this.SanFenPingButton.UseVisualStyleBackColor = false;
            this.SanFenPingButton.Click += new System.EventHandler(this.SanFenPingButton_Click);
            this.SanFenPingButton.MouseEnter += new System.EventHandler(this.SanFenPingButton_MouseEnter);
            this.SanFenPingButton.MouseLeave += new System.EventHandler(this.SanFenPingButton_MouseLeave);
            // 
            // TopPanel
            // 
            this.TopPanel.BackColor = System.Drawing.Color.Transparent;
            this.TopPanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("TopPanel.BackgroundImage")));
            this.TopPanel.Controls.Add(this.AdertiseLabel);
            this.TopPanel.Controls.Add(this.LogPictureBox);
            this.TopPanel.Controls.Add(this.HelpButton);
            this.TopPanel.Controls.Add(this.MinimizeButton);
            this.TopPanel.Controls.Add(this.CloseButton);
            this.TopPanel.Location = new System.Drawing.Point(0, 0);
            this.TopPanel.Name = "TopPanel";
            this.TopPanel.Size = new System.Drawing.Size(800, 140);
            this.TopPanel.TabIndex = 1;
            this.TopPanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TopPanel_MouseDown);
            this.TopPanel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.TopPanel_MouseMove);
            this.TopPanel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.TopPanel_MouseUp);
            // 
            // AdertiseLabel
            // 
            this.AdertiseLabel.AutoSize = true;
            this.AdertiseLabel.Font = new System.Drawing.Font("微软雅黑", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.AdertiseLabel.ForeColor = System.Drawing.Color.White;
            this.AdertiseLabel.Location = new System.Drawing.Point(30, 63);
            this.AdertiseLabel.Name = "AdertiseLabel";
            this.AdertiseLabel.Size = new System.Drawing.Size(434, 41);
            this.AdertiseLabel.TabIndex = 2;
            this.AdertiseLabel.Text = "课程的精彩，帮您完美记录。";
            // 
            // LogPictureBox
            // 
            this.LogPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("LogPictureBox.Image")));
            this.LogPictureBox.Location = new System.Drawing.Point(30, 15);
            this.LogPictureBox.Name = "LogPictureBox";
            this.LogPictureBox.Size = new System.Drawing.Size(205, 39);
            this.LogPictureBox.TabIndex = 1;
            this.LogPictureBox.TabStop = false;
            // 
            // HelpButton
            // 
            this.HelpButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.HelpButton.BackColor = System.Drawing.Color.Transparent;
            this.HelpButton.FlatAppearance.BorderSize = 0;
            this.HelpButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.HelpButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.HelpButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.HelpButton.Image = global::CopyVideo.Properties.Resources.top_btn01;
            this.HelpButton.Location = new System.Drawing.Point(652, -2);
            this.HelpButton.Name = "HelpButton";
            this.HelpButton.Size = new System.Drawing.Size(42, 50);
            this.HelpButton.TabIndex = 0;
            this.HelpButton.UseVisualStyleBackColor = false;
            this.HelpButton.Click += new System.EventHandler(this.HelpButton_Click);
            this.HelpButton.MouseEnter += new System.EventHandler(this.HelpButton_MouseEnter);
            this.HelpButton.MouseLeave += new System.EventHandler(this.HelpButton_MouseLeave);
            // 
            // MinimizeButton
            // 
            this.MinimizeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.MinimizeButton.BackColor = System.Drawing.Color.Transparent;
            this.MinimizeButton.FlatAppearance.BorderSize = 0;
            this.MinimizeButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.MinimizeButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.MinimizeButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.MinimizeButton.Image = global::CopyVideo.Properties.Resources.阳光录课宝_首页_02;
            this.MinimizeButton.Location = new System.Drawing.Point(700, -2);
            this.MinimizeButton.Name = "MinimizeButton";
            this.MinimizeButton.Size = new System.Drawing.Size(42, 50);
            this.MinimizeButton.TabIndex = 0;
            this.MinimizeButton.UseVisualStyleBackColor = false;
            this.MinimizeButton.Click += new System.EventHandler(this.MinimizeButton_Click);
            this.MinimizeButton.MouseEnter += new System.EventHandler(this.MinimizeButton_MouseEnter);
            this.MinimizeButton.MouseLeave += new System.EventHandler(this.MinimizeButton_MouseLeave);
            // 
            // CloseButton
            // 
            this.CloseButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CloseButton.BackColor = System.Drawing.Color.Transparent;
            this.CloseButton.FlatAppearance.BorderSize = 0;
            this.CloseButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.CloseButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.CloseButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CloseButton.Image = global::CopyVideo.Properties.Resources.阳光录课宝_首页_04;
            this.CloseButton.Location = new System.Drawing.Point(748, -2);
            this.CloseButton.Name = "CloseButton";
            this.CloseButton.Size = new System.Drawing.Size(42, 50);
            this.CloseButton.TabIndex = 0;
            this.CloseButton.UseVisualStyleBackColor = false;
            this.CloseButton.Click += new System.EventHandler(this.CloseButton_Click);
            this.CloseButton.MouseEnter += new System.EventHandler(this.CloseButton_MouseEnter);
            this.CloseButton.MouseLeave += new System.EventHandler(this.CloseButton_MouseLeave);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.AutoSize = false;
            this.contextMenuStrip1.BackColor = System.Drawing.Color.White;
            this.contextMenuStrip1.DropShadowEnabled = false;
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.xxToolStripMenuItem,
            this.cccToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.contextMenuStrip1.Size = new System.Drawing.Size(96, 99);
            // 
            // xxToolStripMenuItem
            // 
            this.xxToolStripMenuItem.AutoSize = false;
            this.xxToolStripMenuItem.Image = global::CopyVideo.Properties.Resources.top_btn02;
            this.xxToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.xxToolStripMenuItem.Name = "xxToolStripMenuItem";
            this.xxToolStripMenuItem.Size = new System.Drawing.Size(178, 50);
            this.xxToolStripMenuItem.Text = "xx";
            this.xxToolStripMenuItem.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            // 
            // cccToolStripMenuItem
            // 
            this.cccToolStripMenuItem.Name = "cccToolStripMenuItem";
            this.cccToolStripMenuItem.Size = new System.Drawing.Size(98, 22);
            this.cccToolStripMenuItem.Text = "ccc ";
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 550);
            this.ControlBox = false;
            this.Controls.Add(this.OpertionPanel);
            this.Controls.Add(this.TopPanel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "阳光录课宝";
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.OpertionPanel.ResumeLayout(false);
            this.TopPanel.ResumeLayout(false);
            this.TopPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.LogPictureBox)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
