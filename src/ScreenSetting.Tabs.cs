/*
 * Loads the saved recording settings into the form's controls, runs the custom title bar, switches
 * between four settings tabs and two watermark sub-tabs, and checks all input before a recording
 * can start. Tab switching works in a fixed order: reset the header images, mark the chosen
 * header, then show only its panel. Hover handlers share one saved image per tab strip (_PreImage,
 * _PreWaterMarkImage), so the image restored on mouse leave depends on what the click handlers
 * stored in between. _WaterMarkTabStatus is set by the loader and by the watermark sub-tabs, and
 * CheckInput reads it later. CheckInput may also replace _capture and probe the audio device, and
 * FormClosed releases those resources.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using NAudio;
using NAudio.Wave;
using DirectX.Capture;
using CopyVideo.Common;
using System.Text.RegularExpressions;
using AMS.Profile;
using SmartHotKey;
using FFMpegSharp;
using System.IO;
using Capture = DirectX.Capture.Capture;

namespace CopyVideo
{
    public partial class ScreenSetting : CustomUILib.SkinMain
    {
        /// <summary>
        /// Each GetValue reads one entry from DefaultSection and returns the third argument when
        /// the entry is missing. Stored strings are matched exactly. A value that matches no case
        /// leaves the related buttons as they already were.
        /// </summary>
        private void ReadRecordSettings()
        {
            // The default name is a base text plus today's year, month and day. Month and day are
            // not zero-padded.
            FileName.Text = _RecordSettings.GetValue(DefaultSection, "FileName", "录课宝屏幕录制视频" + string.Format("{0}年{1}月{2}日", DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day));
            FilePath.Text = _RecordSettings.GetValue(DefaultSection, "FilePath", Environment.GetFolderPath(Environment.SpecialFolder.Desktop));
            string quality = _RecordSettings.GetValue(DefaultSection, "VideoQuality", "超清");
            // Only one of the three quality buttons ends up checked. An unknown stored label
            // leaves all three as they were; the format switch below works the same way.
            switch (quality)
            {
                case "超清":
                    this.SuperQuality.Checked = true;
                    this.HightQuality.Checked = false;
                    this.StandadQuality.Checked = false;
                    break;
                case "高清":
                    this.SuperQuality.Checked = false;
                    this.HightQuality.Checked = true;
                    this.StandadQuality.Checked = false;
                    break;
                case "标清":
                    this.SuperQuality.Checked = false;
                    this.HightQuality.Checked = false;
                    this.StandadQuality.Checked = true;
                    break;
            }
            string format = _RecordSettings.GetValue(DefaultSection, "VideoFormat", "MP4");
            switch (format)
            {
                case "MP4":
                    Mp4CheckButton.Checked = true;
                    AVICheckButton.Checked = false;
                    FLVCheckButton.Checked = false;
                    break;
                case "AVI":
                    Mp4CheckButton.Checked = false;
                    AVICheckButton.Checked = true;
                    FLVCheckButton.Checked = false;
                    break;
                case "FLV":
                    Mp4CheckButton.Checked = false;
                    AVICheckButton.Checked = false;
                    FLVCheckButton.Checked = true;
                    break;
            }
            // Each hotkey is a modifier/function-key pair, with defaults Ctrl+F1 to Ctrl+F4 for
            // start, stop, pause and resume. The saved text goes straight into the combo boxes and
            // is not checked against their items here.
            StartKeyComboBox.Text = _RecordSettings.GetValue(DefaultSection, "StartKey", "Ctrl");
            StartFuncKeyComboBox.Text = _RecordSettings.GetValue(DefaultSection, "StartFuncKey", "F1");
            //停止
            StopKeyComboBox.Text = _RecordSettings.GetValue(DefaultSection, "StopKey", "Ctrl");
            StopFuncKeyComboBox.Text = _RecordSettings.GetValue(DefaultSection, "StopFuncKey", "F2");
            //暂停
            PauseKeyComboBox.Text = _RecordSettings.GetValue(DefaultSection, "PauseKey", "Ctrl");
            PauseFuncKeyComboBox.Text = _RecordSettings.GetValue(DefaultSection, "PauseFuncKey", "F3");
            //继续
            ResumeKeyComboBox.Text = _RecordSettings.GetValue(DefaultSection, "ResumeKey", "Ctrl");
            ResumeFuncKeyComboBox.Text = _RecordSettings.GetValue(DefaultSection, "ResumeFuncKey", "F4");
            //全屏
            string fullScreen = _RecordSettings.GetValue(DefaultSection, "FullScreen", "TRUE");
            // Only the exact upper-case "TRUE" checks the button. Any other stored text counts as
            // unchecked.
            FullScreenButton.Checked = fullScreen == "TRUE" ? true : false;
            string isRecordScreen = _RecordSettings.GetValue(DefaultSection, "RegionSelect", "FALSE");
            RegionScreenButton.Checked = isRecordScreen == "TRUE" ? true : false;
            RegionWidthTextBox.Text = _RecordSettings.GetValue(DefaultSection, "RegionWidth", "1024");
            RegionHeightTextBox.Text = _RecordSettings.GetValue(DefaultSection, "RegionHeight", "768");
            // The region size boxes can only be edited in region mode, matching what
            // FullScreenButton_Click and RegionScreenButton_Click do.
            if (FullScreenButton.Checked)
            {
                RegionWidthTextBox.Enabled = false;
                RegionHeightTextBox.Enabled = false;
            }
            else
            {
                RegionWidthTextBox.Enabled = true;
                RegionHeightTextBox.Enabled = true;
            }
            string isRecordAudio = _RecordSettings.GetValue(DefaultSection, "RecordAudio", "TRUE");
            RecordAudioCheckBox.Checked = isRecordAudio == "TRUE" ? true : false;
            AudioDeviceList.Text = _RecordSettings.GetValue(DefaultSection, "AudioDevice", "");
            // If no device was saved and the list has entries, the first entry is selected. If the
            // list is empty, the text stays empty.
            if (AudioDeviceList.Text == "" && AudioDeviceList.Items.Count > 0)
            {
                AudioDeviceList.SelectedIndex = 0;
            }
            // The default here is lower-case "false", which never equals "TRUE", so webcam
            // recording starts off when nothing is saved.
            string isRecordWebCam = _RecordSettings.GetValue(DefaultSection, "RecordWebCam", "false");
            RecordWebCamButton.Checked = isRecordWebCam == "TRUE" ? true : false;
            WebCamDeviceList.Text = _RecordSettings.GetValue(DefaultSection, "WebCamDevice", "");
            if (WebCamDeviceList.Text == "" && WebCamDeviceList.Items.Count > 0)
            {
                WebCamDeviceList.SelectedIndex = 0;
            }

            //水印
            EnableWaterMark.Checked = _RecordSettings.GetValue(DefaultSection, "EnableWaterMark", "false") == "true" ? true : false;
            // The location is stored as the enum's integer. int.Parse throws on text that is not a
            // number, and an integer outside the five locations checks no radio button.
            WaterMarkLocation loc = (WaterMarkLocation)int.Parse(_RecordSettings.GetValue(DefaultSection, "WaterMarkLocation", ((int)WaterMarkLocation.RightTop).ToString()));
            switch (loc)
            {
                case WaterMarkLocation.RightTop:
                    RightTopRadioButton.Checked = true;
                    break;
                case WaterMarkLocation.RightBottom:
                    RighBottomRadioButton.Checked = true;
                    break;
                case WaterMarkLocation.LeftTop:
                    LeftTopRadioButton.Checked = true;
                    break;
                case WaterMarkLocation.LeftBottom:
                    LeftBottomRadioButton.Checked = true;
                    break;
                case WaterMarkLocation.Center:
                    CenterRadioButton.Checked = true;
                    break;
            }
            // 1 means picture watermark and 2 means text watermark, as in SetWaterMarkTabStatus.
            // CheckInput uses this value to decide which watermark fields must be filled. Only the
            // field is set here; the sub-panels are not switched.
            _WaterMarkTabStatus = int.Parse(_RecordSettings.GetValue(DefaultSection, "WaterMarkStatus", "1"));

            WaterMarkPicPath.Text = _RecordSettings.GetValue(DefaultSection, "WaterMarkPicPath", "WaterMark.png");
            // The colour is saved as the signed ARGB integer from ToArgb and rebuilt with
            // FromArgb. The default is Silver.
            WaterMarkFontColor.ColorForSelect = Color.FromArgb(int.Parse(_RecordSettings.GetValue(DefaultSection, "WaterMarkFontColor", Color.Silver.ToArgb().ToString())));
            string fontName = _RecordSettings.GetValue(DefaultSection, "WaterMarkFontName", "");
            // An empty saved font falls back to the first font in the list, if the list has any.
            if (string.Empty == fontName && FontComboBox.Items.Count > 0)
            {
                FontComboBox.Text = FontComboBox.Items[0].ToString();
            }
            else
            {
                FontComboBox.Text = fontName;
            }
            FontSizeComboBox.Text = _RecordSettings.GetValue(DefaultSection, "WaterMarkFontSize", "六号");
            WaterMarkString.Text = _RecordSettings.GetValue(DefaultSection, "WaterMarkString", "阳光录课宝");
        }

        /// <summary>
        /// Releases everything the form holds: the global hotkeys and their handler, the microphone
        /// level meter, the screen recorder and the webcam capture. Each one is null-checked, so
        /// closing works even if it was never created. Fields are set to null so later code sees
        /// them as released.
        /// </summary>
        private void ScreenSetting_FormClosed(object sender, FormClosedEventArgs e)
        {
            _hotKey.RemoveAllKeys();
            _hotKey.HotKeyPressed -= new HotKey.HotKeyEventHandler(hotKey1_HotKeyPressed);
            if (Mic != null)
            {
                Mic.SampleAggregator.MaximumCalculated -= new EventHandler<Wave.MaxSampleEventArgs>(SampleAggregator_MaximumCalculated);
                Mic.Cleanup();
            }
            if (this._screenRecorder != null)
            {
                _screenRecorder.Close();
                _screenRecorder = null;
            }
            if (_capture != null)
            {
                // The preview target is cleared before disposing, the same order CheckInput uses
                // when it replaces _capture.
                _capture.PreviewWindow = null;
                _capture.Dispose();
                _capture = null;
            }
        }
        /// <summary>
        /// The hover handlers for the title-bar buttons only swap between normal and highlighted
        /// images.
        /// </summary>
        private void MinimizeButton_MouseEnter(object sender, EventArgs e)
        {
            this.MinimizeButton.Image = Properties.Resources.阳光录课宝_首页_02_hover;
        }

        private void MinimizeButton_MouseLeave(object sender, EventArgs e)
        {
            this.MinimizeButton.Image = Properties.Resources.阳光录课宝_首页_02;
        }

        private void CloseButton_MouseEnter(object sender, EventArgs e)
        {
            this.CloseButton.Image = Properties.Resources.阳光录课宝_首页_04_hover;
        }

        private void CloseButton_MouseLeave(object sender, EventArgs e)
        {
            this.CloseButton.Image = Properties.Resources.阳光录课宝_首页_04;
        }

        private void CloseButton_Click(object sender, EventArgs e)
        {
            // Closing raises FormClosed, which runs the cleanup in ScreenSetting_FormClosed.
            this.Close();
        }

        private void MinimizeButton_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }

        /// <summary>
        /// Remembers where inside the control the mouse was pressed. Each move then shifts the form
        /// by the offset from that point. For example, press at X=10 and move to X=25: the form
        /// moves right by 15. Because the control moves with the form, the cursor is back near X=10
        /// relative to it, so the offset does not pile up.
        /// </summary>
        private void TopPanel_MouseDown(object sender, MouseEventArgs e)
        {
            _IsMove = true;
            _X = e.X;
            _Y = e.Y;
        }

        private void TopPanel_MouseUp(object sender, MouseEventArgs e)
        {
            _IsMove = false;
        }

        private void TopPanel_MouseMove(object sender, MouseEventArgs e)
        {
            if (!_IsMove)
                return;
            this.Left += e.X - _X;
            this.Top += e.Y - _Y;
        }
        /// <summary>
        /// Hooks the same press, move and release handlers onto the logo, the icon and the label,
        /// so dragging any of them moves the window. Calling this twice would subscribe twice and
        /// move the form twice per mouse event.
        /// </summary>
        private void BindMoveEvent()
        {
            LogPictureBox.MouseDown += new MouseEventHandler(TopPanel_MouseDown);
            LogPictureBox.MouseMove += new MouseEventHandler(TopPanel_MouseMove);
            LogPictureBox.MouseUp += new MouseEventHandler(TopPanel_MouseUp);

            IconPictureBox.MouseDown += new MouseEventHandler(TopPanel_MouseDown);
            IconPictureBox.MouseMove += new MouseEventHandler(TopPanel_MouseMove);
            IconPictureBox.MouseUp += new MouseEventHandler(TopPanel_MouseUp);

            AdertiseLabel.MouseDown += new MouseEventHandler(TopPanel_MouseDown);
            AdertiseLabel.MouseMove += new MouseEventHandler(TopPanel_MouseMove);
            AdertiseLabel.MouseUp += new MouseEventHandler(TopPanel_MouseUp);
        }

        #region TabAction
        /// <summary>
        /// Resets each header to its normal image except the one whose index is given (1 to 4). The
        /// default 0 resets all four.
        /// </summary>
        private void ClearTabHeader(int index = 0)
        {
            if (index != 1)
                this.RecordSetButtonPanel.BackgroundImage = Properties.Resources.menu_01;
            if (index != 2)
                this.ShortCutSetButtonPanel.BackgroundImage = Properties.Resources.menu_02;
            if (index != 3)
                this.VideoAudioSetButtonPanel.BackgroundImage = Properties.Resources.menu_03;
            if (index != 4)
                this.WaterMarkButtonPanel.BackgroundImage = Properties.Resources.menu_04;
        }

        /// <summary>
        /// SetTabHeader also stores the selected image in _PreImage. The MouseLeave that follows
        /// the click then restores the selected look, not the normal image that MouseEnter saved.
        /// </summary>
        private void RecordSetButtonPanel_Click(object sender, EventArgs e)
        {
            ClearTabHeader(1);
            SetTabHeader(1);
            SetTabStatus(1);
        }

        private void ShortCutSetButtonPanel_Click(object sender, EventArgs e)
        {
            ClearTabHeader(2);
            SetTabHeader(2);
            SetTabStatus(2);
        }
        /// <summary>
        /// Besides switching the panel, opening the audio/video tab starts the webcam preview
        /// through ShowWebCamPreview.
        /// </summary>
        private void VideoAudioSetButtonPanel_Click(object sender, EventArgs e)
        {
            ClearTabHeader(3);
            SetTabStatus(3);
            SetTabHeader(3);
            ShowWebCamPreview();
            AudioDeviceList.Text = AudioDeviceList.Text;
        }

        private void WaterMarkButtonPanel_Click(object sender, EventArgs e)
        {
            // A non-zero result from CheckLockDog shows a message and leaves the current tab as it
            // is.
            if (LockDog.CheckLockDog() != 0)
            {
                MessageForm.Show("未授权版本不能使用水印功能。");
                return;
            }
            ClearTabHeader(4);
            SetTabStatus(4);
            SetTabHeader(4);
        }

        /// <summary>
        /// All four headers share one _PreImage. This works because only one header can be under
        /// the mouse at a time: enter saves that header's image and leave puts it back.
        /// </summary>
        private void RecordSetButtonPanel_MouseEnter(object sender, EventArgs e)
        {
            _PreImage = this.RecordSetButtonPanel.BackgroundImage;
            this.RecordSetButtonPanel.BackgroundImage = Properties.Resources.menu_01_d;
        }

        private void RecordSetButtonPanel_MouseLeave(object sender, EventArgs e)
        {
            this.RecordSetButtonPanel.BackgroundImage = _PreImage;
        }

        private void ShortCutSetButtonPanel_MouseEnter(object sender, EventArgs e)
        {
            _PreImage = this.ShortCutSetButtonPanel.BackgroundImage;
            this.ShortCutSetButtonPanel.BackgroundImage = Properties.Resources.menu_02_d;
        }

        private void ShortCutSetButtonPanel_MouseLeave(object sender, EventArgs e)
        {
            this.ShortCutSetButtonPanel.BackgroundImage = _PreImage;
        }

        private void VideoAudioSetButtonPanel_MouseEnter(object sender, EventArgs e)
        {
            _PreImage = this.VideoAudioSetButtonPanel.BackgroundImage;
            this.VideoAudioSetButtonPanel.BackgroundImage = Properties.Resources.menu_03_d;
        }

        private void VideoAudioSetButtonPanel_MouseLeave(object sender, EventArgs e)
        {
            this.VideoAudioSetButtonPanel.BackgroundImage = _PreImage;
        }

        private void WaterMarkButtonPanel_MouseEnter(object sender, EventArgs e)
        {
            _PreImage = this.WaterMarkButtonPanel.BackgroundImage;
            this.WaterMarkButtonPanel.BackgroundImage = Properties.Resources.menu_04_d;
        }

        private void WaterMarkButtonPanel_MouseLeave(object sender, EventArgs e)
        {
            this.WaterMarkButtonPanel.BackgroundImage = _PreImage;
        }
        /// <summary>
        /// Makes exactly one of the four panels visible. An index outside 1 to 4 changes nothing.
        /// </summary>
        private void SetTabStatus(int index)
        {
            switch (index)
            {
                case 1:
                    RecordSetPanel.Visible = true;
                    ShortCutPanel.Visible = false;
                    VideoAudioPanel.Visible = false;
                    WaterMarkPanel.Visible = false;
                    break;
                case 2:
                    RecordSetPanel.Visible = false;
                    ShortCutPanel.Visible = true;
                    VideoAudioPanel.Visible = false;
                    WaterMarkPanel.Visible = false;
                    break;
                case 3:
                    RecordSetPanel.Visible = false;
                    ShortCutPanel.Visible = false;
                    VideoAudioPanel.Visible = true;
                    WaterMarkPanel.Visible = false;
                    break;
                case 4:
                    RecordSetPanel.Visible = false;
                    ShortCutPanel.Visible = false;
                    VideoAudioPanel.Visible = false;
                    WaterMarkPanel.Visible = true;
                    break;
            }
        }
        /// <summary>
        /// Marks one header as selected and updates _PreImage to match. An index outside 1 to 4
        /// leaves both unchanged.
        /// </summary>
        private void SetTabHeader(int index)
        {
            switch (index)
            {
                case 1:
                    _PreImage = Properties.Resources.menu_01_d;
                    this.RecordSetButtonPanel.BackgroundImage = Properties.Resources.menu_01_d;
                    break;
                case 2:
                    _PreImage = Properties.Resources.menu_02_d;
                    this.ShortCutSetButtonPanel.BackgroundImage = Properties.Resources.menu_02_d;
                    break;
                case 3:
                    _PreImage = Properties.Resources.menu_03_d;
                    this.VideoAudioSetButtonPanel.BackgroundImage = Properties.Resources.menu_03_d;
                    break;
                case 4:
                    _PreImage = Properties.Resources.menu_04_d;
                    this.WaterMarkButtonPanel.BackgroundImage = Properties.Resources.menu_04_d;
                    break;
            }
        }
        #endregion

        /// <summary>
        /// The Pre and Next buttons switch to white text on hover and back to dark grey (0x333333)
        /// on leave.
        /// </summary>
        private void PreButton_MouseEnter(object sender, EventArgs e)
        {
            this.PreButton.Image = Properties.Resources.阳光录课宝_设置页_音视频设置_14;
            this.PreButton.ForeColor = Color.White;
        }

        private void PreButton_MouseLeave(object sender, EventArgs e)
        {
            this.PreButton.Image = Properties.Resources.阳光录课宝_设置页_音视频设置_16;
            this.PreButton.ForeColor = Color.FromArgb(0x33, 0x33, 0x33);
        }

        private void NextButton_MouseEnter(object sender, EventArgs e)
        {
            this.NextButton.Image = Properties.Resources.阳光录课宝_设置页_音视频设置_14;
            this.NextButton.ForeColor = Color.White;
        }

        private void NextButton_MouseLeave(object sender, EventArgs e)
        {
            this.NextButton.Image = Properties.Resources.阳光录课宝_设置页_音视频设置_16;
            this.NextButton.ForeColor = Color.FromArgb(0x33, 0x33, 0x33);
        }

        /// <summary>
        /// Full screen and region mode exclude each other. The clicked button is set false and then
        /// true, and the size boxes are disabled because full screen needs no size.
        /// </summary>
        private void FullScreenButton_Click(object sender, EventArgs e)
        {
            this.RegionScreenButton.Checked = false;
            this.FullScreenButton.Checked = false;
            this.FullScreenButton.Checked = true;
            RegionWidthTextBox.Enabled = false;
            RegionHeightTextBox.Enabled = false;
        }

        /// <summary>
        /// Same as above in reverse: region mode enables the width and height boxes that CheckInput
        /// checks.
        /// </summary>
        private void RegionScreenButton_Click(object sender, EventArgs e)
        {
            this.FullScreenButton.Checked = false;
            this.RegionScreenButton.Checked = false;
            this.RegionScreenButton.Checked = true;
            RegionWidthTextBox.Enabled = true;
            RegionHeightTextBox.Enabled = true;
        }

        /// <summary>
        /// Shared click handler for the three quality buttons: it clears all three, then checks the
        /// sender. The sender must be a CheckButton, or the cast throws InvalidCastException.
        /// </summary>
        private void VideoQuality_Click(object sender, EventArgs e)
        {
            this.SuperQuality.Checked = false;
            this.HightQuality.Checked = false;
            this.StandadQuality.Checked = false;
            CustomUILib.CheckButton btn = (CustomUILib.CheckButton)sender;
            btn.Checked = true;
        }

        /// <summary>
        /// Same scheme for the MP4, AVI and FLV buttons.
        /// </summary>
        private void VideoFormatCheckButton_Click(object sender, EventArgs e)
        {
            this.Mp4CheckButton.Checked = false;
            this.AVICheckButton.Checked = false;
            this.FLVCheckButton.Checked = false;
            CustomUILib.CheckButton btn = (CustomUILib.CheckButton)sender;
            btn.Checked = true;
        }

        /// <summary>
        /// Checks run in a fixed order and stop at the first failure. A failure shows a message,
        /// usually switches to the tab holding the bad field and focuses it, then returns false. If
        /// webcam recording is on, a successful run also leaves a new _capture previewing into
        /// PreviewPanel.
        /// </summary>
        private bool CheckInput()
        {
            Regex regex;
            int mWidth, mHeight;
            int SelectedAudioDeviceIndex;
            if (FileName.Text.Trim() == string.Empty)
            {
                ShowCheckError("请输入视频名称");
                SwitchTabTo(1);
                FileName.Focus();
                return false;
            }

            // Matches any run of dot, backslash, slash, square brackets, colon, semicolon, comma,
            // whitespace, double quote, &, *, |, ?, ^, braces or angle brackets. The name is
            // trimmed first, so only inner spaces are rejected. For example, "My Video" fails and
            // "MyVideo" passes.
            regex = new Regex(@"[\.\\/\[\]\:\;\,\s\""\&\*\|\?\^\{\}\<\>]+");
            if (regex.IsMatch(FileName.Text.Trim()))
            {
                ShowCheckError("视频名称不能含有空格和.\\/[]:;,\"&*| ? ^{}<>");
                SwitchTabTo(1);
                FileName.Focus();
                return false;
            }
            if (FilePath.Text.Trim() == string.Empty)
            {
                ShowCheckError("请输入视频路径");
                SwitchTabTo(1);
                FilePath.Focus();
                return false;
            }
            // Directory.Exists also returns false for an invalid path or one that cannot be
            // accessed, so those get the same message.
            if (!Directory.Exists(FilePath.Text.Trim()))
            {
                ShowCheckError("输入的视频路径不存在");
                SwitchTabTo(1);
                FilePath.Focus();
                return false;
            }
            // Region size is checked only in region mode. On a primary screen 1920 wide, 1920
            // passes while 0 and 1921 fail. "12.5" fails TryParse, and "-5" parses but fails the
            // range check.
            if (RegionScreenButton.Checked)
            {
                string Width = RegionWidthTextBox.Text.Trim();
                string Height = RegionHeightTextBox.Text.Trim();
                if (string.IsNullOrEmpty(Width))
                {
                    ShowCheckError("宽度不能为空");
                    SwitchTabTo(1);

                    RegionWidthTextBox.Focus();
                    return false;
                }

                if (string.IsNullOrEmpty(Height))
                {
                    ShowCheckError("高度不能为空");
                    SwitchTabTo(1);
                    RegionHeightTextBox.Focus();
                    return false;
                }
                if (!int.TryParse(Width, out mWidth))
                {
                    ShowCheckError("宽度必须是大于0的整数");
                    SwitchTabTo(1);
                    RegionWidthTextBox.Focus();
                    return false;
                }
                if (!int.TryParse(Height, out mHeight))
                {
                    ShowCheckError("高度必须是大于0的整数");
                    SwitchTabTo(1);
                    RegionHeightTextBox.Focus();
                    return false;
                }
                if (mWidth <= 0 || mWidth > Screen.PrimaryScreen.Bounds.Width)
                {
                    ShowCheckError("宽度必须是大于零小于屏幕宽度的整数");
                    SwitchTabTo(1);
                    RegionWidthTextBox.Focus();
                    return false;
                }
                if (mHeight <= 0 || mHeight > Screen.PrimaryScreen.Bounds.Height)
                {
                    ShowCheckError("高度必须是大于零小于屏幕高度的整数");
                    SwitchTabTo(1);
                    RegionHeightTextBox.Focus();
                    return false;
                }

            }
            if (RecordWebCamButton.Checked)//录制摄像头
            {
                //检查摄像头设备
                try
                {
                    if (WebCamDeviceIndexList.Count == 0)
                    {
                        ShowCheckError("系统未安装摄像头！");
                        SwitchTabTo(3);
                        WebCamDeviceList.Focus();
                        return false;
                    }
                    // Any earlier capture is detached and disposed first, so only one capture
                    // object exists at a time.
                    if (_capture != null)
                    {
                        _capture.PreviewWindow = null;
                        _capture.Dispose();
                        _capture = null;
                    }
                    // The device is picked from _mFilters.VideoInputDevices by _wbcamDeviceIndex.
                    // A bad index or a failure to build the capture falls into the catch below.
                    _capture = new Capture(_mFilters.VideoInputDevices[_wbcamDeviceIndex], null);
                    _capture.PreviewWindow = this.PreviewPanel;
                }
                catch (Exception)
                {
                    ShowCheckError("无效的摄像头设置，请重新设置");
                    SwitchTabTo(3);
                    WebCamDeviceList.Focus();
                    return false;
                }
            }
            if (RecordAudioCheckBox.Checked)
            {
                // WaveInNumber turns the selected list position into a device number. A negative
                // result means no usable device.
                SelectedAudioDeviceIndex = WaveInNumber(AudioDeviceList, AudioDeviceList.SelectedIndex);
                //检查音频设备
                if (AudioDeviceList.Text != ConstValue.ConstRecordSystemSound)
                {
                    if (SelectedAudioDeviceIndex < 0)
                    {
                        ShowCheckError("未发现音频设备，请重新设置");
                        // Unlike the other failures, this one neither switches tabs nor moves
                        // focus.
                        return false;
                    }
                    try
                    {
                        // A recorder of its own, started and stopped, proves that the device
                        // opens; the level meter's recorder runs on. On failure the meter's
                        // recorder, if there is one, is stopped.
                        Wave.AudioRecorder recorder = new Wave.AudioRecorder(SelectedAudioDeviceIndex);
                        recorder.BeginMonitoring(SelectedAudioDeviceIndex);
                        recorder.Cleanup();
                    }
                    catch (Exception)
                    {
                        if (Mic != null)
                            Mic.Cleanup();
                        ShowCheckError("音频设备无效，请重新设置");
                        SwitchTabTo(3);
                        AudioDeviceList.Focus();
                        return false;
                    }
                }
            }

            
            // With watermarking on, picture mode (status 1) needs a path to an existing file. Any
            // other status needs non-empty text. The location is not checked.
            if (EnableWaterMark.Checked)//如果使用水印
            {
                if(_WaterMarkTabStatus == 1)//如果为图片水印
                {
                    if (WaterMarkPicPath.Text.Trim() == string.Empty)
                    {
                        ShowCheckError("请选择水印图片");
                        SwitchTabTo(4);
                        WaterMarkPicPath.Focus();
                        return false;
                    }
                    // A relative path such as the default WaterMark.png is resolved against the
                    // process's current directory.
                    if (!File.Exists(WaterMarkPicPath.Text.Trim()))
                    {
                        ShowCheckError("水印图片不存在");
                        SwitchTabTo(4);
                        WaterMarkPicPath.Focus();
                        return false;
                    }
                }
                else
                {
                    if (WaterMarkString.Text.Trim() == string.Empty)
                    {
                        ShowCheckError("请输入图片文字");
                        SwitchTabTo(4);
                        WaterMarkString.Focus();
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Unlike the header click handlers, this resets all four headers, starts no webcam preview
        /// and skips the licence check. CheckInput uses it to jump to the tab with the bad field.
        /// </summary>
        private void SwitchTabTo(int index)
        {
            ClearTabHeader(0);
            SetTabHeader(index);
            SetTabStatus(index);
        }

        /// <summary>
        /// All validation messages go through this one method.
        /// </summary>
        private void ShowCheckError(string message)
        {
            MessageForm.Show(message);
        }

        /// <summary>
        /// Draws a one-pixel light-grey separator at y=478, from x=41 to x=764 in form coordinates.
        /// The using block disposes the pen after each paint.
        /// </summary>
        private void ScreenSetting_Paint(object sender, PaintEventArgs e)
        {
            using (Pen pen = new Pen(Color.FromArgb(255, 228, 228, 228)))
            {
                e.Graphics.DrawLine(pen, 41, 478, 764, 478);
            }
        }

        private void HelpButton_MouseEnter(object sender, EventArgs e)
        {
            HelpButton.Image = Properties.Resources.top_btn01_d;
        }

        private void HelpButton_MouseLeave(object sender, EventArgs e)
        {
            HelpButton.Image = Properties.Resources.top_btn01;
        }

        /// <summary>
        /// The button's Location is converted to screen coordinates through this form, and the -2
        /// makes the menu overlap the button's bottom edge by two pixels. Each click creates a new
        /// menu.
        /// </summary>
        private void HelpButton_Click(object sender, EventArgs e)
        {
            CustomMenu cm = new CustomMenu();
            cm.Size = new Size(70, 99);
            cm.Location = this.PointToScreen(new Point(HelpButton.Location.X, HelpButton.Location.Y + HelpButton.Height - 2));
            cm.Show();
        }
        /// <summary>
        /// Same header scheme as the main tabs, for the two watermark sub-tabs. Index 1 or 2 keeps
        /// that header, and 0 resets both.
        /// </summary>
        private void ClearWaterMarkTabHeader(int index = 0)
        {
            if (index != 1)
                this.PicWaterMarkButtonPanel.BackgroundImage = Properties.Resources.tab_01;
            if (index != 2)
                this.StrWaterMarkButtonPanel.BackgroundImage = Properties.Resources.tab_02;
        }

        private void PicWaterMarkButtonPanel_Click(object sender, EventArgs e)
        {
            ClearWaterMarkTabHeader(1);
            SetWaterMarkTabHeader(1);
            SetWaterMarkTabStatus(1);
        }

        private void StrWaterMarkButtonPanel_Click(object sender, EventArgs e)
        {
            ClearWaterMarkTabHeader(2);
            SetWaterMarkTabHeader(2);
            SetWaterMarkTabStatus(2);
        }

        /// <summary>
        /// Besides switching the visible panel, this records the mode in _WaterMarkTabStatus, which
        /// CheckInput reads. An index other than 1 or 2 changes nothing.
        /// </summary>
        private void SetWaterMarkTabStatus(int index)
        {
            //1图片2文字
            switch (index)
            {
                case 1:
                    PicWaterMarkPanel.Visible = true;
                    StrWaterMarkPanel.Visible = false;
                    _WaterMarkTabStatus = 1;
                    break;
                case 2:
                    PicWaterMarkPanel.Visible = false;
                    StrWaterMarkPanel.Visible = true;
                    _WaterMarkTabStatus = 2;
                    break;
            }
        }
        /// <summary>
        /// Sets _PreWaterMarkImage so that the MouseLeave after a click keeps the selected image,
        /// as SetTabHeader does for the main tabs.
        /// </summary>
        private void SetWaterMarkTabHeader(int index)
        {
            switch (index)
            {
                case 1:
                    _PreWaterMarkImage = Properties.Resources.tab_01_d;
                    this.PicWaterMarkButtonPanel.BackgroundImage = Properties.Resources.tab_01_d;
                    break;
                case 2:
                    _PreWaterMarkImage = Properties.Resources.tab_02_d;
                    this.StrWaterMarkButtonPanel.BackgroundImage = Properties.Resources.tab_02_d;
                    break;
            }
        }

        /// <summary>
        /// The two sub-tab headers share _PreWaterMarkImage, saved on enter and restored on leave.
        /// </summary>
        private void PicWaterMarkButtonPanel_MouseEnter(object sender, EventArgs e)
        {
            _PreWaterMarkImage = this.PicWaterMarkButtonPanel.BackgroundImage;
            this.PicWaterMarkButtonPanel.BackgroundImage = Properties.Resources.tab_01_d;
        }

        private void PicWaterMarkButtonPanel_MouseLeave(object sender, EventArgs e)
        {
            this.PicWaterMarkButtonPanel.BackgroundImage = _PreWaterMarkImage;
        }

        private void StrWaterMarkButtonPanel_MouseEnter(object sender, EventArgs e)
        {
            _PreWaterMarkImage = this.StrWaterMarkButtonPanel.BackgroundImage;
            this.StrWaterMarkButtonPanel.BackgroundImage = Properties.Resources.tab_02_d;
        }

        private void StrWaterMarkButtonPanel_MouseLeave(object sender, EventArgs e)
        {
            this.StrWaterMarkButtonPanel.BackgroundImage = _PreWaterMarkImage;
        }
        /// <summary>
        /// Maps the sender's Name to a location, so renaming a radio button silently stops it
        /// updating _WaterMarkLoc. The names are matched exactly as spelled. Checked is not read:
        /// the field takes the location of whichever button raised the event.
        /// </summary>
        private void WaterMarkLocChanged(object sender, EventArgs e)
        {
            RadioButton rbt = (RadioButton)sender;
            switch (rbt.Name)
            {
                case "RightTopRadioButton"://右上角
                    _WaterMarkLoc = WaterMarkLocation.RightTop;
                    break;
                case "RighBottomRadioButton":
                    _WaterMarkLoc = WaterMarkLocation.RightBottom;
                    break;
                case "LeftTopRadioButton":
                    _WaterMarkLoc = WaterMarkLocation.LeftTop;
                    break;
                case "LeftBottomRadioButton":
                    _WaterMarkLoc = WaterMarkLocation.LeftBottom;
                    break;
                case "CenterRadioButton":
                    _WaterMarkLoc = WaterMarkLocation.Center;
                    break;
            }
        }

        /// <summary>
        /// Only a single PNG can be chosen. Cancelling leaves the current path unchanged.
        /// </summary>
        private void WaterMarkPicSelectButton_Click(object sender, EventArgs e)
        {
            openOfficeDialog.Multiselect = false;
            openOfficeDialog.Filter = "PNG|*.png;";
            if (openOfficeDialog.ShowDialog() == DialogResult.OK)
                WaterMarkPicPath.Text = openOfficeDialog.FileName;
        }
    }
}
