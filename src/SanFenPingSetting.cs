/*
 * Runs the settings dialog for a recording mode and then hands over to the recorder dialog. Load
 * fills the device lists, key lists and font lists, then reads the saved profile into the
 * controls. The four header panels switch between four pages: recording, shortcut keys,
 * audio/video and watermark. Next validates the input, writes the settings back, copies the deck
 * beside the executable, registers the hotkeys and shows the recorder modally. The camera preview
 * and the microphone level meter run while the dialog is open, and each is torn down on close.
 * Subclasses change the profile section, the deck and camera rules, the mode name and the recorder
 * type through the virtual members.
 */
using NAudio.Wave;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Wave;
using DirectX.Capture;
using System.Configuration;
using CCWin;
using AMS.Profile;
using CustomUILib;
using FFMpegSharp;
using SmartHotKey;
using DShowNET.Device;
using DShowNET;
using CopyVideo.Common;

namespace CopyVideo
{
    public partial class SanFenPingSetting : SkinMain
    {
        /// <summary>
        /// Created only by NextButton_Click. Until then it is null, and hotKey1_HotKeyPressed and
        /// FormClosed reach it through this field.
        /// </summary>
        private IRecorder _sanFenPingRecorder;
        private DirectX.Capture.Capture _capture;
        /// <summary>
        /// DirectShow device enumeration. Its VideoInputDevices list is what _wbcamDeviceIndex
        /// indexes into.
        /// </summary>
        private Filters _mFilters = new Filters();
        private int _screenRecorderIndex = -1;
        /// <summary>
        /// Maps each camera combo position to that device's position in
        /// _mFilters.VideoInputDevices. The two differ because GetDevices leaves the screen-capture
        /// device out of the combo.
        /// </summary>
        private List<int> WebCamDeviceIndexList = new List<int>();
        private Filter _videoFilter;
        /// <summary>
        /// Position in VideoInputDevices, not in the combo. It is set from WebCamDeviceIndexList
        /// and saved as WebCamDeviceIndex.
        /// </summary>
        private int _wbcamDeviceIndex;
        /// <summary>
        /// Filled by RefreshMics, keyed by wave-in product name, with the channel count as the
        /// value.
        /// </summary>
        public Dictionary<string, int> Mikrofonlar = new Dictionary<string, int>();
        private Wave.AudioRecorder Mic;
        /// <summary>
        /// The combo index whose device currently feeds the level meter. Starting at -99 means no
        /// real index matches it, so the first selection always opens a device.
        /// </summary>
        int _prevDVNumber = -99;//For Changing Microphone
        /// <summary>
        /// Latest meter value, 0 to 100, computed in SampleAggregator_MaximumCalculated.
        /// </summary>
        float lastPeak;
        /// <summary>
        /// Holds the global hotkeys. The pressed handler is attached in Load and detached in
        /// FormClosed.
        /// </summary>
        private HotKey _hotKey = new HotKey();

        /// <summary>
        /// Profile section that every saved and read setting uses, so each subclass keeps its own
        /// copy of the settings.
        /// </summary>
        protected virtual string DefaultSection { get { return "SanFenPingSettings"; } }

        /// <summary>
        /// The three-pane lecture needs a deck and a camera; the dialogs built on this one may not.
        /// </summary>
        protected virtual bool NeedsDeck { get { return true; } }
        /// <summary>
        /// When true, a missing camera does not stop validation, and SaveRecordSettings writes
        /// RecordWebCam as TRUE only if a camera exists.
        /// </summary>
        protected virtual bool CameraOptional { get { return false; } }

        /// <summary>
        /// The mode's name, in the header line and the default file name.
        /// </summary>
        protected virtual string ModeName { get { return "三屏录制"; } }
        /// <summary>
        /// Values read back from the profile. The four hotkey strings are rebuilt by
        /// SaveRecordSettings in the same "Control+F1" form that the HotKey class reports.
        /// </summary>
        private string _VideoQuality;
        private string _VideoFormat;
        private string _StartHotKey;
        private string _StopHotKey;
        private string _PauseHotKey;
        private string _ResumeHotKey;
        /// <summary>
        /// XML profile named RecordSettings in the executable's folder. Every GetValue/SetValue in
        /// this class goes through it.
        /// </summary>
        private AMS.Profile.Xml _RecordSettings = new AMS.Profile.Xml(Path.GetDirectoryName(Application.ExecutablePath) + "\\" + "RecordSettings");
        /// <summary>
        /// Header image to restore on MouseLeave. All four page headers share it, so only the
        /// header under the mouse may change it.
        /// </summary>
        private Image _PreImage;
        /// <summary>
        /// Same role as _PreImage, for the two watermark tabs.
        /// </summary>
        private Image _PreWaterMarkImage;
        /// <summary>
        /// 1 means the picture watermark tab, 2 the text tab. It decides which fields CheckInput
        /// demands and is saved as WaterMarkStatus.
        /// </summary>
        private int _WaterMarkTabStatus = 1;
        /// <summary>
        /// Updated by WaterMarkLocChanged and saved as its integer value.
        /// </summary>
        private WaterMarkLocation _WaterMarkLoc = WaterMarkLocation.RightTop;

        public SanFenPingSetting()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Goes back by closing this dialog. FormClosed then releases the hotkeys, microphone and
        /// camera.
        /// </summary>
        private void PreButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Order matters: validate, persist (which also builds the hotkey strings the handler
        /// compares), copy the deck, register the keys, then open the recorder. If any step fails,
        /// the method returns with the dialog still shown.
        /// </summary>
        private void NextButton_Click(object sender, EventArgs e)
        {
            // On failure CheckInput has already shown the message and switched to the page with
            // the bad field.
            if (!this.CheckInput()) return;
            // Must come before RegistHotKey, which reads the same combos. It also fills
            // _StartHotKey and the other key strings used by hotKey1_HotKeyPressed.
            SaveRecordSettings();
            // Target for the deck copy: the executable's folder plus the deck's bare file name.
            // For example, D:\talks\deck.pptx becomes <exe folder>\deck.pptx.
            string officeFileName = Path.GetDirectoryName(Application.ExecutablePath);
            officeFileName = officeFileName + "\\" + Path.GetFileName(OfficeFileName.Text);
            // A deck that already lies in that folder is copied under a new name, so that neither
            // the delete below nor the recorder's clean-up takes the deck itself.
            if (NeedsDeck && string.Equals(Path.GetDirectoryName(Path.GetFullPath(OfficeFileName.Text)), Path.GetDirectoryName(Application.ExecutablePath), StringComparison.OrdinalIgnoreCase))
                officeFileName = Path.ChangeExtension(officeFileName, Guid.NewGuid() + Path.GetExtension(officeFileName));
            try
            {
                if (NeedsDeck && File.Exists(officeFileName))
                    File.Delete(officeFileName);
                if (NeedsDeck)
                    File.Copy(OfficeFileName.Text, officeFileName);
                // The copy keeps a read-only deck's attribute, which would stop its deletion.
                if (NeedsDeck)
                    File.SetAttributes(officeFileName, FileAttributes.Normal);
            }
            catch (Exception ex)
            {
                this.Log().Error("PPT拷贝失败，磁盘空间不足或其他错误");
                this.Log().Error(ex.Message);
                this.Log().Error(ex.StackTrace);
                MessageForm.Show("PPT拷贝失败，磁盘空间不足或其他错误");
                return;
            }
            // If a key is taken, the message shows and the shortcut page opens. The deck copy
            // already made stays where it is.
            if (!this.RegistHotKey()) return;
            // The recorder gets the path of the copy, not the user's original deck.
            _sanFenPingRecorder = CreateRecorder(officeFileName);
            Visible = false;
            // The preview capture is released before the recorder dialog opens, so the camera is
            // no longer held by this form.
            if (_capture != null)
            {
                _capture.PreviewWindow = null;
                _capture.Dispose();
                _capture = null;
            }
            // Blocks until the recorder closes. During that time hotkey presses arrive here and
            // are forwarded to it.
            _sanFenPingRecorder.ShowDialog();
            this.Close();
        }

        /// <summary>
        /// The recorder that this dialog opens, given the copy of the deck.
        /// </summary>
        protected virtual IRecorder CreateRecorder(string pptFilePath)
        {
            // Subclasses override this to open another recorder type with the same deck copy.
            return new SanFenPingRecorder(pptFilePath);
        }

        /// <summary>
        /// Fills the lists before ReadRecordSettings, so the stored device, key and font texts can
        /// match existing items.
        /// </summary>
        private void SanFenPingSetting_Load(object sender, EventArgs e)
        {
            // Audio devices first (through GetAudioDevice), then cameras.
            GetDevices();
            // Subscribed once here and removed in SanFenPingSetting_FormClosed.
            _hotKey.HotKeyPressed += hotKey1_HotKeyPressed;
            // Each shortcut has a modifier combo (Ctrl/Shift/Alt) and a function-key combo
            // (F1–F12).
            SetKeyItems(StartKeyComboBox.Items);
            SetKeyItems(PauseKeyComboBox.Items);
            SetKeyItems(ResumeKeyComboBox.Items);
            SetKeyItems(StopKeyComboBox.Items);
            SetFuncKeyItems(StartFuncKeyComboBox.Items);
            SetFuncKeyItems(PauseFuncKeyComboBox.Items);
            SetFuncKeyItems(ResumeFuncKeyComboBox.Items);
            SetFuncKeyItems(StopFuncKeyComboBox.Items);
            // Also preselects the first font and the default size. A stored value from
            // ReadRecordSettings then replaces these.
            this.SetFontList();
            // Reads the saved watermark tab into _WaterMarkTabStatus, which the two watermark
            // calls below apply.
            ReadRecordSettings();
            // Opens on the recording page with its header highlighted.
            this.SetTabStatus(1);
            this.SetTabHeader(1);
            this.SetWaterMarkTabHeader(_WaterMarkTabStatus);
            this.SetWaterMarkTabStatus(_WaterMarkTabStatus);
            this.BindEvent();
            this.BindMoveEvent();
            // The deck label, field and button are shown only for modes that need a deck.
            this.label3.Visible = this.OfficeFileName.Visible = this.OfficeFileSelectButton.Visible = NeedsDeck;
            // The header text is replaced by ModeName unless it already starts with it. For the
            // base class it already does, so the designer text stays.
            if (!this.AdertiseLabel.Text.StartsWith(ModeName))
            {
                this.AdertiseLabel.Text = ModeName;
            }
        }

        /// <summary>
        /// Hover handlers for the two bottom buttons are attached here and not in the designer.
        /// </summary>
        private void BindEvent()
        {
            PreButton.MouseEnter += PreButton_MouseEnter;
            PreButton.MouseLeave += PreButton_MouseLeave;
            NextButton.MouseEnter += NextButton_MouseEnter;
            NextButton.MouseLeave += NextButton_MouseLeave;
        }

        /// <summary>
        /// Text values that RegistHotKey and SaveRecordSettings join into key strings. "Ctrl" is
        /// rewritten to "Control" there.
        /// </summary>
        private void SetKeyItems(ListBox.ObjectCollection collection)
        {
            collection.Add("Ctrl");
            collection.Add("Shift");
            collection.Add("Alt");
        }

        /// <summary>
        /// Twelve function keys. The stored defaults use F1 to F4, one per action.
        /// </summary>
        private void SetFuncKeyItems(ListBox.ObjectCollection collection)
        {
            collection.Add("F1");
            collection.Add("F2");
            collection.Add("F3");
            collection.Add("F4");
            collection.Add("F5");
            collection.Add("F6");
            collection.Add("F7");
            collection.Add("F8");
            collection.Add("F9");
            collection.Add("F10");
            collection.Add("F11");
            collection.Add("F12");
        }

        /// <summary>
        /// Cancelling the folder dialog leaves the current path unchanged.
        /// </summary>
        private void PathSelectButton_Click(object sender, EventArgs e)
        {
            if (this.folderBrowserDialog.ShowDialog() == DialogResult.OK)
                this.FilePath.Text = folderBrowserDialog.SelectedPath;
        }

        /// <summary>
        /// The same OpenFileDialog also picks watermark images, so the filter is set again on each
        /// use.
        /// </summary>
        private void OfficeFileSelectButton_Click(object sender, EventArgs e)
        {
            openOfficeDialog.Multiselect = false;
            openOfficeDialog.Filter = @"PPT|*.pptx;*.ppt";
            if (openOfficeDialog.ShowDialog() == DialogResult.OK)
                OfficeFileName.Text = openOfficeDialog.FileName;
        }

        #region 摄像头

        /// <summary>
        /// Rebuilds the camera combo and WebCamDeviceIndexList together, so combo position n maps
        /// to entry n.
        /// </summary>
        private void GetDevices()
        {
            GetAudioDevice();
            WebCamDeviceList.Items.Clear();
            this.WebCamDeviceIndexList.Clear();
            FilterCollection videoInputDevices = _mFilters.VideoInputDevices;
            int i = 0;
            // i counts every device, including the skipped one. For devices [A,
            // screen-capture-recorder, B], the combo shows [A, B] and the index list holds [0, 2].
            foreach (Filter device in videoInputDevices)
            {
                if (device.Name == "screen-capture-recorder")
                {
                    i++;
                    continue;
                }

                WebCamDeviceList.Items.Add(device.Name);
                this.WebCamDeviceIndexList.Add(i);
                i++;
            }
        }

        /// <summary>
        /// Turns the combo position into a VideoInputDevices position and restarts the preview on
        /// it.
        /// </summary>
        private void WebCamDeviceList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // With no cameras, the combo has no entries and there is nothing to map.
            if (this.WebCamDeviceIndexList.Count == 0) return;
            // A cleared selection is forced back to the first camera. That assignment raises this
            // event again with index 0, and the current call stops here.
            if (this.WebCamDeviceList.SelectedIndex < 0)
            {
                this.WebCamDeviceList.SelectedIndex = 0;
                return;
            }
            // Any earlier value is replaced, so the profile saves the camera last shown.
            this._wbcamDeviceIndex = WebCamDeviceIndexList[WebCamDeviceList.SelectedIndex];

            this.ShowWebCamPreview();
        }

        /// <summary>
        /// Opens a capture on _wbcamDeviceIndex and draws it into PreviewPanel. It is also called
        /// when the audio/video page opens.
        /// </summary>
        private void ShowWebCamPreview()
        {
            if (WebCamDeviceIndexList.Count == 0) return;
            try
            {
                // Only one capture exists at a time. The old one loses its preview window and is
                // disposed before the new one is built.
                if (_capture != null)
                {
                    _capture.PreviewWindow = null;
                    _capture.Dispose();
                    _capture = null;
                }
                _capture = new DirectX.Capture.Capture(_mFilters.VideoInputDevices[_wbcamDeviceIndex], null);
                _capture.PreviewWindow = this.PreviewPanel;
            }
            catch (Exception ex)
            {
                // The user sees a message and _capture is left null. Validation later tries the
                // same device again.
                MessageForm.Show("无效的摄像头，请换一个");
                if (_capture != null)
                {
                    _capture.PreviewWindow = null;
                    _capture.Dispose();
                    _capture = null;
                }
            }
        }

        #endregion

        #region 麦克风
        /// <summary>
        /// Lists DirectShow audio inputs by name, and shows the virtual device under the
        /// system-sound label instead of its own name.
        /// </summary>
        private void GetAudioDevice()
        {
            AudioDeviceList.Items.Clear();
            // Detached while the list is cleared and refilled, so changing the items does not open
            // a microphone. It is reattached at the end even when no devices are found.
            AudioDeviceList.SelectedIndexChanged -= AudioDeviceList_SelectedIndexChanged;
            ArrayList results = new ArrayList();
            if (DsDev.GetDevicesOfCat(FilterCategory.AudioInputDevice, out results))
            {
                for (int deviceNumber = 0; deviceNumber < results.Count; deviceNumber++)
                {
                    DsDevice device = (DsDevice)results[deviceNumber];
                    // The system-sound entry stays in its device position, so combo positions
                    // still follow the DirectShow order.
                    if (ConstValue.VirtulAudioDeviceName == device.Name)
                    {
                        AudioDeviceList.Items.Add(ConstValue.ConstRecordSystemSound);
                        continue;
                    }
                    else
                    {
                        AudioDeviceList.Items.Add(device.Name);
                    }
                }
            }
            AudioDeviceList.SelectedIndexChanged += AudioDeviceList_SelectedIndexChanged;
        }


        /// <summary>
        /// Rebuilds Mikrofonlar from the wave-in devices, then returns 0 if there is at least one
        /// device and -1 if there are none.
        /// </summary>
        public int RefreshMics()
        {
            List<WaveInCapabilities> sources = new List<WaveInCapabilities>();
            for (int i = 0; i < WaveIn.DeviceCount; i++)
            {
                sources.Add(WaveIn.GetCapabilities(i));
            }
            Mikrofonlar.Clear();
            foreach (WaveInCapabilities device in sources)
            {
                Mikrofonlar.Add(device.ProductName, device.Channels);
            }
            // The loop body returns on its first pass, so only the empty case reaches -1.
            for (int i = 0; i < Mikrofonlar.Count; i++)
            {
                return i;
            }
            return -1;
        }

        /// <summary>
        /// Level callback for the open microphone. It sets the meter to the larger of the two
        /// sample magnitudes as a percentage.
        /// </summary>
        void SampleAggregator_MaximumCalculated(object sender, MaxSampleEventArgs e)
        {
            // For example, MaxSample 0.42 and MinSample -0.57 give max(0.42, 0.57) × 100 = 57, and
            // the meter shows 57.
            lastPeak = (int)Math.Floor((Math.Max(e.MaxSample, Math.Abs(e.MinSample)) * 100));
            AudioVolume.Value = (int)lastPeak;
        }

        /// <summary>
        /// Switches the level meter to the chosen input. The old recorder is cleaned up and
        /// unhooked before a new one starts.
        /// </summary>
        private void AudioDeviceList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A cleared selection falls back to the first device. If the list is empty, the index
            // stays negative and the "microphone unavailable" message shows.
            if (this.AudioDeviceList.SelectedIndex < 0)
            {
                this.AudioDeviceList.SelectedIndex = 0;
            }
            int _microphoneIndex = this.AudioDeviceList.SelectedIndex;
            try
            {
                // Choosing the device that already feeds the meter changes nothing.
                if (_prevDVNumber == _microphoneIndex)
                {
                    return;
                }
                // System sound has no microphone to monitor. The meter stops, and the index is
                // remembered so that choosing it again does nothing.
                if (this.AudioDeviceList.Text == ConstValue.ConstRecordSystemSound)
                {
                    _prevDVNumber = _microphoneIndex;
                    if (this.Mic != null)
                    {
                        Mic.Cleanup();
                        Mic.SampleAggregator.MaximumCalculated -= SampleAggregator_MaximumCalculated;
                    }
                    return;
                }
                // Mic is replaced only here. Cleanup and unhooking come first so the old recorder
                // stops raising level events.
                if (_microphoneIndex >= 0)
                {
                    if (this.Mic != null)
                    {
                        Mic.Cleanup();
                        Mic.SampleAggregator.MaximumCalculated -= SampleAggregator_MaximumCalculated;
                    }
                    // The recorder takes the microphone's wave-in number, not its combo position.
                    Mic = new AudioRecorder(ScreenSetting.WaveInNumber(AudioDeviceList, _microphoneIndex));
                    // Full input level, so the meter reflects the device at its maximum gain.
                    Mic.MicrophoneLevel = 99;
                    Mic.SampleAggregator.MaximumCalculated += SampleAggregator_MaximumCalculated;
                    Mic.BeginMonitoring(ScreenSetting.WaveInNumber(AudioDeviceList, _microphoneIndex));
                    _prevDVNumber = _microphoneIndex;
                }
                else
                {
                    MessageForm.Show("麦克风不可用请重新设置");
                    return;
                }
            }
            catch (Exception ex)
            {
                // The failed recorder is unhooked, and _prevDVNumber keeps its old value, so
                // choosing this device again tries once more.
                if (this.Mic != null)
                    this.Mic.SampleAggregator.MaximumCalculated -= SampleAggregator_MaximumCalculated;
                MessageForm.Show("麦克风不可用请重新设置");
                return;
            }
        }
        #endregion

        /// <summary>
        /// Clears every registered key, then registers start, stop, pause and resume in that order.
        /// It stops at the first key the system refuses and shows the shortcut page.
        /// </summary>
        private bool RegistHotKey()
        {
            try
            {
                // Removing first means keys from an earlier attempt do not count as taken by this
                // form.
                _hotKey.RemoveAllKeys();
                // A modifier of "Ctrl" with function key F1 is registered as "Control+F1".
                // SaveRecordSettings builds that same string for the comparison in
                // hotKey1_HotKeyPressed.
                if(!_hotKey.AddHotKey((this.StartKeyComboBox.Text == "Ctrl" ? "Control" : this.StartKeyComboBox.Text) + "+" + this.StartFuncKeyComboBox.Text))
                {
                    MessageForm.Show("快捷键：" + this.StartKeyComboBox.Text + "+" + this.StartFuncKeyComboBox.Text + " 已被占用");
                    this.SwitchTabTo(2);
                    return false;
                }
                if (!_hotKey.AddHotKey((this.StopKeyComboBox.Text == "Ctrl" ? "Control" : this.StopKeyComboBox.Text) + "+" + this.StopFuncKeyComboBox.Text))
                {
                    MessageForm.Show("快捷键：" + this.StopKeyComboBox.Text + "+" + this.StopFuncKeyComboBox.Text + " 已被占用");
                    this.SwitchTabTo(2);
                    return false;
                }
                if (!_hotKey.AddHotKey((this.PauseKeyComboBox.Text == "Ctrl" ? "Control" : this.PauseKeyComboBox.Text) + "+" + this.PauseFuncKeyComboBox.Text))
                {
                    MessageForm.Show("快捷键：" + this.PauseKeyComboBox.Text + "+" + this.PauseFuncKeyComboBox.Text + " 已被占用");
                    this.SwitchTabTo(2);
                    return false;
                }
                if (!_hotKey.AddHotKey((this.ResumeKeyComboBox.Text == "Ctrl" ? "Control" : this.ResumeKeyComboBox.Text) + "+" + this.ResumeFuncKeyComboBox.Text))
                {
                    MessageForm.Show("快捷键：" + this.ResumeKeyComboBox.Text + "+" + this.ResumeFuncKeyComboBox.Text + " 已被占用");
                    this.SwitchTabTo(2);
                    return false;
                }
            }
            catch (Exception ex)
            {
                // Any exception leaves no key registered, so a partial set never stays active.
                MessageForm.Show(ex.Message);
                _hotKey.RemoveAllKeys();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Compares the reported key string with the four strings from SaveRecordSettings and calls
        /// the matching recorder action. Each check runs on its own, so two actions set to the same
        /// key both fire.
        /// </summary>
        private void hotKey1_HotKeyPressed(object sender, HotKeyEventArgs e)
        {
            if (e.HotKey == _StartHotKey)
                _sanFenPingRecorder.HotKeyStart();
            if (e.HotKey == _StopHotKey)
                _sanFenPingRecorder.HotKeyStop();
            if (e.HotKey == _PauseHotKey)
                _sanFenPingRecorder.HotKeyPause();
            if (e.HotKey == _ResumeHotKey)
                _sanFenPingRecorder.HotKeyResume();
        }

        /// <summary>
        /// Writes every control to the profile under DefaultSection, then rebuilds the four hotkey
        /// strings.
        /// </summary>
        private void SaveRecordSettings()
        {
            _RecordSettings.SetValue(DefaultSection, "FileName", FileName.Text);
            _RecordSettings.SetValue(DefaultSection, "FilePath", FilePath.Text);
            // The click handlers keep exactly one quality and one format checked. If none is
            // checked, the key is not written and the stored value stays.
            if (this.SuperQuality.Checked)
            {
                _RecordSettings.SetValue(DefaultSection, "VideoQuality", "超清");
            }
            if (this.HightQuality.Checked)
            {
                _RecordSettings.SetValue(DefaultSection, "VideoQuality", "高清");
            }
            if (this.StandadQuality.Checked)
            {
                _RecordSettings.SetValue(DefaultSection, "VideoQuality", "标清");
            }
            if (this.Mp4CheckButton.Checked)
            {
                _RecordSettings.SetValue(DefaultSection, "VideoFormat", "MP4");
            }
            if (this.AVICheckButton.Checked)
            {
                _RecordSettings.SetValue(DefaultSection, "VideoFormat", "AVI");
            }
            if (this.FLVCheckButton.Checked)
            {
                _RecordSettings.SetValue(DefaultSection, "VideoFormat", "FLV");
            }
            _RecordSettings.SetValue(DefaultSection, "StartKey", StartKeyComboBox.Text);
            _RecordSettings.SetValue(DefaultSection, "StartFuncKey", StartFuncKeyComboBox.Text);
            _RecordSettings.SetValue(DefaultSection, "StopKey", StopKeyComboBox.Text);
            _RecordSettings.SetValue(DefaultSection, "StopFuncKey", StopFuncKeyComboBox.Text);
            _RecordSettings.SetValue(DefaultSection, "PauseKey", PauseKeyComboBox.Text);
            _RecordSettings.SetValue(DefaultSection, "PauseFuncKey", PauseFuncKeyComboBox.Text);
            _RecordSettings.SetValue(DefaultSection, "ResumeKey", ResumeKeyComboBox.Text);
            _RecordSettings.SetValue(DefaultSection, "ResumeFuncKey", ResumeFuncKeyComboBox.Text);

            // Booleans are written as "TRUE"/"FALSE" here but "true"/"false" for EnableWaterMark.
            // ReadRecordSettings compares each key with its own spelling.
            _RecordSettings.SetValue(DefaultSection, "RecordAudio", this.RecordAudioCheckBox.Checked ? "TRUE" : "FALSE");
            _RecordSettings.SetValue(DefaultSection, "AudioDevice", AudioDeviceList.Text);
            _RecordSettings.SetValue(DefaultSection, "WebCamDevice", WebCamDeviceList.Text);
            _RecordSettings.SetValue(DefaultSection, "WebCamDeviceIndex", this._wbcamDeviceIndex);
            // An optional camera, when there is one, is recorded over the picture.
            _RecordSettings.SetValue(DefaultSection, "RecordWebCam", CameraOptional && WebCamDeviceIndexList.Count > 0 ? "TRUE" : "FALSE");
            _RecordSettings.SetValue(DefaultSection, "OfficeFileName", OfficeFileName.Text);
            _RecordSettings.SetValue(DefaultSection, "EnableWaterMark",EnableWaterMark.Checked ? "true" : "false");
            _RecordSettings.SetValue(DefaultSection, "WaterMarkLocation",(int)this._WaterMarkLoc);
            _RecordSettings.SetValue(DefaultSection, "WaterMarkStatus", this._WaterMarkTabStatus);
            _RecordSettings.SetValue(DefaultSection, "WaterMarkPicPath", this.WaterMarkPicPath.Text);
            _RecordSettings.SetValue(DefaultSection, "WaterMarkFontColor", this.WaterMarkFontColor.ColorForSelect.ToArgb());
            _RecordSettings.SetValue(DefaultSection, "WaterMarkFontName", this.FontComboBox.Text);
            _RecordSettings.SetValue(DefaultSection, "WaterMarkFontSize", this.FontSizeComboBox.Text);
            _RecordSettings.SetValue(DefaultSection, "WaterMarkString", this.WaterMarkString.Text);

            // Same rewrite as in RegistHotKey: Shift with F3 gives "Shift+F3", and Ctrl with F1
            // gives "Control+F1".
            _StartHotKey = (this.StartKeyComboBox.Text == "Ctrl" ? "Control" : this.StartKeyComboBox.Text) + "+" + this.StartFuncKeyComboBox.Text;
            _StopHotKey = (this.StopKeyComboBox.Text == "Ctrl" ? "Control" : this.StopKeyComboBox.Text) + "+" + this.StopFuncKeyComboBox.Text;
            _PauseHotKey = (this.PauseKeyComboBox.Text == "Ctrl" ? "Control" : this.PauseKeyComboBox.Text) + "+" + this.PauseFuncKeyComboBox.Text;
            _ResumeHotKey = (this.ResumeKeyComboBox.Text == "Ctrl" ? "Control" : this.ResumeKeyComboBox.Text) + "+" + this.ResumeFuncKeyComboBox.Text;
        }

        /// <summary>
        /// Fills the controls from the profile and uses a default for each missing key. It must run
        /// after the lists are filled, so text values can match items.
        /// </summary>
        private void ReadRecordSettings()
        {
            // The default name joins a fixed prefix, ModeName and today's year, month and day with
            // the Chinese date characters.
            FileName.Text = _RecordSettings.GetValue(DefaultSection, "FileName", "录课宝" + ModeName + "视频" + String.Format("{0}年{1}月{2}日", DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day));
            FilePath.Text = _RecordSettings.GetValue(DefaultSection, "FilePath", Environment.GetFolderPath(Environment.SpecialFolder.Desktop));
            _VideoQuality = _RecordSettings.GetValue(DefaultSection, "VideoQuality", "超清");
            // A stored value outside the three cases leaves every quality button unchecked. The
            // format switch below works the same way.
            switch (_VideoQuality)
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
            _VideoFormat = _RecordSettings.GetValue(DefaultSection, "VideoFormat", "MP4");
            switch (_VideoFormat)
            {
                case "MP4":
                    this.Mp4CheckButton.Checked = true;
                    this.AVICheckButton.Checked = false;
                    this.FLVCheckButton.Checked = false;
                    break;
                case "AVI":
                    this.Mp4CheckButton.Checked = false;
                    this.AVICheckButton.Checked = true;
                    this.FLVCheckButton.Checked = false;
                    break;
                case "FLV":
                    this.Mp4CheckButton.Checked = false;
                    this.AVICheckButton.Checked = false;
                    this.FLVCheckButton.Checked = true;
                    break;
            }

            StartKeyComboBox.Text = _RecordSettings.GetValue(DefaultSection, "StartKey", "Ctrl");
            StartFuncKeyComboBox.Text = _RecordSettings.GetValue(DefaultSection, "StartFuncKey", "F1");
            StopKeyComboBox.Text = _RecordSettings.GetValue(DefaultSection, "StopKey", "Ctrl");
            StopFuncKeyComboBox.Text = _RecordSettings.GetValue(DefaultSection, "StopFuncKey", "F2");
            PauseKeyComboBox.Text = _RecordSettings.GetValue(DefaultSection, "PauseKey", "Ctrl");
            PauseFuncKeyComboBox.Text = _RecordSettings.GetValue(DefaultSection, "PauseFuncKey", "F3");
            ResumeKeyComboBox.Text = _RecordSettings.GetValue(DefaultSection, "ResumeKey", "Ctrl");
            ResumeFuncKeyComboBox.Text = _RecordSettings.GetValue(DefaultSection, "ResumeFuncKey", "F4");

            String recordAudio = _RecordSettings.GetValue(DefaultSection, "RecordAudio", "TRUE");
            // Only the exact text "TRUE" checks the box. A missing key defaults to checked.
            RecordAudioCheckBox.Checked = recordAudio == "TRUE" ? true : false;
            // An empty stored name selects the first device, when one exists. The camera combo
            // below follows the same rule.
            AudioDeviceList.Text = _RecordSettings.GetValue(DefaultSection, "AudioDevice", String.Empty);
            if (this.AudioDeviceList.Text == string.Empty && AudioDeviceList.Items.Count > 0)
            {
                this.AudioDeviceList.SelectedIndex = 0;
            }
            WebCamDeviceList.Text = _RecordSettings.GetValue(DefaultSection, "WebCamDevice", String.Empty);
            if (WebCamDeviceList.Text == string.Empty && WebCamDeviceList.Items.Count > 0)
            {
                this.WebCamDeviceList.SelectedIndex = 0;
            }
            OfficeFileName.Text = _RecordSettings.GetValue(DefaultSection, "OfficeFileName", String.Empty);
            EnableWaterMark.Checked = (_RecordSettings.GetValue(DefaultSection, "EnableWaterMark", "false") == "true") ? true : false;
            // The location is stored as an int. A missing key falls back to the value 2, cast to
            // the enum as it stands, and checking a radio button here also sets _WaterMarkLoc
            // through WaterMarkLocChanged.
            WaterMarkLocation loc = (WaterMarkLocation)(int.Parse(_RecordSettings.GetValue(DefaultSection, "WaterMarkLocation", 2).ToString()));
            switch(loc)
            {
                case WaterMarkLocation.RightTop:
                    this.RightTopRadioButton.Checked = true;
                    break;
                case WaterMarkLocation.RightBottom:
                    this.RighBottomRadioButton.Checked = true;
                    break;
                case WaterMarkLocation.LeftTop:
                    this.LeftTopRadioButton.Checked = true;
                    break;
                case WaterMarkLocation.LeftBottom:
                    this.LeftBottomRadioButton.Checked = true;
                    break;
                case WaterMarkLocation.Center:
                    this.CenterRadioButton.Checked = true;
                    break;
            }
            // int.Parse throws if the stored text is not a number. Load calls this method
            // directly, so nothing here catches it.
            _WaterMarkTabStatus = int.Parse(_RecordSettings.GetValue(DefaultSection, "WaterMarkStatus", "1"));
            this.WaterMarkPicPath.Text = _RecordSettings.GetValue(DefaultSection, "WaterMarkPicPath", @"WaterMark.png");
            // The colour is kept as a signed ARGB integer string. The default is silver's ToArgb
            // value.
            this.WaterMarkFontColor.ColorForSelect = Color.FromArgb(int.Parse(_RecordSettings.GetValue(DefaultSection, "WaterMarkFontColor", Color.Silver.ToArgb().ToString())));
            string fontName = _RecordSettings.GetValue(DefaultSection, "WaterMarkFontName", "");
            // An empty stored font keeps the first system font. Otherwise the stored name is
            // assigned as text.
            if(string.Empty == fontName && this.FontComboBox.Items.Count > 0)
            {
                this.FontComboBox.Text = this.FontComboBox.Items[0].ToString();
            }
            else
            {
                this.FontComboBox.Text = fontName;
            }
            this.FontSizeComboBox.Text = _RecordSettings.GetValue(DefaultSection, "WaterMarkFontSize", @"六号");
            this.WaterMarkString.Text = _RecordSettings.GetValue(DefaultSection, "WaterMarkString", @"阳光录课宝");
        }

        /// <summary>
        /// Releases everything this form started: hotkeys and their handler, the microphone meter,
        /// any recorder still open, and the preview capture.
        /// </summary>
        private void SanFenPingSetting_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Runs for every way of closing, including after the recorder returns from
            // NextButton_Click.
            _hotKey.RemoveAllKeys();
            _hotKey.HotKeyPressed -= hotKey1_HotKeyPressed;
            if (this.Mic != null)
            {
                Mic.Cleanup();
                Mic.SampleAggregator.MaximumCalculated -= SampleAggregator_MaximumCalculated;
            }
            if (_sanFenPingRecorder != null)
            {
                _sanFenPingRecorder.Close();
                _sanFenPingRecorder = null;
            }
            // Already null after NextButton_Click released it. Here it covers closing from the
            // settings pages.
            if (_capture != null)
            {
                _capture.PreviewWindow = null;
                _capture.Dispose();
                _capture = null;
            }
        }

        private void MinimizeButton_MouseEnter(object sender, EventArgs e)
        {
            this.MinimizeButton.Image = CopyVideo.Properties.Resources.阳光录课宝_首页_02_hover;
        }

        private void MinimizeButton_MouseLeave(object sender, EventArgs e)
        {
            this.MinimizeButton.Image = CopyVideo.Properties.Resources.阳光录课宝_首页_02;
        }

        private void CloseButton_MouseEnter(object sender, EventArgs e)
        {
            this.CloseButton.Image = CopyVideo.Properties.Resources.阳光录课宝_首页_04_hover;
        }

        private void CloseButton_MouseLeave(object sender, EventArgs e)
        {
            this.CloseButton.Image = CopyVideo.Properties.Resources.阳光录课宝_首页_04;
        }

        /// <summary>
        /// Closing by the title-bar button also goes through FormClosed.
        /// </summary>
        private void CloseButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void MinimizeButton_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }

        /// <summary>
        /// Drag state for the borderless window: the mouse position at press time, and whether a
        /// drag is under way.
        /// </summary>
        private int _X = 0;
        private int _Y = 0;
        private bool _IsMove = false;

        /// <summary>
        /// Coordinates are relative to whichever control got the press. Move events come from that
        /// same control while the button is held, so the deltas match.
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

        /// <summary>
        /// For example, a press at (100, 20) followed by a move to (130, 15) shifts the form by +30
        /// in x and -5 in y.
        /// </summary>
        private void TopPanel_MouseMove(object sender, MouseEventArgs e)
        {
            if (_IsMove)
            {
                this.Left = this.Left + (e.X - _X);
                this.Top = this.Top + (e.Y - _Y);
            }
        }
        /// <summary>
        /// The logo, icon and header text cover parts of TopPanel, so they get the same drag
        /// handlers to keep the whole header draggable.
        /// </summary>
        private void BindMoveEvent()
        {
            this.LogPictureBox.MouseDown += TopPanel_MouseDown;
            this.LogPictureBox.MouseMove += TopPanel_MouseMove;
            this.LogPictureBox.MouseUp += TopPanel_MouseUp;
            this.IconPictureBox.MouseDown += TopPanel_MouseDown;
            this.IconPictureBox.MouseMove += TopPanel_MouseMove;
            this.IconPictureBox.MouseUp += TopPanel_MouseUp;
            this.AdertiseLabel.MouseDown += TopPanel_MouseDown;
            this.AdertiseLabel.MouseMove += TopPanel_MouseMove;
            this.AdertiseLabel.MouseUp += TopPanel_MouseUp;
        }

        /// <summary>
        /// Resets every page header except the one at index to its plain image. The default 0
        /// matches no page, so all four are reset.
        /// </summary>
        private void ClearTabHeader(int index = 0)
        {
            if (index != 1)
                this.RecordSetButtonPanel.BackgroundImage = CopyVideo.Properties.Resources.menu_01;
            if (index != 2)
                this.ShortCutSetButtonPanel.BackgroundImage = CopyVideo.Properties.Resources.menu_02;
            if (index != 3)
                this.VideoAudioSetButtonPanel.BackgroundImage = CopyVideo.Properties.Resources.menu_03;
            if (index != 4)
                this.WaterMarkButtonPanel.BackgroundImage = CopyVideo.Properties.Resources.menu_04;
        }

        /// <summary>
        /// Each page click clears the other headers, highlights its own and shows its panel.
        /// </summary>
        private void RecordSetButtonPanel_Click(object sender, EventArgs e)
        {
            this.ClearTabHeader(1);
            this.SetTabHeader(1);
            this.SetTabStatus(1);
        }

        private void ShortCutSetButtonPanel_Click(object sender, EventArgs e)
        {
            this.ClearTabHeader(2);
            this.SetTabHeader(2);
            this.SetTabStatus(2);
        }

        /// <summary>
        /// Opening the audio/video page restarts the camera preview.
        /// </summary>
        private void VideoAudioSetButtonPanel_Click(object sender, EventArgs e)
        {
            this.ClearTabHeader(3);
            this.SetTabStatus(3);
            this.SetTabHeader(3);
            // Restarts the preview each time the page is opened, even if the camera did not
            // change.
            this.ShowWebCamPreview();
            this.AudioDeviceList.Text = this.AudioDeviceList.Text;
        }

        /// <summary>
        /// A non-zero result from CheckLockDog blocks the watermark page with an unlicensed
        /// message, and the current page stays.
        /// </summary>
        private void WaterMarkButtonPanel_Click(object sender, EventArgs e)
        {
            if(LockDog.CheckLockDog() != 0)
            {
                MessageForm.Show("未授权版本不能使用水印功能。");
                return;
            }
            this.ClearTabHeader(4);
            this.SetTabStatus(4);
            this.SetTabHeader(4);
        }

        /// <summary>
        /// MouseEnter saves the current image and shows the highlight. MouseLeave puts the saved
        /// image back.
        /// </summary>
        private void RecordSetButtonPanel_MouseEnter(object sender, EventArgs e)
        {
            this._PreImage = this.RecordSetButtonPanel.BackgroundImage;
            this.RecordSetButtonPanel.BackgroundImage = CopyVideo.Properties.Resources.menu_01_d;
        }

        private void RecordSetButtonPanel_MouseLeave(object sender, EventArgs e)
        {
            this.RecordSetButtonPanel.BackgroundImage = this._PreImage;
        }

        private void ShortCutSetButtonPanel_MouseEnter(object sender, EventArgs e)
        {
            this._PreImage = this.ShortCutSetButtonPanel.BackgroundImage;
            this.ShortCutSetButtonPanel.BackgroundImage = CopyVideo.Properties.Resources.menu_02_d;
        }

        private void ShortCutSetButtonPanel_MouseLeave(object sender, EventArgs e)
        {
            this.ShortCutSetButtonPanel.BackgroundImage = this._PreImage;
        }

        private void VideoAudioSetButtonPanel_MouseEnter(object sender, EventArgs e)
        {
            this._PreImage = this.VideoAudioSetButtonPanel.BackgroundImage;
            this.VideoAudioSetButtonPanel.BackgroundImage = CopyVideo.Properties.Resources.menu_03_d;
        }

        private void VideoAudioSetButtonPanel_MouseLeave(object sender, EventArgs e)
        {
            this.VideoAudioSetButtonPanel.BackgroundImage = this._PreImage;
        }

        private void WaterMarkButtonPanel_MouseEnter(object sender, EventArgs e)
        {
            this._PreImage = this.WaterMarkButtonPanel.BackgroundImage;
            this.WaterMarkButtonPanel.BackgroundImage = CopyVideo.Properties.Resources.menu_04_d;
        }

        private void WaterMarkButtonPanel_MouseLeave(object sender, EventArgs e)
        {
            this.WaterMarkButtonPanel.BackgroundImage = this._PreImage;
        }

        /// <summary>
        /// Exactly one of the four page panels is visible. An index outside 1–4 changes nothing.
        /// </summary>
        private void SetTabStatus(int index)
        {
            switch (index)
            {
                case 1:
                    this.RecordSetPanel.Visible = true;
                    this.ShortCutPanel.Visible = false;
                    this.VideoAudioPanel.Visible = false;
                    this.WaterMarkPanel.Visible = false;
                    break;
                case 2:
                    this.RecordSetPanel.Visible = false;
                    this.ShortCutPanel.Visible = true;
                    this.VideoAudioPanel.Visible = false;
                    this.WaterMarkPanel.Visible = false;
                    break;
                case 3:
                    this.RecordSetPanel.Visible = false;
                    this.ShortCutPanel.Visible = false;
                    this.VideoAudioPanel.Visible = true;
                    this.WaterMarkPanel.Visible = false;
                    break;
                case 4:
                    this.RecordSetPanel.Visible = false;
                    this.ShortCutPanel.Visible = false;
                    this.VideoAudioPanel.Visible = false;
                    this.WaterMarkPanel.Visible = true;
                    break;
            }
        }

        /// <summary>
        /// Also overwrites _PreImage with the highlighted image. A click happens while the header
        /// is hovered, so without this the next MouseLeave would put back the plain image that
        /// MouseEnter saved.
        /// </summary>
        private void SetTabHeader(int index)
        {
            switch (index)
            {
                case 1:
                    this._PreImage = CopyVideo.Properties.Resources.menu_01_d;
                    this.RecordSetButtonPanel.BackgroundImage = CopyVideo.Properties.Resources.menu_01_d;
                    break;
                case 2:
                    this._PreImage = CopyVideo.Properties.Resources.menu_02_d;
                    this.ShortCutSetButtonPanel.BackgroundImage = CopyVideo.Properties.Resources.menu_02_d;
                    break;
                case 3:
                    this._PreImage = CopyVideo.Properties.Resources.menu_03_d;
                    this.VideoAudioSetButtonPanel.BackgroundImage = CopyVideo.Properties.Resources.menu_03_d;
                    break;
                case 4:
                    this._PreImage = CopyVideo.Properties.Resources.menu_04_d;
                    this.WaterMarkButtonPanel.BackgroundImage = CopyVideo.Properties.Resources.menu_04_d;
                    break;
            }
        }

        /// <summary>
        /// Hover swaps the bottom button's image and text colour. Leave restores the plain image
        /// and dark grey text.
        /// </summary>
        private void PreButton_MouseEnter(object sender, EventArgs e)
        {
            this.PreButton.Image = CopyVideo.Properties.Resources.阳光录课宝_设置页_音视频设置_14;
            this.PreButton.ForeColor = Color.White;
        }

        private void PreButton_MouseLeave(object sender, EventArgs e)
        {
            this.PreButton.Image = CopyVideo.Properties.Resources.阳光录课宝_设置页_音视频设置_16;
            this.PreButton.ForeColor = Color.FromArgb(51, 51, 51);
        }

        private void NextButton_MouseEnter(object sender, EventArgs e)
        {
            this.NextButton.Image = CopyVideo.Properties.Resources.阳光录课宝_设置页_音视频设置_14;
            this.NextButton.ForeColor = Color.White;
        }

        private void NextButton_MouseLeave(object sender, EventArgs e)
        {
            this.NextButton.Image = CopyVideo.Properties.Resources.阳光录课宝_设置页_音视频设置_16;
            this.NextButton.ForeColor = Color.FromArgb(51, 51, 51);
        }

        /// <summary>
        /// Makes the three quality buttons act as one group: all are cleared, then the clicked one
        /// is checked.
        /// </summary>
        private void VideoQuality_Click(object sender, EventArgs e)
        {
            this.SuperQuality.Checked = false;
            this.HightQuality.Checked = false;
            this.StandadQuality.Checked = false;
            (sender as CheckButton).Checked = true;
        }

        /// <summary>
        /// Same single-choice rule for the three format buttons.
        /// </summary>
        private void VideoFormatCheckButton_Click(object sender, EventArgs e)
        {
            this.Mp4CheckButton.Checked = false;
            this.AVICheckButton.Checked = false;
            this.FLVCheckButton.Checked = false;
            (sender as CheckButton).Checked = true;
        }

        /// <summary>
        /// Checks in page order and stops at the first failure. Each failure shows a message,
        /// switches to the page that holds the field and focuses it when possible.
        /// </summary>
        private bool CheckInput()
        {
            if (this.FileName.Text.Trim() == string.Empty)
            {
                this.ShowCheckError("请输入视频名称");
                this.SwitchTabTo(1);
                this.FileName.Focus();
                return false;
            }
            // Any space or listed character fails. "my video" fails on the space, and "lesson.1"
            // fails on the dot.
            if (Regex.IsMatch(this.FileName.Text.Trim(), @"[\.\\/\[\]\:\;\,\s\""\&\*\|\?\^\{\}\<\>]+"))
            {
                this.ShowCheckError(@"视频名称不能含有空格和.\/[]:;,""&*| ? ^{}<>");
                this.SwitchTabTo(1);
                this.FileName.Focus();
                return false;
            }

            if (this.FilePath.Text.Trim() == string.Empty)
            {
                this.ShowCheckError("请输入视频路径");
                this.SwitchTabTo(1);
                this.FilePath.Focus();
                return false;
            }
            if (!Directory.Exists(this.FilePath.Text.Trim()))
            {
                this.ShowCheckError("输入的视频路径不存在");
                this.SwitchTabTo(1);
                this.FilePath.Focus();
                return false;
            }
            if (NeedsDeck && this.OfficeFileName.Text.Trim() == string.Empty)
            {
                this.ShowCheckError("请导入讲义");
                this.SwitchTabTo(1);
                this.OfficeFileName.Focus();
                return false;
            }
            if (NeedsDeck && !File.Exists(this.OfficeFileName.Text.Trim()))
            {
                this.ShowCheckError("讲义文件路径不存在");
                this.SwitchTabTo(1);
                this.OfficeFileName.Focus();
                return false;
            }
            // The comparison is case-sensitive, so "deck.PPTX" is rejected while "deck.pptx"
            // passes.
            if (NeedsDeck && Path.GetExtension(this.OfficeFileName.Text.Trim()) != ".ppt" && Path.GetExtension(this.OfficeFileName.Text.Trim()) != ".pptx")
            {
                this.ShowCheckError("讲义格式不正确，只支持ppt格式");
                this.SwitchTabTo(1);
                this.OfficeFileName.Focus();
                return false;
            }
            // Runs when a camera is required, or when it is optional and at least one exists. For
            // an optional camera with none installed, the whole block is skipped.
            if (!CameraOptional || WebCamDeviceIndexList.Count > 0)
            {
                try
                {
                    if (WebCamDeviceIndexList.Count == 0)
                    {
                        this.ShowCheckError("系统未安装摄像头！");
                        this.SwitchTabTo(3);
                        this.WebCamDeviceList.Focus();
                        return false;
                    }
                    if (_capture != null)
                    {
                        _capture.PreviewWindow = null;
                        _capture.Dispose();
                        _capture = null;
                    }
                    // Opening the capture is the test that the device works. A successful capture
                    // stays attached to the preview until NextButton_Click disposes it.
                    _capture = new DirectX.Capture.Capture(_mFilters.VideoInputDevices[_wbcamDeviceIndex], null);
                    _capture.PreviewWindow = this.PreviewPanel;
                }
                catch (Exception ex)
                {
                    this.ShowCheckError("无效的摄像头设置，请重新设置");
                    this.SwitchTabTo(3);
                    WebCamDeviceList.Focus();
                    return false;
                }
            }
            // Only when audio is recorded. System sound needs no device check.
            if (this.RecordAudioCheckBox.Checked)
            {
                // Converts the combo position into a wave-in number. A negative result means no
                // usable microphone was found.
                int microphoneIndex = ScreenSetting.WaveInNumber(AudioDeviceList, this.AudioDeviceList.SelectedIndex);
                if (this.AudioDeviceList.Text != ConstValue.ConstRecordSystemSound)
                {
                    if (microphoneIndex < 0)
                    {
                        this.ShowCheckError("未发现音频设备，请重新设置");
                        return false;
                    }
                    try
                    {
                        // A recorder of its own proves that the device opens; the level meter's
                        // recorder runs on.
                        AudioRecorder probe = new AudioRecorder(microphoneIndex);
                        probe.BeginMonitoring(microphoneIndex);
                        probe.Cleanup();
                    }
                    catch (Exception ex)
                    {
                        if (this.Mic != null)
                            this.Mic.Cleanup();
                        this.ShowCheckError("音频设备无效，请重新设置");
                        this.SwitchTabTo(3);
                        this.AudioDeviceList.Focus();
                        return false;
                    }
                }
            }
            // Picture mode needs an existing image file. Text mode needs text other than
            // whitespace.
            if(this.EnableWaterMark.Checked)
            {
                if(this._WaterMarkTabStatus == 1)
                {
                    if (string.IsNullOrEmpty(this.WaterMarkPicPath.Text.Trim()))
                    {
                        this.ShowCheckError("请选择水印图片");
                        this.SwitchTabTo(4);
                        this.WaterMarkPicPath.Focus();
                        return false;
                    }
                    if(!File.Exists(this.WaterMarkPicPath.Text.Trim()))
                    {
                        this.ShowCheckError("水印图片不存在");
                        this.SwitchTabTo(4);
                        this.WaterMarkPicPath.Focus();
                        return false;
                    }
                }
                else
                {
                    if(string.IsNullOrWhiteSpace(this.WaterMarkString.Text))
                    {
                        this.ShowCheckError("请输入图片文字");
                        this.SwitchTabTo(4);
                        this.WaterMarkString.Focus();
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Used by validation: resets all headers, then highlights and shows the target page.
        /// </summary>
        private void SwitchTabTo(int index)
        {
            this.ClearTabHeader();
            this.SetTabHeader(index);
            this.SetTabStatus(index);
        }

        /// <summary>
        /// All validation messages go through this one place.
        /// </summary>
        void ShowCheckError(string message)
        {
            MessageForm.Show(message);
        }

        /// <summary>
        /// A light grey rule across the gap between the page panels, which end at y 470, and the
        /// bottom buttons at y 496.
        /// </summary>
        private void SanFenPingSetting_Paint(object sender, PaintEventArgs e)
        {
            using (Pen pen = new Pen(Color.FromArgb(255, 228, 228, 228)))
            {
                e.Graphics.DrawLine(pen, 41, 478, 764, 478);
            }
        }

        private void HelpButton_MouseEnter(object sender, EventArgs e)
        {
            this.HelpButton.Image = CopyVideo.Properties.Resources.top_btn01_d;
        }

        private void HelpButton_MouseLeave(object sender, EventArgs e)
        {
            this.HelpButton.Image = CopyVideo.Properties.Resources.top_btn01;
        }

        /// <summary>
        /// Opens the help menu under the help button.
        /// </summary>
        private void HelpButton_Click(object sender, EventArgs e)
        {
            CustomMenu menu = new CustomMenu();
            menu.Size = new System.Drawing.Size(70, 99);
            // TopPanel sits at the form's origin, so the button's location already equals form
            // client coordinates. The menu starts 2 pixels above the button's bottom edge.
            menu.Location = PointToScreen(new Point(HelpButton.Location.X, HelpButton.Location.Y + HelpButton.Height - 2));
            menu.Show();
        }

        /// <summary>
        /// Same scheme as ClearTabHeader for the two watermark tabs: 1 is the picture tab, 2 the
        /// text tab, and 0 resets both.
        /// </summary>
        private void ClearWaterMarkTabHeader(int index = 0)
        {
            if (index != 1)
                this.PicWaterMarkButtonPanel.BackgroundImage = CopyVideo.Properties.Resources.tab_01;
            if (index != 2)
                this.StrWaterMarkButtonPanel.BackgroundImage = CopyVideo.Properties.Resources.tab_02;
        }

        private void PicWaterMarkButtonPanel_Click(object sender, EventArgs e)
        {
            this.ClearWaterMarkTabHeader(1);
            this.SetWaterMarkTabHeader(1);
            this.SetWaterMarkTabStatus(1);
        }

        private void StrWaterMarkButtonPanel_Click(object sender, EventArgs e)
        {
            this.ClearWaterMarkTabHeader(2);
            this.SetWaterMarkTabHeader(2);
            this.SetWaterMarkTabStatus(2);
        }

        /// <summary>
        /// Shows one watermark panel and records the choice in _WaterMarkTabStatus, which
        /// CheckInput and SaveRecordSettings read.
        /// </summary>
        private void SetWaterMarkTabStatus(int index)
        {
            switch (index)
            {
                case 1:
                    this.PicWaterMarkPanel.Visible = true;
                    this.StrWaterMarkPanel.Visible = false;
                    this._WaterMarkTabStatus = 1;
                    break;
                case 2:
                    this.PicWaterMarkPanel.Visible = false;
                    this.StrWaterMarkPanel.Visible = true;
                    this._WaterMarkTabStatus = 2;
                    break;
            }
        }

        /// <summary>
        /// Sets _PreWaterMarkImage to the highlight so that MouseLeave after a click keeps the tab
        /// highlighted.
        /// </summary>
        private void SetWaterMarkTabHeader(int index)
        {
            switch (index)
            {
                case 1:
                    this._PreWaterMarkImage = CopyVideo.Properties.Resources.tab_01_d;
                    this.PicWaterMarkButtonPanel.BackgroundImage = CopyVideo.Properties.Resources.tab_01_d;
                    break;
                case 2:
                    this._PreWaterMarkImage = CopyVideo.Properties.Resources.tab_02_d;
                    this.StrWaterMarkButtonPanel.BackgroundImage = CopyVideo.Properties.Resources.tab_02_d;
                    break;
            }
        }

        /// <summary>
        /// Saves the tab's image before highlighting it, and leaving puts it back. Both tabs share
        /// _PreWaterMarkImage.
        /// </summary>
        private void PicWaterMarkButtonPanel_MouseEnter(object sender, EventArgs e)
        {
            this._PreWaterMarkImage = this.PicWaterMarkButtonPanel.BackgroundImage;
            this.PicWaterMarkButtonPanel.BackgroundImage = CopyVideo.Properties.Resources.tab_01_d;
        }

        private void PicWaterMarkButtonPanel_MouseLeave(object sender, EventArgs e)
        {
            this.PicWaterMarkButtonPanel.BackgroundImage = this._PreWaterMarkImage;
        }

        private void StrWaterMarkButtonPanel_MouseEnter(object sender, EventArgs e)
        {
            this._PreWaterMarkImage = this.StrWaterMarkButtonPanel.BackgroundImage;
            this.StrWaterMarkButtonPanel.BackgroundImage = CopyVideo.Properties.Resources.tab_02_d;
        }

        private void StrWaterMarkButtonPanel_MouseLeave(object sender, EventArgs e)
        {
            this.StrWaterMarkButtonPanel.BackgroundImage = this._PreWaterMarkImage;
        }

        /// <summary>
        /// Bound to all five radio buttons and matched by control name. It fires for the button
        /// being unchecked too, so a change runs twice: first with the old button, then with the
        /// new one, which wins.
        /// </summary>
        private void WaterMarkLocChanged(object sender, EventArgs e)
        {
            string name = (sender as RadioButton).Name;
            switch(name)
            {
                case "RightTopRadioButton":
                    this._WaterMarkLoc = WaterMarkLocation.RightTop;
                    break;
                case "RighBottomRadioButton":
                    this._WaterMarkLoc = WaterMarkLocation.RightBottom;
                    break;
                case "LeftTopRadioButton":
                    this._WaterMarkLoc = WaterMarkLocation.LeftTop;
                    break;
                case "LeftBottomRadioButton":
                    this._WaterMarkLoc = WaterMarkLocation.LeftBottom;
                    break;
                case "CenterRadioButton":
                    this._WaterMarkLoc = WaterMarkLocation.Center;
                    break;
            }
        }

        /// <summary>
        /// Shares the deck dialog, so its filter is replaced with PNG only. The deck handler sets
        /// its own filter back.
        /// </summary>
        private void WaterMarkPicSelectButton_Click(object sender, EventArgs e)
        {
            openOfficeDialog.Multiselect = false;
            openOfficeDialog.Filter = @"PNG|*.png;";
            if (openOfficeDialog.ShowDialog() == DialogResult.OK)
                WaterMarkPicPath.Text = openOfficeDialog.FileName;
        }

        /// <summary>
        /// Fills the font combo with system font names and preselects the first one. It then lists
        /// the Chinese named sizes from largest to smallest, with a default of 六号.
        /// </summary>
        private void SetFontList()
        {
            var fonts = FontHelper.GetSystemFonts();
            foreach(FontFamily font in fonts)
            {
                FontComboBox.Items.Add(font.Name);
            }
            if(FontComboBox.Items.Count>0)
            {
                FontComboBox.Text = FontComboBox.Items[0].ToString();
            }
            // Sizes are stored by name only. The profile keeps this same text as
            // WaterMarkFontSize.
            FontSizeComboBox.Items.Add("初号");
            FontSizeComboBox.Items.Add("小初");
            FontSizeComboBox.Items.Add("一号");
            FontSizeComboBox.Items.Add("小一");
            FontSizeComboBox.Items.Add("二号");
            FontSizeComboBox.Items.Add("小二");
            FontSizeComboBox.Items.Add("三号");
            FontSizeComboBox.Items.Add("小三");
            FontSizeComboBox.Items.Add("四号");
            FontSizeComboBox.Items.Add("小四");
            FontSizeComboBox.Items.Add("五号");
            FontSizeComboBox.Items.Add("小五");
            FontSizeComboBox.Items.Add("六号");
            FontSizeComboBox.Items.Add("小六");
            FontSizeComboBox.Items.Add("七号");
            FontSizeComboBox.Items.Add("八号");
            FontSizeComboBox.Text = "六号";
        }

        /// <summary>
        /// Opens a colour picker with custom colours allowed. Only OK changes the watermark colour,
        /// and cancel keeps the old one.
        /// </summary>
        private void WaterMarkFontColorButton_Click(object sender, EventArgs e)
        {
            ColorDialog colorDialog1 = new ColorDialog();
            colorDialog1.AllowFullOpen = true;
            colorDialog1.ShowHelp = false;
            if (colorDialog1.ShowDialog() == DialogResult.OK)
                WaterMarkFontColor.ColorForSelect = colorDialog1.Color;
        }
    }
}
