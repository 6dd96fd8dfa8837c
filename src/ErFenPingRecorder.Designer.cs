namespace CopyVideo
{
    partial class ErFenPingRecorder
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ErFenPingRecorder));
            this.RecordPanel = new System.Windows.Forms.Panel();
            this.outLineListView = new CustomUILib.OutLineListView();
            this.axFramerControl1 = new AxDSOFramer.AxFramerControl();
            this.OutLineImageList = new System.Windows.Forms.ImageList(this.components);
            this.RecordTimer = new System.Windows.Forms.Timer(this.components);
            this.TopPanel = new System.Windows.Forms.Panel();
            this.MinimizeButton = new CustomUILib.NoCuesButton();
            this.LogPictureBox = new System.Windows.Forms.PictureBox();
            this.CloseButton = new CustomUILib.NoCuesButton();
            this.TimerLabel = new System.Windows.Forms.Label();
            this.BottomPanel = new System.Windows.Forms.Panel();
            this.RevertPanel = new System.Windows.Forms.Panel();
            this.undoButton = new CustomUILib.CheckButton();
            this.deleteButton = new CustomUILib.CheckButton();
            this.cleanerButton = new CustomUILib.CheckButton();
            this.eraserButton = new CustomUILib.CheckButton();
            this.BeginRevertPictureBox = new System.Windows.Forms.PictureBox();
            this.PenPanel = new System.Windows.Forms.Panel();
            this.colorSelectButton6 = new CustomUILib.ColorSelectButton();
            this.colorSelectButton5 = new CustomUILib.ColorSelectButton();
            this.colorSelectButton4 = new CustomUILib.ColorSelectButton();
            this.colorSelectButton3 = new CustomUILib.ColorSelectButton();
            this.colorSelectButton2 = new CustomUILib.ColorSelectButton();
            this.colorSelectButton1 = new CustomUILib.ColorSelectButton();
            this.BeginDrawPictureBox = new System.Windows.Forms.PictureBox();
            this.pictPenBallL = new CustomUILib.PenSelectButton();
            this.pictPenBallM = new CustomUILib.PenSelectButton();
            this.pictPenBallS = new CustomUILib.PenSelectButton();
            this.StopButton = new CustomUILib.HoverButton();
            this.PauseButton = new CustomUILib.HoverButton();
            this.StartButton = new CustomUILib.HoverButton();
            this.TimerIcon = new System.Windows.Forms.PictureBox();
            this.FlashTimer = new System.Windows.Forms.Timer(this.components);
            this.RecordPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.axFramerControl1)).BeginInit();
            this.TopPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.LogPictureBox)).BeginInit();
            this.BottomPanel.SuspendLayout();
            this.RevertPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BeginRevertPictureBox)).BeginInit();
            this.PenPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BeginDrawPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TimerIcon)).BeginInit();
            this.SuspendLayout();
            // 
            // RecordPanel
            // 
            this.RecordPanel.BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
            this.RecordPanel.Controls.Add(this.outLineListView);
            this.RecordPanel.Controls.Add(this.axFramerControl1);
            this.RecordPanel.Location = new System.Drawing.Point(0, 50);
            this.RecordPanel.Margin = new System.Windows.Forms.Padding(0);
            this.RecordPanel.Name = "RecordPanel";
            this.RecordPanel.Size = new System.Drawing.Size(1024, 606);
            this.RecordPanel.TabIndex = 8;
            // 
            // outLineListView
            // 
            this.outLineListView.BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
            this.outLineListView.DownButtonImage = global::CopyVideo.Properties.Resources.阳光录课宝_三分屏_06_2_1_;
            this.outLineListView.Location = new System.Drawing.Point(0, 0);
            this.outLineListView.Name = "outLineListView";
            this.outLineListView.PressedDownButtonImage = global::CopyVideo.Properties.Resources.阳光录课宝_三分屏_32;
            this.outLineListView.PressedUpButtonImage = global::CopyVideo.Properties.Resources.阳光录课宝_三分屏_32_2_1_;
            this.outLineListView.ScrollBarWidth = 20;
            this.outLineListView.SelectedIndex = -1;
            this.outLineListView.Size = new System.Drawing.Size(268, 600);
            this.outLineListView.TabIndex = 12;
            this.outLineListView.ThumbActiveBorderColor = System.Drawing.Color.FromArgb(217, 221, 219);
            this.outLineListView.ThumbBorderColor = System.Drawing.Color.FromArgb(217, 221, 219);
            this.outLineListView.ThumbColor = System.Drawing.Color.FromArgb(236, 236, 236);
            this.outLineListView.UpButtonImage = global::CopyVideo.Properties.Resources.阳光录课宝_三分屏_06_1_;
            // 
            // axFramerControl1
            // 
            this.axFramerControl1.AllowDrop = true;
            this.axFramerControl1.Enabled = true;
            this.axFramerControl1.Location = new System.Drawing.Point(279, 0);
            this.axFramerControl1.Name = "axFramerControl1";
            this.axFramerControl1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axFramerControl1.OcxState")));
            this.axFramerControl1.Size = new System.Drawing.Size(742, 600);
            this.axFramerControl1.TabIndex = 10;
            // 
            // OutLineImageList
            // 
            this.OutLineImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.OutLineImageList.ImageSize = new System.Drawing.Size(16, 16);
            this.OutLineImageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // RecordTimer
            // 
            this.RecordTimer.Interval = 1000;
            this.RecordTimer.Tick += new System.EventHandler(this.RecordTimer_Tick);
            // 
            // TopPanel
            // 
            this.TopPanel.BackColor = System.Drawing.Color.FromArgb(77, 112, 176);
            this.TopPanel.Controls.Add(this.MinimizeButton);
            this.TopPanel.Controls.Add(this.LogPictureBox);
            this.TopPanel.Controls.Add(this.CloseButton);
            this.TopPanel.Location = new System.Drawing.Point(0, 0);
            this.TopPanel.Name = "TopPanel";
            this.TopPanel.Size = new System.Drawing.Size(1024, 50);
            this.TopPanel.TabIndex = 9;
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
            this.MinimizeButton.Location = new System.Drawing.Point(924, 4);
            this.MinimizeButton.Name = "MinimizeButton";
            this.MinimizeButton.Size = new System.Drawing.Size(42, 50);
            this.MinimizeButton.TabIndex = 2;
            this.MinimizeButton.UseVisualStyleBackColor = false;
            this.MinimizeButton.Click += new System.EventHandler(this.MinimizeButton_Click);
            this.MinimizeButton.MouseEnter += new System.EventHandler(this.MinimizeButton_MouseEnter);
            this.MinimizeButton.MouseLeave += new System.EventHandler(this.MinimizeButton_MouseLeave);
            // 
            // LogPictureBox
            // 
            this.LogPictureBox.Image = global::CopyVideo.Properties.Resources.阳光录课宝_首页_logo;
            this.LogPictureBox.Location = new System.Drawing.Point(30, 15);
            this.LogPictureBox.Name = "LogPictureBox";
            this.LogPictureBox.Size = new System.Drawing.Size(205, 39);
            this.LogPictureBox.TabIndex = 1;
            this.LogPictureBox.TabStop = false;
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
            this.CloseButton.Location = new System.Drawing.Point(972, 0);
            this.CloseButton.Name = "CloseButton";
            this.CloseButton.Size = new System.Drawing.Size(42, 50);
            this.CloseButton.TabIndex = 0;
            this.CloseButton.UseVisualStyleBackColor = false;
            this.CloseButton.Click += new System.EventHandler(this.CloseButton_Click);
            this.CloseButton.MouseEnter += new System.EventHandler(this.CloseButton_MouseEnter);
            this.CloseButton.MouseLeave += new System.EventHandler(this.CloseButton_MouseLeave);
            // 
            // TimerLabel
            // 
            this.TimerLabel.AutoSize = true;
            this.TimerLabel.BackColor = System.Drawing.Color.Transparent;
            this.TimerLabel.Font = new System.Drawing.Font("微软雅黑", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TimerLabel.ForeColor = System.Drawing.Color.FromArgb(77, 112, 176);
            this.TimerLabel.Location = new System.Drawing.Point(39, 15);
            this.TimerLabel.Name = "TimerLabel";
            this.TimerLabel.Size = new System.Drawing.Size(94, 28);
            this.TimerLabel.TabIndex = 33;
            this.TimerLabel.Text = "00:00:00";
            this.TimerLabel.Visible = false;
            // 
            // BottomPanel
            // 
            this.BottomPanel.BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
            this.BottomPanel.Controls.Add(this.RevertPanel);
            this.BottomPanel.Controls.Add(this.PenPanel);
            this.BottomPanel.Controls.Add(this.StopButton);
            this.BottomPanel.Controls.Add(this.PauseButton);
            this.BottomPanel.Controls.Add(this.StartButton);
            this.BottomPanel.Controls.Add(this.TimerIcon);
            this.BottomPanel.Controls.Add(this.TimerLabel);
            this.BottomPanel.Location = new System.Drawing.Point(0, 659);
            this.BottomPanel.Name = "BottomPanel";
            this.BottomPanel.Size = new System.Drawing.Size(1021, 70);
            this.BottomPanel.TabIndex = 7;
            // 
            // RevertPanel
            // 
            this.RevertPanel.BackColor = System.Drawing.Color.FromArgb(226, 226, 226);
            this.RevertPanel.BackgroundImage = global::CopyVideo.Properties.Resources.阳光录课宝_三分屏小005;
            this.RevertPanel.Controls.Add(this.undoButton);
            this.RevertPanel.Controls.Add(this.deleteButton);
            this.RevertPanel.Controls.Add(this.cleanerButton);
            this.RevertPanel.Controls.Add(this.eraserButton);
            this.RevertPanel.Controls.Add(this.BeginRevertPictureBox);
            this.RevertPanel.Location = new System.Drawing.Point(807, 10);
            this.RevertPanel.Name = "RevertPanel";
            this.RevertPanel.Size = new System.Drawing.Size(207, 50);
            this.RevertPanel.TabIndex = 52;
            // 
            // undoButton
            // 
            this.undoButton.BackgroundImage = global::CopyVideo.Properties.Resources.阳光录课宝_三分屏_62;
            this.undoButton.CheckedForeColor = System.Drawing.SystemColors.ControlText;
            this.undoButton.CheckedImage = global::CopyVideo.Properties.Resources.阳光录课宝_三分屏_62;
            this.undoButton.FlatAppearance.BorderSize = 0;
            this.undoButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.undoButton.Location = new System.Drawing.Point(162, 7);
            this.undoButton.Name = "undoButton";
            this.undoButton.SelectedImage = null;
            this.undoButton.Size = new System.Drawing.Size(35, 35);
            this.undoButton.TabIndex = 50;
            this.undoButton.UseVisualStyleBackColor = true;
            this.undoButton.Click += new System.EventHandler(this.undoButton_Click);
            // 
            // deleteButton
            // 
            this.deleteButton.BackgroundImage = global::CopyVideo.Properties.Resources.阳光录课宝_三分屏_55;
            this.deleteButton.CheckedForeColor = System.Drawing.SystemColors.ControlText;
            this.deleteButton.CheckedImage = global::CopyVideo.Properties.Resources.阳光录课宝_三分屏_55;
            this.deleteButton.FlatAppearance.BorderSize = 0;
            this.deleteButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.deleteButton.Location = new System.Drawing.Point(123, 7);
            this.deleteButton.Name = "deleteButton";
            this.deleteButton.SelectedImage = null;
            this.deleteButton.Size = new System.Drawing.Size(35, 35);
            this.deleteButton.TabIndex = 50;
            this.deleteButton.UseVisualStyleBackColor = true;
            this.deleteButton.Click += new System.EventHandler(this.deleteButton_Click);
            // 
            // cleanerButton
            // 
            this.cleanerButton.BackgroundImage = global::CopyVideo.Properties.Resources.阳光录课宝_三分屏_59_2;
            this.cleanerButton.CheckedForeColor = System.Drawing.SystemColors.ControlText;
            this.cleanerButton.CheckedImage = global::CopyVideo.Properties.Resources.阳光录课宝_三分屏_59_2;
            this.cleanerButton.FlatAppearance.BorderSize = 0;
            this.cleanerButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cleanerButton.Location = new System.Drawing.Point(84, 7);
            this.cleanerButton.Name = "cleanerButton";
            this.cleanerButton.SelectedImage = global::CopyVideo.Properties.Resources.阳光录课宝_三分屏_65;
            this.cleanerButton.Size = new System.Drawing.Size(35, 35);
            this.cleanerButton.TabIndex = 50;
            this.cleanerButton.UseVisualStyleBackColor = true;
            this.cleanerButton.Click += new System.EventHandler(this.RevertButton_Select);
            // 
            // eraserButton
            // 
            this.eraserButton.BackgroundImage = global::CopyVideo.Properties.Resources.阳光录课宝_三分屏_57;
            this.eraserButton.CheckedForeColor = System.Drawing.SystemColors.ControlText;
            this.eraserButton.CheckedImage = global::CopyVideo.Properties.Resources.阳光录课宝_三分屏_57;
            this.eraserButton.FlatAppearance.BorderSize = 0;
            this.eraserButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.eraserButton.Location = new System.Drawing.Point(45, 7);
            this.eraserButton.Name = "eraserButton";
            this.eraserButton.SelectedImage = global::CopyVideo.Properties.Resources.阳光录课宝_三分屏_65;
            this.eraserButton.Size = new System.Drawing.Size(35, 35);
            this.eraserButton.TabIndex = 50;
            this.eraserButton.UseVisualStyleBackColor = true;
            this.eraserButton.Click += new System.EventHandler(this.RevertButton_Select);
            // 
            // BeginRevertPictureBox
            // 
            this.BeginRevertPictureBox.Image = global::CopyVideo.Properties.Resources.阳光录课宝_三分屏_47;
            this.BeginRevertPictureBox.Location = new System.Drawing.Point(10, 10);
            this.BeginRevertPictureBox.Name = "BeginRevertPictureBox";
            this.BeginRevertPictureBox.Size = new System.Drawing.Size(21, 32);
            this.BeginRevertPictureBox.TabIndex = 49;
            this.BeginRevertPictureBox.TabStop = false;
            this.BeginRevertPictureBox.Click += new System.EventHandler(this.BeginRevertPictureBox_Click);
            // 
            // PenPanel
            // 
            this.PenPanel.BackColor = System.Drawing.Color.FromArgb(226, 226, 226);
            this.PenPanel.BackgroundImage = global::CopyVideo.Properties.Resources.阳光录课宝_三分屏小003;
            this.PenPanel.Controls.Add(this.colorSelectButton6);
            this.PenPanel.Controls.Add(this.colorSelectButton5);
            this.PenPanel.Controls.Add(this.colorSelectButton4);
            this.PenPanel.Controls.Add(this.colorSelectButton3);
            this.PenPanel.Controls.Add(this.colorSelectButton2);
            this.PenPanel.Controls.Add(this.colorSelectButton1);
            this.PenPanel.Controls.Add(this.BeginDrawPictureBox);
            this.PenPanel.Controls.Add(this.pictPenBallL);
            this.PenPanel.Controls.Add(this.pictPenBallM);
            this.PenPanel.Controls.Add(this.pictPenBallS);
            this.PenPanel.Location = new System.Drawing.Point(380, 10);
            this.PenPanel.Name = "PenPanel";
            this.PenPanel.Size = new System.Drawing.Size(411, 50);
            this.PenPanel.TabIndex = 53;
            // 
            // colorSelectButton6
            // 
            this.colorSelectButton6.BackgroundImage = global::CopyVideo.Properties.Resources.阳光录课宝_三分屏_49;
            this.colorSelectButton6.CheckedForeColor = System.Drawing.SystemColors.ControlText;
            this.colorSelectButton6.CheckedImage = global::CopyVideo.Properties.Resources.阳光录课宝_三分屏_46;
            this.colorSelectButton6.ColorForSelect = System.Drawing.Color.FromArgb(47, 47, 47);
            this.colorSelectButton6.FlatAppearance.BorderSize = 0;
            this.colorSelectButton6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.colorSelectButton6.Location = new System.Drawing.Point(362, 7);
            this.colorSelectButton6.Name = "colorSelectButton6";
            this.colorSelectButton6.Radius = 4;
            this.colorSelectButton6.SelectedImage = global::CopyVideo.Properties.Resources.阳光录课宝_三分屏_65;
            this.colorSelectButton6.Size = new System.Drawing.Size(35, 35);
            this.colorSelectButton6.TabIndex = 50;
            this.colorSelectButton6.UseVisualStyleBackColor = true;
            this.colorSelectButton6.Click += new System.EventHandler(this.Color_Select);
            // 
            // colorSelectButton5
            // 
            this.colorSelectButton5.BackgroundImage = global::CopyVideo.Properties.Resources.阳光录课宝_三分屏_49;
            this.colorSelectButton5.CheckedForeColor = System.Drawing.SystemColors.ControlText;
            this.colorSelectButton5.CheckedImage = global::CopyVideo.Properties.Resources.阳光录课宝_三分屏_46;
            this.colorSelectButton5.ColorForSelect = System.Drawing.Color.White;
            this.colorSelectButton5.FlatAppearance.BorderSize = 0;
            this.colorSelectButton5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.colorSelectButton5.Location = new System.Drawing.Point(323, 7);
            this.colorSelectButton5.Name = "colorSelectButton5";
            this.colorSelectButton5.Radius = 4;
            this.colorSelectButton5.SelectedImage = global::CopyVideo.Properties.Resources.阳光录课宝_三分屏_65;
            this.colorSelectButton5.Size = new System.Drawing.Size(35, 35);
            this.colorSelectButton5.TabIndex = 50;
            this.colorSelectButton5.UseVisualStyleBackColor = true;
            this.colorSelectButton5.Click += new System.EventHandler(this.Color_Select);
            // 
            // colorSelectButton4
            // 
            this.colorSelectButton4.BackgroundImage = global::CopyVideo.Properties.Resources.阳光录课宝_三分屏_49;
            this.colorSelectButton4.CheckedForeColor = System.Drawing.SystemColors.ControlText;
            this.colorSelectButton4.CheckedImage = global::CopyVideo.Properties.Resources.阳光录课宝_三分屏_46;
            this.colorSelectButton4.ColorForSelect = System.Drawing.Color.FromArgb(200, 75, 241);
            this.colorSelectButton4.FlatAppearance.BorderSize = 0;
            this.colorSelectButton4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.colorSelectButton4.Location = new System.Drawing.Point(284, 7);
            this.colorSelectButton4.Name = "colorSelectButton4";
            this.colorSelectButton4.Radius = 4;
            this.colorSelectButton4.SelectedImage = global::CopyVideo.Properties.Resources.阳光录课宝_三分屏_65;
            this.colorSelectButton4.Size = new System.Drawing.Size(35, 35);
            this.colorSelectButton4.TabIndex = 50;
            this.colorSelectButton4.UseVisualStyleBackColor = true;
            this.colorSelectButton4.Click += new System.EventHandler(this.Color_Select);
            // 
            // colorSelectButton3
            // 
            this.colorSelectButton3.BackgroundImage = global::CopyVideo.Properties.Resources.阳光录课宝_三分屏_49;
            this.colorSelectButton3.CheckedForeColor = System.Drawing.SystemColors.ControlText;
            this.colorSelectButton3.CheckedImage = global::CopyVideo.Properties.Resources.阳光录课宝_三分屏_46;
            this.colorSelectButton3.ColorForSelect = System.Drawing.Color.FromArgb(39, 186, 255);
            this.colorSelectButton3.FlatAppearance.BorderSize = 0;
            this.colorSelectButton3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.colorSelectButton3.Location = new System.Drawing.Point(245, 7);
            this.colorSelectButton3.Name = "colorSelectButton3";
            this.colorSelectButton3.Radius = 4;
            this.colorSelectButton3.SelectedImage = global::CopyVideo.Properties.Resources.阳光录课宝_三分屏_65;
            this.colorSelectButton3.Size = new System.Drawing.Size(35, 35);
            this.colorSelectButton3.TabIndex = 50;
            this.colorSelectButton3.UseVisualStyleBackColor = true;
            this.colorSelectButton3.Click += new System.EventHandler(this.Color_Select);
            // 
            // colorSelectButton2
            // 
            this.colorSelectButton2.BackgroundImage = global::CopyVideo.Properties.Resources.阳光录课宝_三分屏_49;
            this.colorSelectButton2.CheckedForeColor = System.Drawing.SystemColors.ControlText;
            this.colorSelectButton2.CheckedImage = global::CopyVideo.Properties.Resources.阳光录课宝_三分屏_46;
            this.colorSelectButton2.ColorForSelect = System.Drawing.Color.FromArgb(188, 239, 121);
            this.colorSelectButton2.FlatAppearance.BorderSize = 0;
            this.colorSelectButton2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.colorSelectButton2.Location = new System.Drawing.Point(206, 7);
            this.colorSelectButton2.Name = "colorSelectButton2";
            this.colorSelectButton2.Radius = 4;
            this.colorSelectButton2.SelectedImage = global::CopyVideo.Properties.Resources.阳光录课宝_三分屏_65;
            this.colorSelectButton2.Size = new System.Drawing.Size(35, 35);
            this.colorSelectButton2.TabIndex = 50;
            this.colorSelectButton2.UseVisualStyleBackColor = true;
            this.colorSelectButton2.Click += new System.EventHandler(this.Color_Select);
            // 
            // colorSelectButton1
            // 
            this.colorSelectButton1.BackgroundImage = global::CopyVideo.Properties.Resources.阳光录课宝_三分屏_49;
            this.colorSelectButton1.CheckedForeColor = System.Drawing.SystemColors.ControlText;
            this.colorSelectButton1.CheckedImage = global::CopyVideo.Properties.Resources.阳光录课宝_三分屏_46;
            this.colorSelectButton1.ColorForSelect = System.Drawing.Color.FromArgb(255, 66, 66);
            this.colorSelectButton1.FlatAppearance.BorderSize = 0;
            this.colorSelectButton1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.colorSelectButton1.Location = new System.Drawing.Point(167, 7);
            this.colorSelectButton1.Name = "colorSelectButton1";
            this.colorSelectButton1.Radius = 4;
            this.colorSelectButton1.SelectedImage = global::CopyVideo.Properties.Resources.阳光录课宝_三分屏_65;
            this.colorSelectButton1.Size = new System.Drawing.Size(35, 35);
            this.colorSelectButton1.TabIndex = 50;
            this.colorSelectButton1.UseVisualStyleBackColor = true;
            this.colorSelectButton1.Click += new System.EventHandler(this.Color_Select);
            // 
            // BeginDrawPictureBox
            // 
            this.BeginDrawPictureBox.Image = global::CopyVideo.Properties.Resources.阳光录课宝_三分屏_53;
            this.BeginDrawPictureBox.Location = new System.Drawing.Point(10, 10);
            this.BeginDrawPictureBox.Name = "BeginDrawPictureBox";
            this.BeginDrawPictureBox.Size = new System.Drawing.Size(26, 30);
            this.BeginDrawPictureBox.TabIndex = 49;
            this.BeginDrawPictureBox.TabStop = false;
            this.BeginDrawPictureBox.Click += new System.EventHandler(this.BeginDrawPictureBox_Click_1);
            // 
            // pictPenBallL
            // 
            this.pictPenBallL.BackgroundImage = global::CopyVideo.Properties.Resources.阳光录课宝_三分屏_46;
            this.pictPenBallL.CheckedEclipseColor = System.Drawing.Color.FromArgb(119, 119, 119);
            this.pictPenBallL.CheckedForeColor = System.Drawing.SystemColors.ControlText;
            this.pictPenBallL.CheckedImage = null;
            this.pictPenBallL.EclipseColor = System.Drawing.Color.FromArgb(119, 119, 119);
            this.pictPenBallL.EclipseRadius = 9;
            this.pictPenBallL.FlatAppearance.BorderSize = 0;
            this.pictPenBallL.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.pictPenBallL.Location = new System.Drawing.Point(118, 7);
            this.pictPenBallL.Name = "pictPenBallL";
            this.pictPenBallL.SelectedImage = global::CopyVideo.Properties.Resources.阳光录课宝_三分屏_65;
            this.pictPenBallL.Size = new System.Drawing.Size(35, 35);
            this.pictPenBallL.TabIndex = 48;
            this.pictPenBallL.UseVisualStyleBackColor = true;
            this.pictPenBallL.Click += new System.EventHandler(this.Pen_Select);
            // 
            // pictPenBallM
            // 
            this.pictPenBallM.BackgroundImage = global::CopyVideo.Properties.Resources.阳光录课宝_三分屏_46;
            this.pictPenBallM.CheckedEclipseColor = System.Drawing.Color.FromArgb(119, 119, 119);
            this.pictPenBallM.CheckedForeColor = System.Drawing.SystemColors.ControlText;
            this.pictPenBallM.CheckedImage = null;
            this.pictPenBallM.EclipseColor = System.Drawing.Color.FromArgb(119, 119, 119);
            this.pictPenBallM.EclipseRadius = 6;
            this.pictPenBallM.FlatAppearance.BorderSize = 0;
            this.pictPenBallM.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.pictPenBallM.Location = new System.Drawing.Point(79, 7);
            this.pictPenBallM.Name = "pictPenBallM";
            this.pictPenBallM.SelectedImage = global::CopyVideo.Properties.Resources.阳光录课宝_三分屏_65;
            this.pictPenBallM.Size = new System.Drawing.Size(35, 35);
            this.pictPenBallM.TabIndex = 48;
            this.pictPenBallM.UseVisualStyleBackColor = true;
            this.pictPenBallM.Click += new System.EventHandler(this.Pen_Select);
            // 
            // pictPenBallS
            // 
            this.pictPenBallS.BackgroundImage = global::CopyVideo.Properties.Resources.阳光录课宝_三分屏_46;
            this.pictPenBallS.CheckedEclipseColor = System.Drawing.Color.FromArgb(119, 119, 119);
            this.pictPenBallS.CheckedForeColor = System.Drawing.SystemColors.ControlText;
            this.pictPenBallS.CheckedImage = null;
            this.pictPenBallS.EclipseColor = System.Drawing.Color.FromArgb(119, 119, 119);
            this.pictPenBallS.EclipseRadius = 4;
            this.pictPenBallS.FlatAppearance.BorderSize = 0;
            this.pictPenBallS.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.pictPenBallS.Location = new System.Drawing.Point(40, 7);
            this.pictPenBallS.Name = "pictPenBallS";
            this.pictPenBallS.SelectedImage = global::CopyVideo.Properties.Resources.阳光录课宝_三分屏_65;
            this.pictPenBallS.Size = new System.Drawing.Size(35, 35);
            this.pictPenBallS.TabIndex = 48;
            this.pictPenBallS.UseVisualStyleBackColor = true;
            this.pictPenBallS.Click += new System.EventHandler(this.Pen_Select);
            // 
            // StopButton
            // 
            this.StopButton.Active = true;
            this.StopButton.BackgroundImage = global::CopyVideo.Properties.Resources.阳光录课宝_三分屏_37;
            this.StopButton.DisabledForeColor = System.Drawing.Color.White;
            this.StopButton.DisabledImage = global::CopyVideo.Properties.Resources.阳光录课宝_三分屏_38;
            this.StopButton.FlatAppearance.BorderSize = 0;
            this.StopButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.StopButton.Font = new System.Drawing.Font("微软雅黑", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.StopButton.ForeColor = System.Drawing.Color.White;
            this.StopButton.HoveredForeColor = System.Drawing.Color.White;
            this.StopButton.HoveredImage = global::CopyVideo.Properties.Resources.阳光录课宝_三分屏_39;
            this.StopButton.Location = new System.Drawing.Point(283, 15);
            this.StopButton.Name = "StopButton";
            this.StopButton.NormalForeColor = System.Drawing.Color.FromArgb(85, 85, 85);
            this.StopButton.NormalImage = global::CopyVideo.Properties.Resources.阳光录课宝_三分屏_37;
            this.StopButton.Size = new System.Drawing.Size(66, 36);
            this.StopButton.TabIndex = 35;
            this.StopButton.Text = "停止";
            this.StopButton.UseVisualStyleBackColor = true;
            this.StopButton.Click += new System.EventHandler(this.StopButton_Click);
            // 
            // PauseButton
            // 
            this.PauseButton.Active = true;
            this.PauseButton.BackgroundImage = global::CopyVideo.Properties.Resources.阳光录课宝_三分屏_37;
            this.PauseButton.DisabledForeColor = System.Drawing.Color.White;
            this.PauseButton.DisabledImage = global::CopyVideo.Properties.Resources.阳光录课宝_三分屏_38;
            this.PauseButton.FlatAppearance.BorderSize = 0;
            this.PauseButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.PauseButton.Font = new System.Drawing.Font("微软雅黑", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.PauseButton.ForeColor = System.Drawing.Color.FromArgb(85, 85, 85);
            this.PauseButton.HoveredForeColor = System.Drawing.Color.White;
            this.PauseButton.HoveredImage = global::CopyVideo.Properties.Resources.阳光录课宝_三分屏_39;
            this.PauseButton.Location = new System.Drawing.Point(213, 15);
            this.PauseButton.Name = "PauseButton";
            this.PauseButton.NormalForeColor = System.Drawing.Color.FromArgb(85, 85, 85);
            this.PauseButton.NormalImage = global::CopyVideo.Properties.Resources.阳光录课宝_三分屏_37;
            this.PauseButton.Size = new System.Drawing.Size(66, 36);
            this.PauseButton.TabIndex = 35;
            this.PauseButton.Text = "暂停";
            this.PauseButton.UseVisualStyleBackColor = true;
            this.PauseButton.Click += new System.EventHandler(this.PauseButton_Click);
            // 
            // StartButton
            // 
            this.StartButton.Active = true;
            this.StartButton.BackgroundImage = global::CopyVideo.Properties.Resources.阳光录课宝_三分屏_37;
            this.StartButton.DisabledForeColor = System.Drawing.Color.White;
            this.StartButton.DisabledImage = global::CopyVideo.Properties.Resources.阳光录课宝_三分屏_38;
            this.StartButton.FlatAppearance.BorderSize = 0;
            this.StartButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.StartButton.Font = new System.Drawing.Font("微软雅黑", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.StartButton.ForeColor = System.Drawing.Color.FromArgb(85, 85, 85);
            this.StartButton.HoveredForeColor = System.Drawing.Color.White;
            this.StartButton.HoveredImage = global::CopyVideo.Properties.Resources.阳光录课宝_三分屏_39;
            this.StartButton.Location = new System.Drawing.Point(143, 15);
            this.StartButton.Name = "StartButton";
            this.StartButton.NormalForeColor = System.Drawing.Color.FromArgb(85, 85, 85);
            this.StartButton.NormalImage = global::CopyVideo.Properties.Resources.阳光录课宝_三分屏_37;
            this.StartButton.Size = new System.Drawing.Size(66, 36);
            this.StartButton.TabIndex = 35;
            this.StartButton.Text = "开始";
            this.StartButton.UseVisualStyleBackColor = true;
            this.StartButton.Click += new System.EventHandler(this.StartButton_Click);
            // 
            // TimerIcon
            // 
            this.TimerIcon.BackColor = System.Drawing.Color.Transparent;
            this.TimerIcon.Image = global::CopyVideo.Properties.Resources.阳光录课宝_三分屏_50;
            this.TimerIcon.Location = new System.Drawing.Point(10, 15);
            this.TimerIcon.Name = "TimerIcon";
            this.TimerIcon.Size = new System.Drawing.Size(25, 25);
            this.TimerIcon.TabIndex = 34;
            this.TimerIcon.TabStop = false;
            this.TimerIcon.Visible = false;
            // 
            // ErFenPingRecorder
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Controls.Add(this.TopPanel);
            this.Controls.Add(this.RecordPanel);
            this.Controls.Add(this.BottomPanel);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ErFenPingRecorder";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "阳光录课宝";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Activated += new System.EventHandler(this.ErFenPingRecorder_Activated);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ErFenPingRecorder_FormClosed);
            this.Load += new System.EventHandler(this.ErFenPingRecorder_Load);
            this.SizeChanged += new System.EventHandler(this.ErFenPingRecorder_SizeChanged);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ErFenPingRecorder_MouseMove);
            this.Resize += new System.EventHandler(this.ErFenPingRecorder_Resize);
            this.RecordPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.axFramerControl1)).EndInit();
            this.TopPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.LogPictureBox)).EndInit();
            this.BottomPanel.ResumeLayout(false);
            this.BottomPanel.PerformLayout();
            this.RevertPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.BeginRevertPictureBox)).EndInit();
            this.PenPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.BeginDrawPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TimerIcon)).EndInit();
            this.ResumeLayout(false);

        }

        protected System.Windows.Forms.Panel RecordPanel;
        protected AxDSOFramer.AxFramerControl axFramerControl1;
        private System.Windows.Forms.Timer RecordTimer;
        private System.Windows.Forms.ImageList OutLineImageList;
        protected CustomUILib.OutLineListView outLineListView;
        private System.Windows.Forms.Panel TopPanel;
        private System.Windows.Forms.PictureBox LogPictureBox;
        private CustomUILib.NoCuesButton CloseButton;
        private System.Windows.Forms.Label TimerLabel;
        private System.Windows.Forms.PictureBox TimerIcon;
        private System.Windows.Forms.Panel BottomPanel;
        private CustomUILib.HoverButton StartButton;
        private CustomUILib.HoverButton StopButton;
        private CustomUILib.HoverButton PauseButton;
        private System.Windows.Forms.Panel RevertPanel;
        private CustomUILib.CheckButton undoButton;
        private CustomUILib.CheckButton deleteButton;
        private CustomUILib.CheckButton cleanerButton;
        private CustomUILib.CheckButton eraserButton;
        private System.Windows.Forms.PictureBox BeginRevertPictureBox;
        private System.Windows.Forms.Panel PenPanel;
        private CustomUILib.ColorSelectButton colorSelectButton6;
        private CustomUILib.ColorSelectButton colorSelectButton5;
        private CustomUILib.ColorSelectButton colorSelectButton4;
        private CustomUILib.ColorSelectButton colorSelectButton3;
        private CustomUILib.ColorSelectButton colorSelectButton2;
        private CustomUILib.ColorSelectButton colorSelectButton1;
        private System.Windows.Forms.PictureBox BeginDrawPictureBox;
        private CustomUILib.PenSelectButton pictPenBallL;
        private CustomUILib.PenSelectButton pictPenBallM;
        private CustomUILib.PenSelectButton pictPenBallS;
        private System.Windows.Forms.Timer FlashTimer;
        private CustomUILib.NoCuesButton MinimizeButton;
    }
}
