namespace CopyVideo
{
    partial class SanFenPingSetting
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SanFenPingSetting));
            this.label8 = new System.Windows.Forms.Label();
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.PageButtonPanel = new System.Windows.Forms.Panel();
            this.WaterMarkButtonPanel = new System.Windows.Forms.Panel();
            this.VideoAudioSetButtonPanel = new System.Windows.Forms.Panel();
            this.ShortCutSetButtonPanel = new System.Windows.Forms.Panel();
            this.RecordSetButtonPanel = new System.Windows.Forms.Panel();
            this.RecordSetPanel = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.OfficeFileSelectButton = new CustomUILib.HoverButton();
            this.PathSelectButton = new CustomUILib.HoverButton();
            this.OfficeFileName = new CCWin.SkinControl.SkinTextBox();
            this.FilePath = new CCWin.SkinControl.SkinTextBox();
            this.FileName = new CCWin.SkinControl.SkinTextBox();
            this.ShortCutPanel = new System.Windows.Forms.Panel();
            this.ResumeRecordPanel = new System.Windows.Forms.Panel();
            this.ResumeFuncKeyComboBox = new CustomUILib.AnyWarpComboBox();
            this.ResumeKeyComboBox = new CustomUILib.AnyWarpComboBox();
            this.panel6 = new System.Windows.Forms.Panel();
            this.label25 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.StopRecordPanel = new System.Windows.Forms.Panel();
            this.StopFuncKeyComboBox = new CustomUILib.AnyWarpComboBox();
            this.StopKeyComboBox = new CustomUILib.AnyWarpComboBox();
            this.panel5 = new System.Windows.Forms.Panel();
            this.label23 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.PauseRecordPanel = new System.Windows.Forms.Panel();
            this.PauseFuncKeyComboBox = new CustomUILib.AnyWarpComboBox();
            this.PauseKeyComboBox = new CustomUILib.AnyWarpComboBox();
            this.panel4 = new System.Windows.Forms.Panel();
            this.label21 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.StartRecordPanel = new System.Windows.Forms.Panel();
            this.StartFuncKeyComboBox = new CustomUILib.AnyWarpComboBox();
            this.StartKeyComboBox = new CustomUILib.AnyWarpComboBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.checkButton1 = new CustomUILib.CheckButton();
            this.VideoAudioPanel = new System.Windows.Forms.Panel();
            this.panel7 = new System.Windows.Forms.Panel();
            this.AudioVolume = new CustomUILib.AnyWarpProgressBar();
            this.RecordAudioCheckBox = new CustomUILib.CheckButton();
            this.label14 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.AudioDeviceList = new CustomUILib.AnyWarpComboBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label6 = new System.Windows.Forms.Label();
            this.FLVCheckButton = new CustomUILib.CheckButton();
            this.Mp4CheckButton = new CustomUILib.CheckButton();
            this.AVICheckButton = new CustomUILib.CheckButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.StandadQuality = new CustomUILib.CheckButton();
            this.HightQuality = new CustomUILib.CheckButton();
            this.SuperQuality = new CustomUILib.CheckButton();
            this.WebCamSetPanel = new System.Windows.Forms.Panel();
            this.PreviewPanel = new System.Windows.Forms.Panel();
            this.WebCamDeviceList = new CustomUILib.AnyWarpComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.TopPanel = new System.Windows.Forms.Panel();
            this.HelpButton = new CustomUILib.NoCuesButton();
            this.AdertiseLabel = new System.Windows.Forms.Label();
            this.IconPictureBox = new System.Windows.Forms.PictureBox();
            this.LogPictureBox = new System.Windows.Forms.PictureBox();
            this.MinimizeButton = new CustomUILib.NoCuesButton();
            this.CloseButton = new CustomUILib.NoCuesButton();
            this.NextButton = new CustomUILib.NoCuesButton();
            this.PreButton = new CustomUILib.NoCuesButton();
            this.openOfficeDialog = new System.Windows.Forms.OpenFileDialog();
            this.WaterMarkPanel = new System.Windows.Forms.Panel();
            this.MarkTypePanel = new System.Windows.Forms.Panel();
            this.StrWaterMarkPanel = new System.Windows.Forms.Panel();
            this.WaterMarkFontColor = new CustomUILib.ColorSelectButton();
            this.WaterMarkString = new CCWin.SkinControl.SkinTextBox();
            this.FontSizeComboBox = new CustomUILib.AnyWarpComboBox();
            this.FontComboBox = new CustomUILib.AnyWarpComboBox();
            this.label19 = new System.Windows.Forms.Label();
            this.PicWaterMarkPanel = new System.Windows.Forms.Panel();
            this.label18 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.WaterMarkPicSelectButton = new CustomUILib.HoverButton();
            this.WaterMarkPicPath = new CCWin.SkinControl.SkinTextBox();
            this.StrWaterMarkButtonPanel = new System.Windows.Forms.Panel();
            this.PicWaterMarkButtonPanel = new System.Windows.Forms.Panel();
            this.EnableWaterMark = new CustomUILib.CheckButton();
            this.CenterRadioButton = new System.Windows.Forms.RadioButton();
            this.LeftBottomRadioButton = new System.Windows.Forms.RadioButton();
            this.LeftTopRadioButton = new System.Windows.Forms.RadioButton();
            this.RighBottomRadioButton = new System.Windows.Forms.RadioButton();
            this.RightTopRadioButton = new System.Windows.Forms.RadioButton();
            this.label13 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.PageButtonPanel.SuspendLayout();
            this.RecordSetPanel.SuspendLayout();
            this.ShortCutPanel.SuspendLayout();
            this.ResumeRecordPanel.SuspendLayout();
            this.panel6.SuspendLayout();
            this.StopRecordPanel.SuspendLayout();
            this.panel5.SuspendLayout();
            this.PauseRecordPanel.SuspendLayout();
            this.panel4.SuspendLayout();
            this.StartRecordPanel.SuspendLayout();
            this.panel3.SuspendLayout();
            this.VideoAudioPanel.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.WebCamSetPanel.SuspendLayout();
            this.TopPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.IconPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LogPictureBox)).BeginInit();
            this.WaterMarkPanel.SuspendLayout();
            this.MarkTypePanel.SuspendLayout();
            this.StrWaterMarkPanel.SuspendLayout();
            this.PicWaterMarkPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("微软雅黑", 26.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label8.ForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.label8.Location = new System.Drawing.Point(20, 116);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(46, 46);
            this.label8.TabIndex = 5;
            this.label8.Text = "+";
            // 
            // PageButtonPanel
            // 
            this.PageButtonPanel.Controls.Add(this.WaterMarkButtonPanel);
            this.PageButtonPanel.Controls.Add(this.VideoAudioSetButtonPanel);
            this.PageButtonPanel.Controls.Add(this.ShortCutSetButtonPanel);
            this.PageButtonPanel.Controls.Add(this.RecordSetButtonPanel);
            this.PageButtonPanel.Location = new System.Drawing.Point(0, 140);
            this.PageButtonPanel.Name = "PageButtonPanel";
            this.PageButtonPanel.Size = new System.Drawing.Size(800, 50);
            this.PageButtonPanel.TabIndex = 6;
            // 
            // WaterMarkButtonPanel
            // 
            this.WaterMarkButtonPanel.BackColor = System.Drawing.Color.FromArgb(226, 226, 226);
            this.WaterMarkButtonPanel.BackgroundImage = CopyVideo.Properties.Resources.menu_04;
            this.WaterMarkButtonPanel.Location = new System.Drawing.Point(600, 0);
            this.WaterMarkButtonPanel.Name = "WaterMarkButtonPanel";
            this.WaterMarkButtonPanel.Size = new System.Drawing.Size(200, 50);
            this.WaterMarkButtonPanel.TabIndex = 2;
            this.WaterMarkButtonPanel.Click += new System.EventHandler(this.WaterMarkButtonPanel_Click);
            this.WaterMarkButtonPanel.MouseEnter += new System.EventHandler(this.WaterMarkButtonPanel_MouseEnter);
            this.WaterMarkButtonPanel.MouseLeave += new System.EventHandler(this.WaterMarkButtonPanel_MouseLeave);
            // 
            // VideoAudioSetButtonPanel
            // 
            this.VideoAudioSetButtonPanel.BackColor = System.Drawing.Color.FromArgb(226, 226, 226);
            this.VideoAudioSetButtonPanel.BackgroundImage = CopyVideo.Properties.Resources.menu_03;
            this.VideoAudioSetButtonPanel.Location = new System.Drawing.Point(400, 0);
            this.VideoAudioSetButtonPanel.Name = "VideoAudioSetButtonPanel";
            this.VideoAudioSetButtonPanel.Size = new System.Drawing.Size(200, 50);
            this.VideoAudioSetButtonPanel.TabIndex = 2;
            this.VideoAudioSetButtonPanel.Click += new System.EventHandler(this.VideoAudioSetButtonPanel_Click);
            this.VideoAudioSetButtonPanel.MouseEnter += new System.EventHandler(this.VideoAudioSetButtonPanel_MouseEnter);
            this.VideoAudioSetButtonPanel.MouseLeave += new System.EventHandler(this.VideoAudioSetButtonPanel_MouseLeave);
            // 
            // ShortCutSetButtonPanel
            // 
            this.ShortCutSetButtonPanel.BackColor = System.Drawing.Color.FromArgb(226, 226, 226);
            this.ShortCutSetButtonPanel.BackgroundImage = CopyVideo.Properties.Resources.menu_02;
            this.ShortCutSetButtonPanel.Location = new System.Drawing.Point(200, 0);
            this.ShortCutSetButtonPanel.Name = "ShortCutSetButtonPanel";
            this.ShortCutSetButtonPanel.Size = new System.Drawing.Size(200, 50);
            this.ShortCutSetButtonPanel.TabIndex = 1;
            this.ShortCutSetButtonPanel.Click += new System.EventHandler(this.ShortCutSetButtonPanel_Click);
            this.ShortCutSetButtonPanel.MouseEnter += new System.EventHandler(this.ShortCutSetButtonPanel_MouseEnter);
            this.ShortCutSetButtonPanel.MouseLeave += new System.EventHandler(this.ShortCutSetButtonPanel_MouseLeave);
            // 
            // RecordSetButtonPanel
            // 
            this.RecordSetButtonPanel.BackColor = System.Drawing.Color.FromArgb(226, 226, 226);
            this.RecordSetButtonPanel.BackgroundImage = CopyVideo.Properties.Resources.menu_01;
            this.RecordSetButtonPanel.Location = new System.Drawing.Point(0, 0);
            this.RecordSetButtonPanel.Name = "RecordSetButtonPanel";
            this.RecordSetButtonPanel.Size = new System.Drawing.Size(200, 50);
            this.RecordSetButtonPanel.TabIndex = 0;
            this.RecordSetButtonPanel.Click += new System.EventHandler(this.RecordSetButtonPanel_Click);
            this.RecordSetButtonPanel.MouseEnter += new System.EventHandler(this.RecordSetButtonPanel_MouseEnter);
            this.RecordSetButtonPanel.MouseLeave += new System.EventHandler(this.RecordSetButtonPanel_MouseLeave);
            // 
            // RecordSetPanel
            // 
            this.RecordSetPanel.BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
            this.RecordSetPanel.Controls.Add(this.label4);
            this.RecordSetPanel.Controls.Add(this.label3);
            this.RecordSetPanel.Controls.Add(this.label9);
            this.RecordSetPanel.Controls.Add(this.label1);
            this.RecordSetPanel.Controls.Add(this.OfficeFileSelectButton);
            this.RecordSetPanel.Controls.Add(this.PathSelectButton);
            this.RecordSetPanel.Controls.Add(this.OfficeFileName);
            this.RecordSetPanel.Controls.Add(this.FilePath);
            this.RecordSetPanel.Controls.Add(this.FileName);
            this.RecordSetPanel.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.RecordSetPanel.Location = new System.Drawing.Point(0, 190);
            this.RecordSetPanel.Name = "RecordSetPanel";
            this.RecordSetPanel.Size = new System.Drawing.Size(800, 280);
            this.RecordSetPanel.TabIndex = 7;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label4.Location = new System.Drawing.Point(-497, 217);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(74, 21);
            this.label4.TabIndex = 6;
            this.label4.Text = "录屏设置";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label3.Location = new System.Drawing.Point(50, 158);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(74, 21);
            this.label3.TabIndex = 6;
            this.label3.Text = "讲义导入";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label9.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label9.Location = new System.Drawing.Point(50, 100);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(74, 21);
            this.label9.TabIndex = 6;
            this.label9.Text = "视频路径";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label1.Location = new System.Drawing.Point(50, 46);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(74, 21);
            this.label1.TabIndex = 7;
            this.label1.Text = "视频名称";
            // 
            // OfficeFileSelectButton
            // 
            this.OfficeFileSelectButton.Active = true;
            this.OfficeFileSelectButton.BackgroundImage = CopyVideo.Properties.Resources.阳光录课宝_录制设置页_按钮;
            this.OfficeFileSelectButton.DisabledForeColor = System.Drawing.Color.Empty;
            this.OfficeFileSelectButton.DisabledImage = null;
            this.OfficeFileSelectButton.FlatAppearance.BorderSize = 0;
            this.OfficeFileSelectButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.OfficeFileSelectButton.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.OfficeFileSelectButton.HoveredForeColor = System.Drawing.Color.Empty;
            this.OfficeFileSelectButton.HoveredImage = CopyVideo.Properties.Resources.阳光录课宝_录制设置页_按钮hover;
            this.OfficeFileSelectButton.Location = new System.Drawing.Point(684, 151);
            this.OfficeFileSelectButton.Name = "OfficeFileSelectButton";
            this.OfficeFileSelectButton.NormalForeColor = System.Drawing.Color.Empty;
            this.OfficeFileSelectButton.NormalImage = CopyVideo.Properties.Resources.阳光录课宝_录制设置页_按钮;
            this.OfficeFileSelectButton.Size = new System.Drawing.Size(81, 36);
            this.OfficeFileSelectButton.TabIndex = 5;
            this.OfficeFileSelectButton.Text = "选择";
            this.OfficeFileSelectButton.UseVisualStyleBackColor = true;
            this.OfficeFileSelectButton.Click += new System.EventHandler(this.OfficeFileSelectButton_Click);
            // 
            // PathSelectButton
            // 
            this.PathSelectButton.Active = true;
            this.PathSelectButton.BackgroundImage = CopyVideo.Properties.Resources.阳光录课宝_录制设置页_按钮;
            this.PathSelectButton.DisabledForeColor = System.Drawing.Color.Empty;
            this.PathSelectButton.DisabledImage = null;
            this.PathSelectButton.FlatAppearance.BorderSize = 0;
            this.PathSelectButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.PathSelectButton.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.PathSelectButton.HoveredForeColor = System.Drawing.Color.Empty;
            this.PathSelectButton.HoveredImage = CopyVideo.Properties.Resources.阳光录课宝_录制设置页_按钮hover;
            this.PathSelectButton.Location = new System.Drawing.Point(684, 93);
            this.PathSelectButton.Name = "PathSelectButton";
            this.PathSelectButton.NormalForeColor = System.Drawing.Color.Empty;
            this.PathSelectButton.NormalImage = CopyVideo.Properties.Resources.阳光录课宝_录制设置页_按钮;
            this.PathSelectButton.Size = new System.Drawing.Size(81, 36);
            this.PathSelectButton.TabIndex = 5;
            this.PathSelectButton.Text = "选择";
            this.PathSelectButton.UseVisualStyleBackColor = true;
            this.PathSelectButton.Click += new System.EventHandler(this.PathSelectButton_Click);
            // 
            // OfficeFileName
            // 
            this.OfficeFileName.BackColor = System.Drawing.Color.Transparent;
            this.OfficeFileName.DownBack = null;
            this.OfficeFileName.Icon = null;
            this.OfficeFileName.IconIsButton = false;
            this.OfficeFileName.IconMouseState = CCWin.SkinClass.ControlState.Normal;
            this.OfficeFileName.IsPasswordChat = '\0';
            this.OfficeFileName.IsSystemPasswordChar = false;
            this.OfficeFileName.Lines = new string[0];
            this.OfficeFileName.Location = new System.Drawing.Point(139, 152);
            this.OfficeFileName.Margin = new System.Windows.Forms.Padding(0);
            this.OfficeFileName.MaxLength = 32767;
            this.OfficeFileName.MinimumSize = new System.Drawing.Size(28, 28);
            this.OfficeFileName.MouseBack = null;
            this.OfficeFileName.MouseState = CCWin.SkinClass.ControlState.Normal;
            this.OfficeFileName.Multiline = true;
            this.OfficeFileName.Name = "OfficeFileName";
            this.OfficeFileName.NormlBack = null;
            this.OfficeFileName.Padding = new System.Windows.Forms.Padding(10, 8, 5, 5);
            this.OfficeFileName.ReadOnly = false;
            this.OfficeFileName.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.OfficeFileName.Size = new System.Drawing.Size(537, 36);
            this.OfficeFileName.SkinTxt.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.OfficeFileName.SkinTxt.ForeColor = System.Drawing.Color.FromArgb(85, 85, 85);
            this.OfficeFileName.SkinTxt.Location = new System.Drawing.Point(0, 0);
            this.OfficeFileName.SkinTxt.Multiline = true;
            this.OfficeFileName.SkinTxt.Name = "BaseText";
            this.OfficeFileName.SkinTxt.Size = new System.Drawing.Size(100, 18);
            this.OfficeFileName.SkinTxt.TabIndex = 0;
            this.OfficeFileName.SkinTxt.WaterColor = System.Drawing.Color.FromArgb(127, 127, 127);
            this.OfficeFileName.SkinTxt.WaterText = "";
            this.OfficeFileName.TabIndex = 3;
            this.OfficeFileName.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.OfficeFileName.WaterColor = System.Drawing.Color.FromArgb(127, 127, 127);
            this.OfficeFileName.WaterText = "";
            this.OfficeFileName.WordWrap = true;
            // 
            // FilePath
            // 
            this.FilePath.BackColor = System.Drawing.Color.Transparent;
            this.FilePath.DownBack = null;
            this.FilePath.Icon = null;
            this.FilePath.IconIsButton = false;
            this.FilePath.IconMouseState = CCWin.SkinClass.ControlState.Normal;
            this.FilePath.IsPasswordChat = '\0';
            this.FilePath.IsSystemPasswordChar = false;
            this.FilePath.Lines = new string[0];
            this.FilePath.Location = new System.Drawing.Point(139, 93);
            this.FilePath.Margin = new System.Windows.Forms.Padding(0);
            this.FilePath.MaxLength = 32767;
            this.FilePath.MinimumSize = new System.Drawing.Size(28, 28);
            this.FilePath.MouseBack = null;
            this.FilePath.MouseState = CCWin.SkinClass.ControlState.Normal;
            this.FilePath.Multiline = true;
            this.FilePath.Name = "FilePath";
            this.FilePath.NormlBack = null;
            this.FilePath.Padding = new System.Windows.Forms.Padding(10, 8, 5, 5);
            this.FilePath.ReadOnly = false;
            this.FilePath.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.FilePath.Size = new System.Drawing.Size(537, 36);
            this.FilePath.SkinTxt.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FilePath.SkinTxt.ForeColor = System.Drawing.Color.FromArgb(85, 85, 85);
            this.FilePath.SkinTxt.Location = new System.Drawing.Point(0, 0);
            this.FilePath.SkinTxt.Multiline = true;
            this.FilePath.SkinTxt.Name = "BaseText";
            this.FilePath.SkinTxt.Size = new System.Drawing.Size(100, 18);
            this.FilePath.SkinTxt.TabIndex = 0;
            this.FilePath.SkinTxt.WaterColor = System.Drawing.Color.FromArgb(127, 127, 127);
            this.FilePath.SkinTxt.WaterText = "";
            this.FilePath.TabIndex = 3;
            this.FilePath.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.FilePath.WaterColor = System.Drawing.Color.FromArgb(127, 127, 127);
            this.FilePath.WaterText = "";
            this.FilePath.WordWrap = true;
            // 
            // FileName
            // 
            this.FileName.BackColor = System.Drawing.Color.Transparent;
            this.FileName.DownBack = null;
            this.FileName.Icon = null;
            this.FileName.IconIsButton = false;
            this.FileName.IconMouseState = CCWin.SkinClass.ControlState.Normal;
            this.FileName.IsPasswordChat = '\0';
            this.FileName.IsSystemPasswordChar = false;
            this.FileName.Lines = new string[0];
            this.FileName.Location = new System.Drawing.Point(139, 40);
            this.FileName.Margin = new System.Windows.Forms.Padding(0);
            this.FileName.MaxLength = 100;
            this.FileName.MinimumSize = new System.Drawing.Size(28, 28);
            this.FileName.MouseBack = null;
            this.FileName.MouseState = CCWin.SkinClass.ControlState.Normal;
            this.FileName.Multiline = true;
            this.FileName.Name = "FileName";
            this.FileName.NormlBack = null;
            this.FileName.Padding = new System.Windows.Forms.Padding(10, 8, 5, 5);
            this.FileName.ReadOnly = false;
            this.FileName.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.FileName.Size = new System.Drawing.Size(625, 36);
            this.FileName.SkinTxt.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FileName.SkinTxt.ForeColor = System.Drawing.Color.FromArgb(85, 85, 85);
            this.FileName.SkinTxt.Location = new System.Drawing.Point(0, 0);
            this.FileName.SkinTxt.MaxLength = 100;
            this.FileName.SkinTxt.Multiline = true;
            this.FileName.SkinTxt.Name = "BaseText";
            this.FileName.SkinTxt.Size = new System.Drawing.Size(100, 18);
            this.FileName.SkinTxt.TabIndex = 0;
            this.FileName.SkinTxt.WaterColor = System.Drawing.Color.FromArgb(127, 127, 127);
            this.FileName.SkinTxt.WaterText = "";
            this.FileName.TabIndex = 4;
            this.FileName.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.FileName.WaterColor = System.Drawing.Color.FromArgb(127, 127, 127);
            this.FileName.WaterText = "";
            this.FileName.WordWrap = true;
            // 
            // ShortCutPanel
            // 
            this.ShortCutPanel.BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
            this.ShortCutPanel.Controls.Add(this.ResumeRecordPanel);
            this.ShortCutPanel.Controls.Add(this.StopRecordPanel);
            this.ShortCutPanel.Controls.Add(this.PauseRecordPanel);
            this.ShortCutPanel.Controls.Add(this.StartRecordPanel);
            this.ShortCutPanel.Controls.Add(this.label10);
            this.ShortCutPanel.Controls.Add(this.checkButton1);
            this.ShortCutPanel.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.ShortCutPanel.Location = new System.Drawing.Point(0, 190);
            this.ShortCutPanel.Name = "ShortCutPanel";
            this.ShortCutPanel.Size = new System.Drawing.Size(800, 280);
            this.ShortCutPanel.TabIndex = 7;
            // 
            // ResumeRecordPanel
            // 
            this.ResumeRecordPanel.BackColor = System.Drawing.Color.FromArgb(226, 226, 226);
            this.ResumeRecordPanel.Controls.Add(this.ResumeFuncKeyComboBox);
            this.ResumeRecordPanel.Controls.Add(this.ResumeKeyComboBox);
            this.ResumeRecordPanel.Controls.Add(this.panel6);
            this.ResumeRecordPanel.Controls.Add(this.label26);
            this.ResumeRecordPanel.Location = new System.Drawing.Point(605, 40);
            this.ResumeRecordPanel.Name = "ResumeRecordPanel";
            this.ResumeRecordPanel.Size = new System.Drawing.Size(170, 219);
            this.ResumeRecordPanel.TabIndex = 17;
            // 
            // ResumeFuncKeyComboBox
            // 
            this.ResumeFuncKeyComboBox.BackColor = System.Drawing.Color.White;
            this.ResumeFuncKeyComboBox.BackGroundImage = CopyVideo.Properties.Resources.阳光录课宝_设置页_快捷键设置_10;
            this.ResumeFuncKeyComboBox.Color1 = System.Drawing.Color.White;
            this.ResumeFuncKeyComboBox.Color2 = System.Drawing.Color.Gainsboro;
            this.ResumeFuncKeyComboBox.Color3 = System.Drawing.Color.White;
            this.ResumeFuncKeyComboBox.Color4 = System.Drawing.Color.PaleGoldenrod;
            this.ResumeFuncKeyComboBox.DropDownButtonWidth = 20;
            this.ResumeFuncKeyComboBox.DropDownHeight = 200;
            this.ResumeFuncKeyComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ResumeFuncKeyComboBox.DropDownWidth = 131;
            this.ResumeFuncKeyComboBox.DroppedBackGroundImage = CopyVideo.Properties.Resources.阳光录课宝_设置页_快捷键设置_07;
            this.ResumeFuncKeyComboBox.DroppedDownForeColor = System.Drawing.Color.White;
            this.ResumeFuncKeyComboBox.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ResumeFuncKeyComboBox.IsDroppedDown = false;
            this.ResumeFuncKeyComboBox.Location = new System.Drawing.Point(20, 165);
            this.ResumeFuncKeyComboBox.MaxDropDownItems = 8;
            this.ResumeFuncKeyComboBox.Name = "ResumeFuncKeyComboBox";
            this.ResumeFuncKeyComboBox.SelectedIndex = -1;
            this.ResumeFuncKeyComboBox.SelectedItem = null;
            this.ResumeFuncKeyComboBox.Size = new System.Drawing.Size(131, 30);
            this.ResumeFuncKeyComboBox.Soreted = false;
            this.ResumeFuncKeyComboBox.TabIndex = 1;
            // 
            // ResumeKeyComboBox
            // 
            this.ResumeKeyComboBox.BackColor = System.Drawing.Color.White;
            this.ResumeKeyComboBox.BackGroundImage = CopyVideo.Properties.Resources.阳光录课宝_设置页_快捷键设置_10;
            this.ResumeKeyComboBox.Color1 = System.Drawing.Color.White;
            this.ResumeKeyComboBox.Color2 = System.Drawing.Color.Gainsboro;
            this.ResumeKeyComboBox.Color3 = System.Drawing.Color.White;
            this.ResumeKeyComboBox.Color4 = System.Drawing.Color.PaleGoldenrod;
            this.ResumeKeyComboBox.DropDownButtonWidth = 20;
            this.ResumeKeyComboBox.DropDownHeight = 200;
            this.ResumeKeyComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ResumeKeyComboBox.DropDownWidth = 131;
            this.ResumeKeyComboBox.DroppedBackGroundImage = CopyVideo.Properties.Resources.阳光录课宝_设置页_快捷键设置_07;
            this.ResumeKeyComboBox.DroppedDownForeColor = System.Drawing.Color.White;
            this.ResumeKeyComboBox.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ResumeKeyComboBox.IsDroppedDown = false;
            this.ResumeKeyComboBox.Location = new System.Drawing.Point(20, 80);
            this.ResumeKeyComboBox.MaxDropDownItems = 8;
            this.ResumeKeyComboBox.Name = "ResumeKeyComboBox";
            this.ResumeKeyComboBox.SelectedIndex = -1;
            this.ResumeKeyComboBox.SelectedItem = null;
            this.ResumeKeyComboBox.Size = new System.Drawing.Size(131, 30);
            this.ResumeKeyComboBox.Soreted = false;
            this.ResumeKeyComboBox.TabIndex = 1;
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.Color.FromArgb(219, 219, 219);
            this.panel6.Controls.Add(this.label25);
            this.panel6.Location = new System.Drawing.Point(0, 0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(170, 60);
            this.panel6.TabIndex = 0;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label25.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label25.Location = new System.Drawing.Point(40, 18);
            this.label25.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(74, 21);
            this.label25.TabIndex = 1;
            this.label25.Text = "继续录制";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Font = new System.Drawing.Font("微软雅黑", 26.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label26.ForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.label26.Location = new System.Drawing.Point(20, 116);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(46, 46);
            this.label26.TabIndex = 5;
            this.label26.Text = "+";
            // 
            // StopRecordPanel
            // 
            this.StopRecordPanel.BackColor = System.Drawing.Color.FromArgb(226, 226, 226);
            this.StopRecordPanel.Controls.Add(this.StopFuncKeyComboBox);
            this.StopRecordPanel.Controls.Add(this.StopKeyComboBox);
            this.StopRecordPanel.Controls.Add(this.panel5);
            this.StopRecordPanel.Controls.Add(this.label24);
            this.StopRecordPanel.Location = new System.Drawing.Point(410, 40);
            this.StopRecordPanel.Name = "StopRecordPanel";
            this.StopRecordPanel.Size = new System.Drawing.Size(170, 219);
            this.StopRecordPanel.TabIndex = 17;
            // 
            // StopFuncKeyComboBox
            // 
            this.StopFuncKeyComboBox.BackColor = System.Drawing.Color.White;
            this.StopFuncKeyComboBox.BackGroundImage = CopyVideo.Properties.Resources.阳光录课宝_设置页_快捷键设置_10;
            this.StopFuncKeyComboBox.Color1 = System.Drawing.Color.White;
            this.StopFuncKeyComboBox.Color2 = System.Drawing.Color.Gainsboro;
            this.StopFuncKeyComboBox.Color3 = System.Drawing.Color.White;
            this.StopFuncKeyComboBox.Color4 = System.Drawing.Color.PaleGoldenrod;
            this.StopFuncKeyComboBox.DropDownButtonWidth = 20;
            this.StopFuncKeyComboBox.DropDownHeight = 200;
            this.StopFuncKeyComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.StopFuncKeyComboBox.DropDownWidth = 131;
            this.StopFuncKeyComboBox.DroppedBackGroundImage = CopyVideo.Properties.Resources.阳光录课宝_设置页_快捷键设置_07;
            this.StopFuncKeyComboBox.DroppedDownForeColor = System.Drawing.Color.White;
            this.StopFuncKeyComboBox.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.StopFuncKeyComboBox.IsDroppedDown = false;
            this.StopFuncKeyComboBox.Location = new System.Drawing.Point(20, 165);
            this.StopFuncKeyComboBox.MaxDropDownItems = 8;
            this.StopFuncKeyComboBox.Name = "StopFuncKeyComboBox";
            this.StopFuncKeyComboBox.SelectedIndex = -1;
            this.StopFuncKeyComboBox.SelectedItem = null;
            this.StopFuncKeyComboBox.Size = new System.Drawing.Size(131, 30);
            this.StopFuncKeyComboBox.Soreted = false;
            this.StopFuncKeyComboBox.TabIndex = 1;
            // 
            // StopKeyComboBox
            // 
            this.StopKeyComboBox.BackColor = System.Drawing.Color.White;
            this.StopKeyComboBox.BackGroundImage = CopyVideo.Properties.Resources.阳光录课宝_设置页_快捷键设置_10;
            this.StopKeyComboBox.Color1 = System.Drawing.Color.White;
            this.StopKeyComboBox.Color2 = System.Drawing.Color.Gainsboro;
            this.StopKeyComboBox.Color3 = System.Drawing.Color.White;
            this.StopKeyComboBox.Color4 = System.Drawing.Color.PaleGoldenrod;
            this.StopKeyComboBox.DropDownButtonWidth = 20;
            this.StopKeyComboBox.DropDownHeight = 200;
            this.StopKeyComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.StopKeyComboBox.DropDownWidth = 131;
            this.StopKeyComboBox.DroppedBackGroundImage = CopyVideo.Properties.Resources.阳光录课宝_设置页_快捷键设置_07;
            this.StopKeyComboBox.DroppedDownForeColor = System.Drawing.Color.White;
            this.StopKeyComboBox.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.StopKeyComboBox.IsDroppedDown = false;
            this.StopKeyComboBox.Location = new System.Drawing.Point(20, 80);
            this.StopKeyComboBox.MaxDropDownItems = 8;
            this.StopKeyComboBox.Name = "StopKeyComboBox";
            this.StopKeyComboBox.SelectedIndex = -1;
            this.StopKeyComboBox.SelectedItem = null;
            this.StopKeyComboBox.Size = new System.Drawing.Size(131, 30);
            this.StopKeyComboBox.Soreted = false;
            this.StopKeyComboBox.TabIndex = 1;
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.FromArgb(219, 219, 219);
            this.panel5.Controls.Add(this.label23);
            this.panel5.Location = new System.Drawing.Point(0, 0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(170, 60);
            this.panel5.TabIndex = 0;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label23.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label23.Location = new System.Drawing.Point(40, 18);
            this.label23.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(74, 21);
            this.label23.TabIndex = 1;
            this.label23.Text = "停止录制";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Font = new System.Drawing.Font("微软雅黑", 26.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label24.ForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.label24.Location = new System.Drawing.Point(20, 116);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(46, 46);
            this.label24.TabIndex = 5;
            this.label24.Text = "+";
            // 
            // PauseRecordPanel
            // 
            this.PauseRecordPanel.BackColor = System.Drawing.Color.FromArgb(226, 226, 226);
            this.PauseRecordPanel.Controls.Add(this.PauseFuncKeyComboBox);
            this.PauseRecordPanel.Controls.Add(this.PauseKeyComboBox);
            this.PauseRecordPanel.Controls.Add(this.panel4);
            this.PauseRecordPanel.Controls.Add(this.label22);
            this.PauseRecordPanel.Location = new System.Drawing.Point(220, 40);
            this.PauseRecordPanel.Name = "PauseRecordPanel";
            this.PauseRecordPanel.Size = new System.Drawing.Size(170, 219);
            this.PauseRecordPanel.TabIndex = 17;
            // 
            // PauseFuncKeyComboBox
            // 
            this.PauseFuncKeyComboBox.BackColor = System.Drawing.Color.White;
            this.PauseFuncKeyComboBox.BackGroundImage = CopyVideo.Properties.Resources.阳光录课宝_设置页_快捷键设置_10;
            this.PauseFuncKeyComboBox.Color1 = System.Drawing.Color.White;
            this.PauseFuncKeyComboBox.Color2 = System.Drawing.Color.Gainsboro;
            this.PauseFuncKeyComboBox.Color3 = System.Drawing.Color.White;
            this.PauseFuncKeyComboBox.Color4 = System.Drawing.Color.PaleGoldenrod;
            this.PauseFuncKeyComboBox.DropDownButtonWidth = 20;
            this.PauseFuncKeyComboBox.DropDownHeight = 200;
            this.PauseFuncKeyComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.PauseFuncKeyComboBox.DropDownWidth = 131;
            this.PauseFuncKeyComboBox.DroppedBackGroundImage = CopyVideo.Properties.Resources.阳光录课宝_设置页_快捷键设置_07;
            this.PauseFuncKeyComboBox.DroppedDownForeColor = System.Drawing.Color.White;
            this.PauseFuncKeyComboBox.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.PauseFuncKeyComboBox.IsDroppedDown = false;
            this.PauseFuncKeyComboBox.Location = new System.Drawing.Point(20, 165);
            this.PauseFuncKeyComboBox.MaxDropDownItems = 8;
            this.PauseFuncKeyComboBox.Name = "PauseFuncKeyComboBox";
            this.PauseFuncKeyComboBox.SelectedIndex = -1;
            this.PauseFuncKeyComboBox.SelectedItem = null;
            this.PauseFuncKeyComboBox.Size = new System.Drawing.Size(131, 30);
            this.PauseFuncKeyComboBox.Soreted = false;
            this.PauseFuncKeyComboBox.TabIndex = 1;
            // 
            // PauseKeyComboBox
            // 
            this.PauseKeyComboBox.BackColor = System.Drawing.Color.White;
            this.PauseKeyComboBox.BackGroundImage = CopyVideo.Properties.Resources.阳光录课宝_设置页_快捷键设置_10;
            this.PauseKeyComboBox.Color1 = System.Drawing.Color.White;
            this.PauseKeyComboBox.Color2 = System.Drawing.Color.Gainsboro;
            this.PauseKeyComboBox.Color3 = System.Drawing.Color.White;
            this.PauseKeyComboBox.Color4 = System.Drawing.Color.PaleGoldenrod;
            this.PauseKeyComboBox.DropDownButtonWidth = 20;
            this.PauseKeyComboBox.DropDownHeight = 200;
            this.PauseKeyComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.PauseKeyComboBox.DropDownWidth = 131;
            this.PauseKeyComboBox.DroppedBackGroundImage = CopyVideo.Properties.Resources.阳光录课宝_设置页_快捷键设置_07;
            this.PauseKeyComboBox.DroppedDownForeColor = System.Drawing.Color.White;
            this.PauseKeyComboBox.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.PauseKeyComboBox.IsDroppedDown = false;
            this.PauseKeyComboBox.Location = new System.Drawing.Point(20, 80);
            this.PauseKeyComboBox.MaxDropDownItems = 8;
            this.PauseKeyComboBox.Name = "PauseKeyComboBox";
            this.PauseKeyComboBox.SelectedIndex = -1;
            this.PauseKeyComboBox.SelectedItem = null;
            this.PauseKeyComboBox.Size = new System.Drawing.Size(131, 30);
            this.PauseKeyComboBox.Soreted = false;
            this.PauseKeyComboBox.TabIndex = 1;
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.FromArgb(219, 219, 219);
            this.panel4.Controls.Add(this.label21);
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(170, 60);
            this.panel4.TabIndex = 0;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label21.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label21.Location = new System.Drawing.Point(40, 18);
            this.label21.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(74, 21);
            this.label21.TabIndex = 1;
            this.label21.Text = "暂停录制";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Font = new System.Drawing.Font("微软雅黑", 26.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label22.ForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.label22.Location = new System.Drawing.Point(20, 116);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(46, 46);
            this.label22.TabIndex = 5;
            this.label22.Text = "+";
            // 
            // StartRecordPanel
            // 
            this.StartRecordPanel.BackColor = System.Drawing.Color.FromArgb(226, 226, 226);
            this.StartRecordPanel.Controls.Add(this.StartFuncKeyComboBox);
            this.StartRecordPanel.Controls.Add(this.StartKeyComboBox);
            this.StartRecordPanel.Controls.Add(this.panel3);
            this.StartRecordPanel.Controls.Add(this.label8);
            this.StartRecordPanel.Location = new System.Drawing.Point(30, 40);
            this.StartRecordPanel.Name = "StartRecordPanel";
            this.StartRecordPanel.Size = new System.Drawing.Size(170, 219);
            this.StartRecordPanel.TabIndex = 17;
            // 
            // StartFuncKeyComboBox
            // 
            this.StartFuncKeyComboBox.BackColor = System.Drawing.Color.White;
            this.StartFuncKeyComboBox.BackGroundImage = CopyVideo.Properties.Resources.阳光录课宝_设置页_快捷键设置_10;
            this.StartFuncKeyComboBox.Color1 = System.Drawing.Color.White;
            this.StartFuncKeyComboBox.Color2 = System.Drawing.Color.Gainsboro;
            this.StartFuncKeyComboBox.Color3 = System.Drawing.Color.White;
            this.StartFuncKeyComboBox.Color4 = System.Drawing.Color.PaleGoldenrod;
            this.StartFuncKeyComboBox.DropDownButtonWidth = 20;
            this.StartFuncKeyComboBox.DropDownHeight = 200;
            this.StartFuncKeyComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.StartFuncKeyComboBox.DropDownWidth = 131;
            this.StartFuncKeyComboBox.DroppedBackGroundImage = CopyVideo.Properties.Resources.阳光录课宝_设置页_快捷键设置_07;
            this.StartFuncKeyComboBox.DroppedDownForeColor = System.Drawing.Color.White;
            this.StartFuncKeyComboBox.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.StartFuncKeyComboBox.IsDroppedDown = false;
            this.StartFuncKeyComboBox.Location = new System.Drawing.Point(20, 165);
            this.StartFuncKeyComboBox.MaxDropDownItems = 8;
            this.StartFuncKeyComboBox.Name = "StartFuncKeyComboBox";
            this.StartFuncKeyComboBox.SelectedIndex = -1;
            this.StartFuncKeyComboBox.SelectedItem = null;
            this.StartFuncKeyComboBox.Size = new System.Drawing.Size(131, 30);
            this.StartFuncKeyComboBox.Soreted = false;
            this.StartFuncKeyComboBox.TabIndex = 1;
            // 
            // StartKeyComboBox
            // 
            this.StartKeyComboBox.BackColor = System.Drawing.Color.White;
            this.StartKeyComboBox.BackGroundImage = CopyVideo.Properties.Resources.阳光录课宝_设置页_快捷键设置_10;
            this.StartKeyComboBox.Color1 = System.Drawing.Color.White;
            this.StartKeyComboBox.Color2 = System.Drawing.Color.Gainsboro;
            this.StartKeyComboBox.Color3 = System.Drawing.Color.White;
            this.StartKeyComboBox.Color4 = System.Drawing.Color.PaleGoldenrod;
            this.StartKeyComboBox.DropDownButtonWidth = 20;
            this.StartKeyComboBox.DropDownHeight = 200;
            this.StartKeyComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.StartKeyComboBox.DropDownWidth = 131;
            this.StartKeyComboBox.DroppedBackGroundImage = CopyVideo.Properties.Resources.阳光录课宝_设置页_快捷键设置_07;
            this.StartKeyComboBox.DroppedDownForeColor = System.Drawing.Color.White;
            this.StartKeyComboBox.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.StartKeyComboBox.IsDroppedDown = false;
            this.StartKeyComboBox.Location = new System.Drawing.Point(20, 80);
            this.StartKeyComboBox.MaxDropDownItems = 8;
            this.StartKeyComboBox.Name = "StartKeyComboBox";
            this.StartKeyComboBox.SelectedIndex = -1;
            this.StartKeyComboBox.SelectedItem = null;
            this.StartKeyComboBox.Size = new System.Drawing.Size(131, 30);
            this.StartKeyComboBox.Soreted = false;
            this.StartKeyComboBox.TabIndex = 1;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.FromArgb(219, 219, 219);
            this.panel3.Controls.Add(this.label11);
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(170, 60);
            this.panel3.TabIndex = 0;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label11.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label11.Location = new System.Drawing.Point(40, 18);
            this.label11.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(74, 21);
            this.label11.TabIndex = 1;
            this.label11.Text = "开始录制";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label10.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label10.Location = new System.Drawing.Point(-497, 217);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(74, 21);
            this.label10.TabIndex = 6;
            this.label10.Text = "录屏设置";
            // 
            // checkButton1
            // 
            this.checkButton1.BackgroundImage = CopyVideo.Properties.Resources.E__开工啦_2015work_阳光录课宝_new_阳光录课宝_录制设置页_08;
            this.checkButton1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.checkButton1.CheckedForeColor = System.Drawing.Color.White;
            this.checkButton1.CheckedImage = CopyVideo.Properties.Resources.E__开工啦_2015work_阳光录课宝_new_阳光录课宝_录制设置页_11;
            this.checkButton1.FlatAppearance.BorderSize = 0;
            this.checkButton1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.checkButton1.Font = new System.Drawing.Font("微软雅黑", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.checkButton1.Location = new System.Drawing.Point(637, 165);
            this.checkButton1.Name = "checkButton1";
            this.checkButton1.SelectedImage = null;
            this.checkButton1.Size = new System.Drawing.Size(20, 20);
            this.checkButton1.TabIndex = 5;
            this.checkButton1.UseVisualStyleBackColor = true;
            // 
            // VideoAudioPanel
            // 
            this.VideoAudioPanel.BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
            this.VideoAudioPanel.Controls.Add(this.panel7);
            this.VideoAudioPanel.Controls.Add(this.panel2);
            this.VideoAudioPanel.Controls.Add(this.panel1);
            this.VideoAudioPanel.Controls.Add(this.WebCamSetPanel);
            this.VideoAudioPanel.Controls.Add(this.label28);
            this.VideoAudioPanel.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.VideoAudioPanel.Location = new System.Drawing.Point(0, 190);
            this.VideoAudioPanel.Name = "VideoAudioPanel";
            this.VideoAudioPanel.Size = new System.Drawing.Size(800, 280);
            this.VideoAudioPanel.TabIndex = 7;
            // 
            // panel7
            // 
            this.panel7.BackColor = System.Drawing.Color.FromArgb(226, 226, 226);
            this.panel7.Controls.Add(this.AudioVolume);
            this.panel7.Controls.Add(this.RecordAudioCheckBox);
            this.panel7.Controls.Add(this.label14);
            this.panel7.Controls.Add(this.label7);
            this.panel7.Controls.Add(this.label12);
            this.panel7.Controls.Add(this.AudioDeviceList);
            this.panel7.Location = new System.Drawing.Point(362, 158);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(410, 110);
            this.panel7.TabIndex = 12;
            // 
            // AudioVolume
            // 
            this.AudioVolume.BackColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.AudioVolume.ForeColor = System.Drawing.Color.FromArgb(77, 112, 176);
            this.AudioVolume.Location = new System.Drawing.Point(109, 75);
            this.AudioVolume.Name = "AudioVolume";
            this.AudioVolume.ProgressBarColor = System.Drawing.Color.FromArgb(77, 112, 176);
            this.AudioVolume.Size = new System.Drawing.Size(182, 12);
            this.AudioVolume.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.AudioVolume.TabIndex = 5;
            // 
            // RecordAudioCheckBox
            // 
            this.RecordAudioCheckBox.BackgroundImage = CopyVideo.Properties.Resources.E__开工啦_2015work_阳光录课宝_new_阳光录课宝_录制设置页_08;
            this.RecordAudioCheckBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.RecordAudioCheckBox.CheckedForeColor = System.Drawing.Color.White;
            this.RecordAudioCheckBox.CheckedImage = CopyVideo.Properties.Resources.E__开工啦_2015work_阳光录课宝_new_阳光录课宝_录制设置页_11;
            this.RecordAudioCheckBox.FlatAppearance.BorderSize = 0;
            this.RecordAudioCheckBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.RecordAudioCheckBox.Font = new System.Drawing.Font("微软雅黑", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.RecordAudioCheckBox.Location = new System.Drawing.Point(304, 69);
            this.RecordAudioCheckBox.Name = "RecordAudioCheckBox";
            this.RecordAudioCheckBox.SelectedImage = null;
            this.RecordAudioCheckBox.Size = new System.Drawing.Size(20, 20);
            this.RecordAudioCheckBox.TabIndex = 5;
            this.RecordAudioCheckBox.UseVisualStyleBackColor = true;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label14.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label14.Location = new System.Drawing.Point(12, 67);
            this.label14.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(42, 21);
            this.label14.TabIndex = 1;
            this.label14.Text = "输入";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label7.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label7.Location = new System.Drawing.Point(12, 18);
            this.label7.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(74, 21);
            this.label7.TabIndex = 1;
            this.label7.Text = "输入设备";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label12.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label12.Location = new System.Drawing.Point(327, 66);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(74, 21);
            this.label12.TabIndex = 6;
            this.label12.Text = "录制音频";
            // 
            // AudioDeviceList
            // 
            this.AudioDeviceList.BackColor = System.Drawing.Color.White;
            this.AudioDeviceList.BackGroundImage = CopyVideo.Properties.Resources.阳光录课宝_设置页_音视频设置_17;
            this.AudioDeviceList.Color1 = System.Drawing.Color.White;
            this.AudioDeviceList.Color2 = System.Drawing.Color.Gainsboro;
            this.AudioDeviceList.Color3 = System.Drawing.Color.White;
            this.AudioDeviceList.Color4 = System.Drawing.Color.PaleGoldenrod;
            this.AudioDeviceList.DropDownButtonWidth = 18;
            this.AudioDeviceList.DropDownHeight = 200;
            this.AudioDeviceList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.AudioDeviceList.DropDownWidth = 290;
            this.AudioDeviceList.DroppedBackGroundImage = CopyVideo.Properties.Resources.阳光录课宝_设置页_音视频设置_29;
            this.AudioDeviceList.DroppedDownForeColor = System.Drawing.Color.White;
            this.AudioDeviceList.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.AudioDeviceList.IsDroppedDown = false;
            this.AudioDeviceList.Location = new System.Drawing.Point(109, 15);
            this.AudioDeviceList.MaxDropDownItems = 8;
            this.AudioDeviceList.Name = "AudioDeviceList";
            this.AudioDeviceList.SelectedIndex = -1;
            this.AudioDeviceList.SelectedItem = null;
            this.AudioDeviceList.Size = new System.Drawing.Size(290, 30);
            this.AudioDeviceList.Soreted = false;
            this.AudioDeviceList.TabIndex = 2;
            this.AudioDeviceList.SelectedIndexChanged += new System.EventHandler(this.AudioDeviceList_SelectedIndexChanged);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(226, 226, 226);
            this.panel2.Controls.Add(this.label6);
            this.panel2.Controls.Add(this.FLVCheckButton);
            this.panel2.Controls.Add(this.Mp4CheckButton);
            this.panel2.Controls.Add(this.AVICheckButton);
            this.panel2.Location = new System.Drawing.Point(362, 94);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(410, 54);
            this.panel2.TabIndex = 12;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label6.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label6.Location = new System.Drawing.Point(12, 13);
            this.label6.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(74, 21);
            this.label6.TabIndex = 1;
            this.label6.Text = "视频格式";
            // 
            // FLVCheckButton
            // 
            this.FLVCheckButton.BackgroundImage = CopyVideo.Properties.Resources.阳光录课宝_录制设置页_按钮;
            this.FLVCheckButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.FLVCheckButton.CheckedForeColor = System.Drawing.Color.White;
            this.FLVCheckButton.CheckedImage = CopyVideo.Properties.Resources.阳光录课宝_录制设置页_按钮hover;
            this.FLVCheckButton.FlatAppearance.BorderSize = 0;
            this.FLVCheckButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.FLVCheckButton.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FLVCheckButton.Location = new System.Drawing.Point(291, 11);
            this.FLVCheckButton.Name = "FLVCheckButton";
            this.FLVCheckButton.SelectedImage = null;
            this.FLVCheckButton.Size = new System.Drawing.Size(81, 36);
            this.FLVCheckButton.TabIndex = 5;
            this.FLVCheckButton.Text = "FLV";
            this.FLVCheckButton.UseVisualStyleBackColor = true;
            this.FLVCheckButton.Click += new System.EventHandler(this.VideoFormatCheckButton_Click);
            // 
            // Mp4CheckButton
            // 
            this.Mp4CheckButton.BackgroundImage = CopyVideo.Properties.Resources.阳光录课宝_录制设置页_按钮;
            this.Mp4CheckButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.Mp4CheckButton.CheckedForeColor = System.Drawing.Color.White;
            this.Mp4CheckButton.CheckedImage = CopyVideo.Properties.Resources.阳光录课宝_录制设置页_按钮hover;
            this.Mp4CheckButton.FlatAppearance.BorderSize = 0;
            this.Mp4CheckButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Mp4CheckButton.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Mp4CheckButton.Location = new System.Drawing.Point(109, 11);
            this.Mp4CheckButton.Name = "Mp4CheckButton";
            this.Mp4CheckButton.SelectedImage = null;
            this.Mp4CheckButton.Size = new System.Drawing.Size(81, 36);
            this.Mp4CheckButton.TabIndex = 5;
            this.Mp4CheckButton.Text = "MP4";
            this.Mp4CheckButton.UseVisualStyleBackColor = true;
            this.Mp4CheckButton.Click += new System.EventHandler(this.VideoFormatCheckButton_Click);
            // 
            // AVICheckButton
            // 
            this.AVICheckButton.BackgroundImage = CopyVideo.Properties.Resources.阳光录课宝_录制设置页_按钮;
            this.AVICheckButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.AVICheckButton.CheckedForeColor = System.Drawing.Color.White;
            this.AVICheckButton.CheckedImage = CopyVideo.Properties.Resources.阳光录课宝_录制设置页_按钮hover;
            this.AVICheckButton.FlatAppearance.BorderSize = 0;
            this.AVICheckButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.AVICheckButton.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.AVICheckButton.Location = new System.Drawing.Point(200, 11);
            this.AVICheckButton.Name = "AVICheckButton";
            this.AVICheckButton.SelectedImage = null;
            this.AVICheckButton.Size = new System.Drawing.Size(81, 36);
            this.AVICheckButton.TabIndex = 5;
            this.AVICheckButton.Text = "AVI";
            this.AVICheckButton.UseVisualStyleBackColor = true;
            this.AVICheckButton.Click += new System.EventHandler(this.VideoFormatCheckButton_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(226, 226, 226);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.StandadQuality);
            this.panel1.Controls.Add(this.HightQuality);
            this.panel1.Controls.Add(this.SuperQuality);
            this.panel1.Location = new System.Drawing.Point(361, 30);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(410, 54);
            this.panel1.TabIndex = 12;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label5.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label5.Location = new System.Drawing.Point(13, 15);
            this.label5.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(58, 21);
            this.label5.TabIndex = 1;
            this.label5.Text = "清晰度";
            // 
            // StandadQuality
            // 
            this.StandadQuality.BackgroundImage = CopyVideo.Properties.Resources.阳光录课宝_录制设置页_按钮;
            this.StandadQuality.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.StandadQuality.CheckedForeColor = System.Drawing.Color.White;
            this.StandadQuality.CheckedImage = CopyVideo.Properties.Resources.阳光录课宝_录制设置页_按钮hover;
            this.StandadQuality.FlatAppearance.BorderSize = 0;
            this.StandadQuality.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.StandadQuality.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.StandadQuality.Location = new System.Drawing.Point(292, 9);
            this.StandadQuality.Name = "StandadQuality";
            this.StandadQuality.SelectedImage = null;
            this.StandadQuality.Size = new System.Drawing.Size(81, 36);
            this.StandadQuality.TabIndex = 5;
            this.StandadQuality.Text = "标清";
            this.StandadQuality.UseVisualStyleBackColor = true;
            this.StandadQuality.Click += new System.EventHandler(this.VideoQuality_Click);
            // 
            // HightQuality
            // 
            this.HightQuality.BackgroundImage = CopyVideo.Properties.Resources.阳光录课宝_录制设置页_按钮;
            this.HightQuality.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.HightQuality.CheckedForeColor = System.Drawing.Color.White;
            this.HightQuality.CheckedImage = CopyVideo.Properties.Resources.阳光录课宝_录制设置页_按钮hover;
            this.HightQuality.FlatAppearance.BorderSize = 0;
            this.HightQuality.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.HightQuality.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.HightQuality.Location = new System.Drawing.Point(201, 8);
            this.HightQuality.Name = "HightQuality";
            this.HightQuality.SelectedImage = null;
            this.HightQuality.Size = new System.Drawing.Size(81, 36);
            this.HightQuality.TabIndex = 5;
            this.HightQuality.Text = "高清";
            this.HightQuality.UseVisualStyleBackColor = true;
            this.HightQuality.Click += new System.EventHandler(this.VideoQuality_Click);
            // 
            // SuperQuality
            // 
            this.SuperQuality.BackgroundImage = CopyVideo.Properties.Resources.阳光录课宝_录制设置页_按钮;
            this.SuperQuality.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.SuperQuality.CheckedForeColor = System.Drawing.Color.White;
            this.SuperQuality.CheckedImage = CopyVideo.Properties.Resources.阳光录课宝_录制设置页_按钮hover;
            this.SuperQuality.FlatAppearance.BorderSize = 0;
            this.SuperQuality.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.SuperQuality.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.SuperQuality.Location = new System.Drawing.Point(110, 9);
            this.SuperQuality.Name = "SuperQuality";
            this.SuperQuality.SelectedImage = null;
            this.SuperQuality.Size = new System.Drawing.Size(81, 36);
            this.SuperQuality.TabIndex = 5;
            this.SuperQuality.Text = "超清";
            this.SuperQuality.UseVisualStyleBackColor = true;
            this.SuperQuality.Click += new System.EventHandler(this.VideoQuality_Click);
            // 
            // WebCamSetPanel
            // 
            this.WebCamSetPanel.BackColor = System.Drawing.Color.FromArgb(226, 226, 226);
            this.WebCamSetPanel.Controls.Add(this.PreviewPanel);
            this.WebCamSetPanel.Controls.Add(this.WebCamDeviceList);
            this.WebCamSetPanel.Controls.Add(this.label2);
            this.WebCamSetPanel.Location = new System.Drawing.Point(30, 30);
            this.WebCamSetPanel.Name = "WebCamSetPanel";
            this.WebCamSetPanel.Size = new System.Drawing.Size(321, 238);
            this.WebCamSetPanel.TabIndex = 11;
            // 
            // PreviewPanel
            // 
            this.PreviewPanel.Location = new System.Drawing.Point(0, 56);
            this.PreviewPanel.Name = "PreviewPanel";
            this.PreviewPanel.Size = new System.Drawing.Size(321, 182);
            this.PreviewPanel.TabIndex = 6;
            // 
            // WebCamDeviceList
            // 
            this.WebCamDeviceList.BackColor = System.Drawing.Color.White;
            this.WebCamDeviceList.BackGroundImage = CopyVideo.Properties.Resources.阳光录课宝_设置页_音视频设置_03;
            this.WebCamDeviceList.Color1 = System.Drawing.Color.White;
            this.WebCamDeviceList.Color2 = System.Drawing.Color.Gainsboro;
            this.WebCamDeviceList.Color3 = System.Drawing.Color.White;
            this.WebCamDeviceList.Color4 = System.Drawing.Color.PaleGoldenrod;
            this.WebCamDeviceList.DropDownButtonWidth = 18;
            this.WebCamDeviceList.DropDownHeight = 200;
            this.WebCamDeviceList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.WebCamDeviceList.DropDownWidth = 238;
            this.WebCamDeviceList.DroppedBackGroundImage = CopyVideo.Properties.Resources.阳光录课宝_设置页_音视频设置_07;
            this.WebCamDeviceList.DroppedDownForeColor = System.Drawing.Color.White;
            this.WebCamDeviceList.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.WebCamDeviceList.IsDroppedDown = false;
            this.WebCamDeviceList.Location = new System.Drawing.Point(75, 8);
            this.WebCamDeviceList.MaxDropDownItems = 8;
            this.WebCamDeviceList.Name = "WebCamDeviceList";
            this.WebCamDeviceList.SelectedIndex = -1;
            this.WebCamDeviceList.SelectedItem = null;
            this.WebCamDeviceList.Size = new System.Drawing.Size(238, 30);
            this.WebCamDeviceList.Soreted = false;
            this.WebCamDeviceList.TabIndex = 2;
            this.WebCamDeviceList.SelectedIndexChanged += new System.EventHandler(this.WebCamDeviceList_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label2.Location = new System.Drawing.Point(6, 14);
            this.label2.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(58, 21);
            this.label2.TabIndex = 1;
            this.label2.Text = "摄像头";
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label28.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label28.Location = new System.Drawing.Point(-497, 217);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(74, 21);
            this.label28.TabIndex = 6;
            this.label28.Text = "录屏设置";
            // 
            // TopPanel
            // 
            this.TopPanel.BackColor = System.Drawing.Color.Transparent;
            this.TopPanel.BackgroundImage = CopyVideo.Properties.Resources.阳光录课宝_首页_01;
            this.TopPanel.Controls.Add(this.HelpButton);
            this.TopPanel.Controls.Add(this.AdertiseLabel);
            this.TopPanel.Controls.Add(this.IconPictureBox);
            this.TopPanel.Controls.Add(this.LogPictureBox);
            this.TopPanel.Controls.Add(this.MinimizeButton);
            this.TopPanel.Controls.Add(this.CloseButton);
            this.TopPanel.Location = new System.Drawing.Point(0, 0);
            this.TopPanel.Name = "TopPanel";
            this.TopPanel.Size = new System.Drawing.Size(800, 140);
            this.TopPanel.TabIndex = 5;
            this.TopPanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TopPanel_MouseDown);
            this.TopPanel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.TopPanel_MouseMove);
            this.TopPanel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.TopPanel_MouseUp);
            // 
            // HelpButton
            // 
            this.HelpButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.HelpButton.BackColor = System.Drawing.Color.Transparent;
            this.HelpButton.FlatAppearance.BorderSize = 0;
            this.HelpButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.HelpButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.HelpButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.HelpButton.Image = CopyVideo.Properties.Resources.top_btn01;
            this.HelpButton.Location = new System.Drawing.Point(652, -2);
            this.HelpButton.Name = "HelpButton";
            this.HelpButton.Size = new System.Drawing.Size(42, 50);
            this.HelpButton.TabIndex = 3;
            this.HelpButton.UseVisualStyleBackColor = false;
            this.HelpButton.Click += new System.EventHandler(this.HelpButton_Click);
            this.HelpButton.MouseEnter += new System.EventHandler(this.HelpButton_MouseEnter);
            this.HelpButton.MouseLeave += new System.EventHandler(this.HelpButton_MouseLeave);
            // 
            // AdertiseLabel
            // 
            this.AdertiseLabel.AutoSize = true;
            this.AdertiseLabel.Font = new System.Drawing.Font("微软雅黑", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.AdertiseLabel.ForeColor = System.Drawing.Color.White;
            this.AdertiseLabel.Location = new System.Drawing.Point(89, 73);
            this.AdertiseLabel.Name = "AdertiseLabel";
            this.AdertiseLabel.Size = new System.Drawing.Size(562, 41);
            this.AdertiseLabel.TabIndex = 2;
            this.AdertiseLabel.Text = "三屏录制，多一份展现，多一份精彩。";
            // 
            // IconPictureBox
            // 
            this.IconPictureBox.Image = CopyVideo.Properties.Resources.阳光录课宝_设置页_快捷键设置_三屏讲义icon;
            this.IconPictureBox.Location = new System.Drawing.Point(28, 69);
            this.IconPictureBox.Name = "IconPictureBox";
            this.IconPictureBox.Size = new System.Drawing.Size(48, 41);
            this.IconPictureBox.TabIndex = 1;
            this.IconPictureBox.TabStop = false;
            // 
            // LogPictureBox
            // 
            this.LogPictureBox.Image = CopyVideo.Properties.Resources.阳光录课宝_首页_logo;
            this.LogPictureBox.Location = new System.Drawing.Point(30, 15);
            this.LogPictureBox.Name = "LogPictureBox";
            this.LogPictureBox.Size = new System.Drawing.Size(205, 39);
            this.LogPictureBox.TabIndex = 1;
            this.LogPictureBox.TabStop = false;
            // 
            // MinimizeButton
            // 
            this.MinimizeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.MinimizeButton.BackColor = System.Drawing.Color.Transparent;
            this.MinimizeButton.FlatAppearance.BorderSize = 0;
            this.MinimizeButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.MinimizeButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.MinimizeButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.MinimizeButton.Image = CopyVideo.Properties.Resources.阳光录课宝_首页_02;
            this.MinimizeButton.Location = new System.Drawing.Point(700, 0);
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
            this.CloseButton.Image = CopyVideo.Properties.Resources.阳光录课宝_首页_04;
            this.CloseButton.Location = new System.Drawing.Point(748, 0);
            this.CloseButton.Name = "CloseButton";
            this.CloseButton.Size = new System.Drawing.Size(42, 50);
            this.CloseButton.TabIndex = 0;
            this.CloseButton.UseVisualStyleBackColor = false;
            this.CloseButton.Click += new System.EventHandler(this.CloseButton_Click);
            this.CloseButton.MouseEnter += new System.EventHandler(this.CloseButton_MouseEnter);
            this.CloseButton.MouseLeave += new System.EventHandler(this.CloseButton_MouseLeave);
            // 
            // NextButton
            // 
            this.NextButton.BackColor = System.Drawing.Color.Transparent;
            this.NextButton.FlatAppearance.BorderSize = 0;
            this.NextButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.NextButton.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.NextButton.Image = CopyVideo.Properties.Resources.阳光录课宝_设置页_音视频设置_16;
            this.NextButton.Location = new System.Drawing.Point(650, 496);
            this.NextButton.Name = "NextButton";
            this.NextButton.Size = new System.Drawing.Size(100, 36);
            this.NextButton.TabIndex = 8;
            this.NextButton.Text = "下一步";
            this.NextButton.UseVisualStyleBackColor = false;
            this.NextButton.Click += new System.EventHandler(this.NextButton_Click);
            // 
            // PreButton
            // 
            this.PreButton.BackColor = System.Drawing.Color.Transparent;
            this.PreButton.BackgroundImage = CopyVideo.Properties.Resources.阳光录课宝_设置页_音视频设置_16;
            this.PreButton.FlatAppearance.BorderSize = 0;
            this.PreButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.PreButton.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.PreButton.Location = new System.Drawing.Point(540, 496);
            this.PreButton.Name = "PreButton";
            this.PreButton.Size = new System.Drawing.Size(100, 36);
            this.PreButton.TabIndex = 8;
            this.PreButton.Text = "上一步";
            this.PreButton.UseVisualStyleBackColor = false;
            this.PreButton.Click += new System.EventHandler(this.PreButton_Click);
            // 
            // openOfficeDialog
            // 
            this.openOfficeDialog.DefaultExt = "ppt";
            this.openOfficeDialog.RestoreDirectory = true;
            // 
            // WaterMarkPanel
            // 
            this.WaterMarkPanel.BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
            this.WaterMarkPanel.Controls.Add(this.MarkTypePanel);
            this.WaterMarkPanel.Controls.Add(this.EnableWaterMark);
            this.WaterMarkPanel.Controls.Add(this.CenterRadioButton);
            this.WaterMarkPanel.Controls.Add(this.LeftBottomRadioButton);
            this.WaterMarkPanel.Controls.Add(this.LeftTopRadioButton);
            this.WaterMarkPanel.Controls.Add(this.RighBottomRadioButton);
            this.WaterMarkPanel.Controls.Add(this.RightTopRadioButton);
            this.WaterMarkPanel.Controls.Add(this.label13);
            this.WaterMarkPanel.Controls.Add(this.label16);
            this.WaterMarkPanel.Controls.Add(this.label17);
            this.WaterMarkPanel.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.WaterMarkPanel.Location = new System.Drawing.Point(0, 190);
            this.WaterMarkPanel.Name = "WaterMarkPanel";
            this.WaterMarkPanel.Size = new System.Drawing.Size(800, 280);
            this.WaterMarkPanel.TabIndex = 8;
            // 
            // MarkTypePanel
            // 
            this.MarkTypePanel.Controls.Add(this.StrWaterMarkPanel);
            this.MarkTypePanel.Controls.Add(this.PicWaterMarkPanel);
            this.MarkTypePanel.Controls.Add(this.StrWaterMarkButtonPanel);
            this.MarkTypePanel.Controls.Add(this.PicWaterMarkButtonPanel);
            this.MarkTypePanel.Location = new System.Drawing.Point(50, 117);
            this.MarkTypePanel.Name = "MarkTypePanel";
            this.MarkTypePanel.Size = new System.Drawing.Size(701, 138);
            this.MarkTypePanel.TabIndex = 11;
            // 
            // StrWaterMarkPanel
            // 
            this.StrWaterMarkPanel.BackgroundImage = CopyVideo.Properties.Resources.shuiyin_bg;
            this.StrWaterMarkPanel.Controls.Add(this.WaterMarkFontColor);
            this.StrWaterMarkPanel.Controls.Add(this.WaterMarkString);
            this.StrWaterMarkPanel.Controls.Add(this.FontSizeComboBox);
            this.StrWaterMarkPanel.Controls.Add(this.FontComboBox);
            this.StrWaterMarkPanel.Controls.Add(this.label19);
            this.StrWaterMarkPanel.Location = new System.Drawing.Point(0, 30);
            this.StrWaterMarkPanel.Name = "StrWaterMarkPanel";
            this.StrWaterMarkPanel.Size = new System.Drawing.Size(701, 108);
            this.StrWaterMarkPanel.TabIndex = 2;
            // 
            // WaterMarkFontColor
            // 
            this.WaterMarkFontColor.CheckedForeColor = System.Drawing.SystemColors.ControlText;
            this.WaterMarkFontColor.CheckedImage = null;
            this.WaterMarkFontColor.ColorForSelect = System.Drawing.Color.FromArgb(255, 66, 66);
            this.WaterMarkFontColor.FlatAppearance.BorderSize = 0;
            this.WaterMarkFontColor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.WaterMarkFontColor.Location = new System.Drawing.Point(19, 28);
            this.WaterMarkFontColor.Name = "WaterMarkFontColor";
            this.WaterMarkFontColor.Radius = 4;
            this.WaterMarkFontColor.SelectedImage = null;
            this.WaterMarkFontColor.Size = new System.Drawing.Size(35, 35);
            this.WaterMarkFontColor.TabIndex = 51;
            this.WaterMarkFontColor.UseVisualStyleBackColor = true;
            this.WaterMarkFontColor.Click += new System.EventHandler(this.WaterMarkFontColorButton_Click);
            // 
            // WaterMarkString
            // 
            this.WaterMarkString.BackColor = System.Drawing.Color.Transparent;
            this.WaterMarkString.DownBack = null;
            this.WaterMarkString.Icon = null;
            this.WaterMarkString.IconIsButton = false;
            this.WaterMarkString.IconMouseState = CCWin.SkinClass.ControlState.Normal;
            this.WaterMarkString.IsPasswordChat = '\0';
            this.WaterMarkString.IsSystemPasswordChar = false;
            this.WaterMarkString.Lines = new string[0];
            this.WaterMarkString.Location = new System.Drawing.Point(360, 27);
            this.WaterMarkString.Margin = new System.Windows.Forms.Padding(0);
            this.WaterMarkString.MaxLength = 15;
            this.WaterMarkString.MinimumSize = new System.Drawing.Size(28, 28);
            this.WaterMarkString.MouseBack = null;
            this.WaterMarkString.MouseState = CCWin.SkinClass.ControlState.Normal;
            this.WaterMarkString.Multiline = true;
            this.WaterMarkString.Name = "WaterMarkString";
            this.WaterMarkString.NormlBack = null;
            this.WaterMarkString.Padding = new System.Windows.Forms.Padding(10, 8, 5, 5);
            this.WaterMarkString.ReadOnly = false;
            this.WaterMarkString.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.WaterMarkString.Size = new System.Drawing.Size(323, 36);
            this.WaterMarkString.SkinTxt.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.WaterMarkString.SkinTxt.ForeColor = System.Drawing.Color.FromArgb(85, 85, 85);
            this.WaterMarkString.SkinTxt.Location = new System.Drawing.Point(0, 0);
            this.WaterMarkString.SkinTxt.MaxLength = 15;
            this.WaterMarkString.SkinTxt.Multiline = true;
            this.WaterMarkString.SkinTxt.Name = "BaseText";
            this.WaterMarkString.SkinTxt.Size = new System.Drawing.Size(100, 18);
            this.WaterMarkString.SkinTxt.TabIndex = 0;
            this.WaterMarkString.SkinTxt.WaterColor = System.Drawing.Color.FromArgb(127, 127, 127);
            this.WaterMarkString.SkinTxt.WaterText = "";
            this.WaterMarkString.TabIndex = 13;
            this.WaterMarkString.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.WaterMarkString.WaterColor = System.Drawing.Color.FromArgb(127, 127, 127);
            this.WaterMarkString.WaterText = "";
            this.WaterMarkString.WordWrap = true;
            // 
            // FontSizeComboBox
            // 
            this.FontSizeComboBox.BackColor = System.Drawing.Color.White;
            this.FontSizeComboBox.BackgroundImage = CopyVideo.Properties.Resources.fonSizeComboBox;
            this.FontSizeComboBox.BackGroundImage = CopyVideo.Properties.Resources.fonSizeComboBox;
            this.FontSizeComboBox.Color1 = System.Drawing.Color.White;
            this.FontSizeComboBox.Color2 = System.Drawing.Color.Gainsboro;
            this.FontSizeComboBox.Color3 = System.Drawing.Color.White;
            this.FontSizeComboBox.Color4 = System.Drawing.Color.PaleGoldenrod;
            this.FontSizeComboBox.DropDownButtonWidth = 18;
            this.FontSizeComboBox.DropDownHeight = 200;
            this.FontSizeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.FontSizeComboBox.DropDownWidth = 72;
            this.FontSizeComboBox.DroppedBackGroundImage = CopyVideo.Properties.Resources.fonSizeComboBox_d;
            this.FontSizeComboBox.DroppedDownForeColor = System.Drawing.Color.White;
            this.FontSizeComboBox.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FontSizeComboBox.IsDroppedDown = false;
            this.FontSizeComboBox.Location = new System.Drawing.Point(265, 27);
            this.FontSizeComboBox.MaxDropDownItems = 8;
            this.FontSizeComboBox.Name = "FontSizeComboBox";
            this.FontSizeComboBox.SelectedIndex = -1;
            this.FontSizeComboBox.SelectedItem = null;
            this.FontSizeComboBox.Size = new System.Drawing.Size(72, 36);
            this.FontSizeComboBox.Soreted = false;
            this.FontSizeComboBox.TabIndex = 12;
            // 
            // FontComboBox
            // 
            this.FontComboBox.BackColor = System.Drawing.Color.White;
            this.FontComboBox.BackgroundImage = CopyVideo.Properties.Resources.fontComboBox;
            this.FontComboBox.BackGroundImage = CopyVideo.Properties.Resources.fontComboBox;
            this.FontComboBox.Color1 = System.Drawing.Color.White;
            this.FontComboBox.Color2 = System.Drawing.Color.Gainsboro;
            this.FontComboBox.Color3 = System.Drawing.Color.White;
            this.FontComboBox.Color4 = System.Drawing.Color.PaleGoldenrod;
            this.FontComboBox.DropDownButtonWidth = 18;
            this.FontComboBox.DropDownHeight = 200;
            this.FontComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.FontComboBox.DropDownWidth = 170;
            this.FontComboBox.DroppedBackGroundImage = CopyVideo.Properties.Resources.fontComboBox_d;
            this.FontComboBox.DroppedDownForeColor = System.Drawing.Color.White;
            this.FontComboBox.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FontComboBox.IsDroppedDown = false;
            this.FontComboBox.Location = new System.Drawing.Point(80, 27);
            this.FontComboBox.MaxDropDownItems = 8;
            this.FontComboBox.Name = "FontComboBox";
            this.FontComboBox.Padding = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.FontComboBox.SelectedIndex = -1;
            this.FontComboBox.SelectedItem = null;
            this.FontComboBox.Size = new System.Drawing.Size(170, 36);
            this.FontComboBox.Soreted = false;
            this.FontComboBox.TabIndex = 11;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.label19.ForeColor = System.Drawing.Color.FromArgb(170, 170, 170);
            this.label19.Location = new System.Drawing.Point(16, 85);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(209, 17);
            this.label19.TabIndex = 10;
            this.label19.Text = "注: 建议输入文字个数范围为2-15个。";
            // 
            // PicWaterMarkPanel
            // 
            this.PicWaterMarkPanel.BackgroundImage = CopyVideo.Properties.Resources.shuiyin_bg;
            this.PicWaterMarkPanel.Controls.Add(this.label18);
            this.PicWaterMarkPanel.Controls.Add(this.label15);
            this.PicWaterMarkPanel.Controls.Add(this.WaterMarkPicSelectButton);
            this.PicWaterMarkPanel.Controls.Add(this.WaterMarkPicPath);
            this.PicWaterMarkPanel.Location = new System.Drawing.Point(0, 30);
            this.PicWaterMarkPanel.Name = "PicWaterMarkPanel";
            this.PicWaterMarkPanel.Size = new System.Drawing.Size(701, 108);
            this.PicWaterMarkPanel.TabIndex = 1;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.label18.ForeColor = System.Drawing.Color.FromArgb(170, 170, 170);
            this.label18.Location = new System.Drawing.Point(16, 85);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(311, 17);
            this.label18.TabIndex = 10;
            this.label18.Text = "注: 建议上传图片尺寸200*60px，且图片格式为PNG透明";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label15.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label15.Location = new System.Drawing.Point(12, 28);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(74, 21);
            this.label15.TabIndex = 9;
            this.label15.Text = "图片路径";
            // 
            // WaterMarkPicSelectButton
            // 
            this.WaterMarkPicSelectButton.Active = true;
            this.WaterMarkPicSelectButton.BackgroundImage = CopyVideo.Properties.Resources.阳光录课宝_录制设置页_按钮;
            this.WaterMarkPicSelectButton.DisabledForeColor = System.Drawing.Color.Empty;
            this.WaterMarkPicSelectButton.DisabledImage = null;
            this.WaterMarkPicSelectButton.FlatAppearance.BorderSize = 0;
            this.WaterMarkPicSelectButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.WaterMarkPicSelectButton.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.WaterMarkPicSelectButton.HoveredForeColor = System.Drawing.Color.Empty;
            this.WaterMarkPicSelectButton.HoveredImage = CopyVideo.Properties.Resources.阳光录课宝_录制设置页_按钮hover;
            this.WaterMarkPicSelectButton.Location = new System.Drawing.Point(602, 20);
            this.WaterMarkPicSelectButton.Name = "WaterMarkPicSelectButton";
            this.WaterMarkPicSelectButton.NormalForeColor = System.Drawing.Color.Empty;
            this.WaterMarkPicSelectButton.NormalImage = CopyVideo.Properties.Resources.阳光录课宝_录制设置页_按钮;
            this.WaterMarkPicSelectButton.Size = new System.Drawing.Size(81, 36);
            this.WaterMarkPicSelectButton.TabIndex = 8;
            this.WaterMarkPicSelectButton.Text = "选择";
            this.WaterMarkPicSelectButton.UseVisualStyleBackColor = true;
            this.WaterMarkPicSelectButton.Click += new System.EventHandler(this.WaterMarkPicSelectButton_Click);
            // 
            // WaterMarkPicPath
            // 
            this.WaterMarkPicPath.BackColor = System.Drawing.Color.Transparent;
            this.WaterMarkPicPath.DownBack = null;
            this.WaterMarkPicPath.Icon = null;
            this.WaterMarkPicPath.IconIsButton = false;
            this.WaterMarkPicPath.IconMouseState = CCWin.SkinClass.ControlState.Normal;
            this.WaterMarkPicPath.IsPasswordChat = '\0';
            this.WaterMarkPicPath.IsSystemPasswordChar = false;
            this.WaterMarkPicPath.Lines = new string[0];
            this.WaterMarkPicPath.Location = new System.Drawing.Point(100, 21);
            this.WaterMarkPicPath.Margin = new System.Windows.Forms.Padding(0);
            this.WaterMarkPicPath.MaxLength = 32767;
            this.WaterMarkPicPath.MinimumSize = new System.Drawing.Size(28, 28);
            this.WaterMarkPicPath.MouseBack = null;
            this.WaterMarkPicPath.MouseState = CCWin.SkinClass.ControlState.Normal;
            this.WaterMarkPicPath.Multiline = true;
            this.WaterMarkPicPath.Name = "WaterMarkPicPath";
            this.WaterMarkPicPath.NormlBack = null;
            this.WaterMarkPicPath.Padding = new System.Windows.Forms.Padding(10, 8, 5, 5);
            this.WaterMarkPicPath.ReadOnly = false;
            this.WaterMarkPicPath.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.WaterMarkPicPath.Size = new System.Drawing.Size(487, 36);
            this.WaterMarkPicPath.SkinTxt.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.WaterMarkPicPath.SkinTxt.ForeColor = System.Drawing.Color.FromArgb(85, 85, 85);
            this.WaterMarkPicPath.SkinTxt.Location = new System.Drawing.Point(0, 0);
            this.WaterMarkPicPath.SkinTxt.Multiline = true;
            this.WaterMarkPicPath.SkinTxt.Name = "BaseText";
            this.WaterMarkPicPath.SkinTxt.Size = new System.Drawing.Size(100, 18);
            this.WaterMarkPicPath.SkinTxt.TabIndex = 0;
            this.WaterMarkPicPath.SkinTxt.WaterColor = System.Drawing.Color.FromArgb(127, 127, 127);
            this.WaterMarkPicPath.SkinTxt.WaterText = "";
            this.WaterMarkPicPath.TabIndex = 7;
            this.WaterMarkPicPath.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.WaterMarkPicPath.WaterColor = System.Drawing.Color.FromArgb(127, 127, 127);
            this.WaterMarkPicPath.WaterText = "";
            this.WaterMarkPicPath.WordWrap = true;
            // 
            // StrWaterMarkButtonPanel
            // 
            this.StrWaterMarkButtonPanel.BackgroundImage = CopyVideo.Properties.Resources.tab_02;
            this.StrWaterMarkButtonPanel.Location = new System.Drawing.Point(100, 0);
            this.StrWaterMarkButtonPanel.Name = "StrWaterMarkButtonPanel";
            this.StrWaterMarkButtonPanel.Size = new System.Drawing.Size(101, 31);
            this.StrWaterMarkButtonPanel.TabIndex = 0;
            this.StrWaterMarkButtonPanel.Click += new System.EventHandler(this.StrWaterMarkButtonPanel_Click);
            this.StrWaterMarkButtonPanel.MouseEnter += new System.EventHandler(this.StrWaterMarkButtonPanel_MouseEnter);
            this.StrWaterMarkButtonPanel.MouseLeave += new System.EventHandler(this.StrWaterMarkButtonPanel_MouseLeave);
            // 
            // PicWaterMarkButtonPanel
            // 
            this.PicWaterMarkButtonPanel.BackgroundImage = CopyVideo.Properties.Resources.tab_01;
            this.PicWaterMarkButtonPanel.Location = new System.Drawing.Point(0, 0);
            this.PicWaterMarkButtonPanel.Name = "PicWaterMarkButtonPanel";
            this.PicWaterMarkButtonPanel.Size = new System.Drawing.Size(100, 30);
            this.PicWaterMarkButtonPanel.TabIndex = 0;
            this.PicWaterMarkButtonPanel.Click += new System.EventHandler(this.PicWaterMarkButtonPanel_Click);
            this.PicWaterMarkButtonPanel.MouseEnter += new System.EventHandler(this.PicWaterMarkButtonPanel_MouseEnter);
            this.PicWaterMarkButtonPanel.MouseLeave += new System.EventHandler(this.PicWaterMarkButtonPanel_MouseLeave);
            // 
            // EnableWaterMark
            // 
            this.EnableWaterMark.BackgroundImage = CopyVideo.Properties.Resources.btn_off;
            this.EnableWaterMark.CheckedForeColor = System.Drawing.SystemColors.ControlText;
            this.EnableWaterMark.CheckedImage = CopyVideo.Properties.Resources.btn_on;
            this.EnableWaterMark.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.EnableWaterMark.Location = new System.Drawing.Point(139, 27);
            this.EnableWaterMark.Name = "EnableWaterMark";
            this.EnableWaterMark.SelectedImage = null;
            this.EnableWaterMark.Size = new System.Drawing.Size(34, 18);
            this.EnableWaterMark.TabIndex = 10;
            this.EnableWaterMark.UseVisualStyleBackColor = true;
            // 
            // CenterRadioButton
            // 
            this.CenterRadioButton.AutoSize = true;
            this.CenterRadioButton.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.CenterRadioButton.Location = new System.Drawing.Point(420, 69);
            this.CenterRadioButton.Name = "CenterRadioButton";
            this.CenterRadioButton.Size = new System.Drawing.Size(60, 25);
            this.CenterRadioButton.TabIndex = 9;
            this.CenterRadioButton.TabStop = true;
            this.CenterRadioButton.Text = "居中";
            this.CenterRadioButton.UseVisualStyleBackColor = true;
            this.CenterRadioButton.CheckedChanged += new System.EventHandler(this.WaterMarkLocChanged);
            // 
            // LeftBottomRadioButton
            // 
            this.LeftBottomRadioButton.AutoSize = true;
            this.LeftBottomRadioButton.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LeftBottomRadioButton.Location = new System.Drawing.Point(350, 69);
            this.LeftBottomRadioButton.Name = "LeftBottomRadioButton";
            this.LeftBottomRadioButton.Size = new System.Drawing.Size(60, 25);
            this.LeftBottomRadioButton.TabIndex = 9;
            this.LeftBottomRadioButton.TabStop = true;
            this.LeftBottomRadioButton.Text = "左下";
            this.LeftBottomRadioButton.UseVisualStyleBackColor = true;
            this.LeftBottomRadioButton.CheckedChanged += new System.EventHandler(this.WaterMarkLocChanged);
            // 
            // LeftTopRadioButton
            // 
            this.LeftTopRadioButton.AutoSize = true;
            this.LeftTopRadioButton.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LeftTopRadioButton.Location = new System.Drawing.Point(280, 69);
            this.LeftTopRadioButton.Name = "LeftTopRadioButton";
            this.LeftTopRadioButton.Size = new System.Drawing.Size(60, 25);
            this.LeftTopRadioButton.TabIndex = 9;
            this.LeftTopRadioButton.TabStop = true;
            this.LeftTopRadioButton.Text = "左上";
            this.LeftTopRadioButton.UseVisualStyleBackColor = true;
            this.LeftTopRadioButton.CheckedChanged += new System.EventHandler(this.WaterMarkLocChanged);
            // 
            // RighBottomRadioButton
            // 
            this.RighBottomRadioButton.AutoSize = true;
            this.RighBottomRadioButton.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.RighBottomRadioButton.Location = new System.Drawing.Point(210, 69);
            this.RighBottomRadioButton.Name = "RighBottomRadioButton";
            this.RighBottomRadioButton.Size = new System.Drawing.Size(60, 25);
            this.RighBottomRadioButton.TabIndex = 9;
            this.RighBottomRadioButton.TabStop = true;
            this.RighBottomRadioButton.Text = "右下";
            this.RighBottomRadioButton.UseVisualStyleBackColor = true;
            this.RighBottomRadioButton.CheckedChanged += new System.EventHandler(this.WaterMarkLocChanged);
            // 
            // RightTopRadioButton
            // 
            this.RightTopRadioButton.AutoSize = true;
            this.RightTopRadioButton.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.RightTopRadioButton.Location = new System.Drawing.Point(140, 69);
            this.RightTopRadioButton.Name = "RightTopRadioButton";
            this.RightTopRadioButton.Size = new System.Drawing.Size(60, 25);
            this.RightTopRadioButton.TabIndex = 9;
            this.RightTopRadioButton.TabStop = true;
            this.RightTopRadioButton.Text = "右上";
            this.RightTopRadioButton.UseVisualStyleBackColor = true;
            this.RightTopRadioButton.CheckedChanged += new System.EventHandler(this.WaterMarkLocChanged);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label13.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label13.Location = new System.Drawing.Point(-497, 217);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(74, 21);
            this.label13.TabIndex = 6;
            this.label13.Text = "录屏设置";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label16.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label16.Location = new System.Drawing.Point(46, 71);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(74, 21);
            this.label16.TabIndex = 6;
            this.label16.Text = "水印位置";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label17.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label17.Location = new System.Drawing.Point(46, 23);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(74, 21);
            this.label17.TabIndex = 7;
            this.label17.Text = "是否启用";
            // 
            // SanFenPingSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 550);
            this.ControlBox = false;
            this.Controls.Add(this.WaterMarkPanel);
            this.Controls.Add(this.RecordSetPanel);
            this.Controls.Add(this.NextButton);
            this.Controls.Add(this.PreButton);
            this.Controls.Add(this.VideoAudioPanel);
            this.Controls.Add(this.ShortCutPanel);
            this.Controls.Add(this.PageButtonPanel);
            this.Controls.Add(this.TopPanel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "SanFenPingSetting";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "阳光录课宝";
            this.TopMost = true;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.SanFenPingSetting_FormClosed);
            this.Load += new System.EventHandler(this.SanFenPingSetting_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.SanFenPingSetting_Paint);
            this.PageButtonPanel.ResumeLayout(false);
            this.RecordSetPanel.ResumeLayout(false);
            this.RecordSetPanel.PerformLayout();
            this.ShortCutPanel.ResumeLayout(false);
            this.ShortCutPanel.PerformLayout();
            this.ResumeRecordPanel.ResumeLayout(false);
            this.ResumeRecordPanel.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.StopRecordPanel.ResumeLayout(false);
            this.StopRecordPanel.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.PauseRecordPanel.ResumeLayout(false);
            this.PauseRecordPanel.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.StartRecordPanel.ResumeLayout(false);
            this.StartRecordPanel.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.VideoAudioPanel.ResumeLayout(false);
            this.VideoAudioPanel.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.WebCamSetPanel.ResumeLayout(false);
            this.WebCamSetPanel.PerformLayout();
            this.TopPanel.ResumeLayout(false);
            this.TopPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.IconPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LogPictureBox)).EndInit();
            this.WaterMarkPanel.ResumeLayout(false);
            this.WaterMarkPanel.PerformLayout();
            this.MarkTypePanel.ResumeLayout(false);
            this.StrWaterMarkPanel.ResumeLayout(false);
            this.StrWaterMarkPanel.PerformLayout();
            this.PicWaterMarkPanel.ResumeLayout(false);
            this.PicWaterMarkPanel.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Panel TopPanel;
        private System.Windows.Forms.Label AdertiseLabel;
        private System.Windows.Forms.PictureBox LogPictureBox;
        private CustomUILib.NoCuesButton MinimizeButton;
        private CustomUILib.NoCuesButton CloseButton;
        private System.Windows.Forms.PictureBox IconPictureBox;
        private System.Windows.Forms.Panel PageButtonPanel;
        private System.Windows.Forms.Panel RecordSetButtonPanel;
        private System.Windows.Forms.Panel VideoAudioSetButtonPanel;
        private System.Windows.Forms.Panel ShortCutSetButtonPanel;
        private System.Windows.Forms.Panel RecordSetPanel;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label1;
        private CCWin.SkinControl.SkinTextBox FilePath;
        private CCWin.SkinControl.SkinTextBox FileName;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel ShortCutPanel;
        private System.Windows.Forms.Label label10;
        private CustomUILib.CheckButton checkButton1;
        private System.Windows.Forms.Panel StartRecordPanel;
        private CustomUILib.AnyWarpComboBox StartKeyComboBox;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label label11;
        private CustomUILib.AnyWarpComboBox StartFuncKeyComboBox;
        private System.Windows.Forms.Panel StopRecordPanel;
        private CustomUILib.AnyWarpComboBox StopFuncKeyComboBox;
        private CustomUILib.AnyWarpComboBox StopKeyComboBox;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Panel PauseRecordPanel;
        private CustomUILib.AnyWarpComboBox PauseFuncKeyComboBox;
        private CustomUILib.AnyWarpComboBox PauseKeyComboBox;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Panel ResumeRecordPanel;
        private CustomUILib.AnyWarpComboBox ResumeFuncKeyComboBox;
        private CustomUILib.AnyWarpComboBox ResumeKeyComboBox;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label26;
        private CustomUILib.AnyWarpProgressBar AudioVolume;
        private System.Windows.Forms.Panel VideoAudioPanel;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Panel WebCamSetPanel;
        private CustomUILib.AnyWarpComboBox WebCamDeviceList;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel PreviewPanel;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label6;
        private CustomUILib.CheckButton Mp4CheckButton;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label5;
        private CustomUILib.CheckButton StandadQuality;
        private CustomUILib.CheckButton HightQuality;
        private CustomUILib.CheckButton SuperQuality;
        private CustomUILib.CheckButton FLVCheckButton;
        private CustomUILib.CheckButton AVICheckButton;
        private System.Windows.Forms.Panel panel7;
        private CustomUILib.AnyWarpComboBox AudioDeviceList;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label12;
        private CustomUILib.NoCuesButton PreButton;
        private CustomUILib.NoCuesButton NextButton;
        private CustomUILib.CheckButton RecordAudioCheckBox;
        private System.Windows.Forms.Label label3;
        private CCWin.SkinControl.SkinTextBox OfficeFileName;
        private System.Windows.Forms.OpenFileDialog openOfficeDialog;
        private CustomUILib.HoverButton PathSelectButton;
        private CustomUILib.HoverButton OfficeFileSelectButton;
        private CustomUILib.NoCuesButton HelpButton;
        private System.Windows.Forms.Panel WaterMarkButtonPanel;
        private System.Windows.Forms.Panel WaterMarkPanel;
        private System.Windows.Forms.RadioButton CenterRadioButton;
        private System.Windows.Forms.RadioButton LeftBottomRadioButton;
        private System.Windows.Forms.RadioButton LeftTopRadioButton;
        private System.Windows.Forms.RadioButton RighBottomRadioButton;
        private System.Windows.Forms.RadioButton RightTopRadioButton;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label17;
        private CustomUILib.CheckButton EnableWaterMark;
        private System.Windows.Forms.Panel MarkTypePanel;
        private System.Windows.Forms.Panel PicWaterMarkPanel;
        private System.Windows.Forms.Panel StrWaterMarkButtonPanel;
        private System.Windows.Forms.Panel PicWaterMarkButtonPanel;
        private System.Windows.Forms.Label label15;
        private CustomUILib.HoverButton WaterMarkPicSelectButton;
        private CCWin.SkinControl.SkinTextBox WaterMarkPicPath;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Panel StrWaterMarkPanel;
        private CustomUILib.AnyWarpComboBox FontComboBox;
        private System.Windows.Forms.Label label19;
        private CustomUILib.AnyWarpComboBox FontSizeComboBox;
        private CCWin.SkinControl.SkinTextBox WaterMarkString;
        private CustomUILib.ColorSelectButton WaterMarkFontColor;
    }
}
