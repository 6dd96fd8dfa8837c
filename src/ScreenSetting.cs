/*
 * Lets the user set up a screen recording and then starts the recorder dialog. Loading fills the
 * device lists and hotkey choices, and selecting a device in those lists starts a live webcam
 * preview or microphone level meter. The Next button validates the input, writes every choice to
 * an XML profile, builds the four hotkey strings and registers them, then hands control to a modal
 * ScreenRecorder. Hotkey presses are matched against the strings saved in SaveRecordSettings and
 * forwarded to that recorder, so saving must come before registration and the recorder must exist
 * before a press is handled.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using DirectX.Capture;
using NAudio;
using System.Diagnostics;

using NAudio.Wave;
using SmartHotKey;
using System.ComponentModel;
using DShowNET;
using AMS.Profile;
using System.Linq;
using DShowNET.Device;
using System.Collections;
using Wave;
using System.Drawing.Drawing2D;
using FFMpegSharp;

namespace CopyVideo
{
    public partial class ScreenSetting : CustomUILib.SkinMain
    {
        /// <summary>
        /// DirectShow filter enumeration; GetDevices and ShowWebCamPreview both index
        /// VideoInputDevices through this one instance, so the stored indexes refer to the same
        /// collection.
        /// </summary>
        Filters _mFilters = new Filters();
        private ScreenRecorder _screenRecorder;
        int _screenRecorderIndex = -1;
        /// <summary>
        /// Maps each webcam combo position to the filter's index in VideoInputDevices, because the
        /// screen-capture filter is left out of the combo and later indexes shift.
        /// </summary>
        List<int> WebCamDeviceIndexList = new List<int>();
        /// <summary>
        /// -1 means no webcam is chosen; ShowWebCamPreview does nothing while it holds that value.
        /// </summary>
        int _wbcamDeviceIndex = -1;
        Filter _videoFilter;
        Capture _capture;
        private Wave.AudioRecorder Mic;
        /// <summary>
        /// Product name to channel count, filled by RefreshMics.
        /// </summary>
        public Dictionary<string, int> Mikrofonlar = new Dictionary<string, int>();
        float lastPeak;
        const string DefaultSection = "RecordSettings";
        /// <summary>
        /// The audio combo index last acted on; -99 matches no real index, so the first selection
        /// is always handled.
        /// </summary>
        int _prevDVNumber = -99;
        string _VideoQuality;
        string _VideoFormat;
        /// <summary>
        /// The four hotkey strings, in the "Control+F9" form that HotKey reports, are set at the
        /// end of SaveRecordSettings and compared in hotKey1_HotKeyPressed.
        /// </summary>
        string _StartHotKey;
        string _StopHotKey;
        string _PauseHotKey;
        string _ResumeHotKey;
        HotKey _hotKey = new HotKey();

        private int _X;
        private int _Y;
        private bool _IsMove;
        /// <summary>
        /// Settings file in the executable's folder; every value is written under the
        /// DefaultSection section.
        /// </summary>
        AMS.Profile.Xml _RecordSettings = new AMS.Profile.Xml(Path.GetDirectoryName(Application.ExecutablePath) + "\\RecordSettings");

        int _WaterMarkTabStatus = 1;
        WaterMarkLocation _WaterMarkLoc = WaterMarkLocation.RightBottom;
        Image _PreImage;
        Image _PreWaterMarkImage; 

        private IContainer components;
        private FolderBrowserDialog folderBrowserDialog;
        private Label label8;
        private Panel TopPanel;
        private Label AdertiseLabel;
        private PictureBox LogPictureBox;
        private CustomUILib.NoCuesButton MinimizeButton;
        private CustomUILib.NoCuesButton CloseButton;
        private PictureBox IconPictureBox;
        private Panel PageButtonPanel;
        private Panel RecordSetPanel;
        private CCWin.SkinControl.SkinTextBox RegionWidthTextBox;
        private Label label9;
        private Label label1;
        private CustomUILib.HoverButton PathSelectButton;
        private CCWin.SkinControl.SkinTextBox FilePath;
        private CCWin.SkinControl.SkinTextBox FileName;
        private Label label4;
        private Label label3;
        private CustomUILib.CheckButton FullScreenButton;
        private Label label18;
        private CCWin.SkinControl.SkinTextBox RegionHeightTextBox;
        private Label label19;
        private Label label20;
        private CustomUILib.CheckButton RegionScreenButton;
        private CustomUILib.CheckButton RecordWebCamButton;
        private Panel ShortCutPanel;
        private Label label10;
        private CustomUILib.CheckButton checkButton1;
        private Panel StartRecordPanel;
        private CustomUILib.AnyWarpComboBox StartKeyComboBox;
        private Panel panel3;
        private Label label11;
        private CustomUILib.AnyWarpComboBox StartFuncKeyComboBox;
        private Panel StopRecordPanel;
        private CustomUILib.AnyWarpComboBox StopFuncKeyComboBox;
        private CustomUILib.AnyWarpComboBox StopKeyComboBox;
        private Panel panel5;
        private Label label23;
        private Label label24;
        private Panel PauseRecordPanel;
        private CustomUILib.AnyWarpComboBox PauseFuncKeyComboBox;
        private CustomUILib.AnyWarpComboBox PauseKeyComboBox;
        private Panel panel4;
        private Label label21;
        private Label label22;
        private Panel ResumeRecordPanel;
        private CustomUILib.AnyWarpComboBox ResumeFuncKeyComboBox;
        private CustomUILib.AnyWarpComboBox ResumeKeyComboBox;
        private Panel panel6;
        private Label label25;
        private Label label26;
        private CustomUILib.AnyWarpProgressBar AudioVolume;
        private Panel VideoAudioPanel;
        private Label label28;
        private Panel WebCamSetPanel;
        private CustomUILib.AnyWarpComboBox WebCamDeviceList;
        private Label label2;
        private Panel PreviewPanel;
        private Panel panel2;
        private Label label6;
        private CustomUILib.CheckButton Mp4CheckButton;
        private Panel panel1;
        private Label label5;
        private CustomUILib.CheckButton StandadQuality;
        private CustomUILib.CheckButton HightQuality;
        private CustomUILib.CheckButton SuperQuality;
        private CustomUILib.CheckButton FLVCheckButton;
        private CustomUILib.CheckButton AVICheckButton;
        private Panel panel7;
        private CustomUILib.AnyWarpComboBox AudioDeviceList;
        private Label label14;
        private Label label7;
        private Label label12;
        private CustomUILib.NoCuesButton PreButton;
        private CustomUILib.NoCuesButton NextButton;
        private CustomUILib.CheckButton RecordAudioCheckBox;
        private CustomUILib.NoCuesButton HelpButton;
        private Panel WaterMarkButtonPanel;
        private Panel VideoAudioSetButtonPanel;
        private Panel ShortCutSetButtonPanel;
        private Panel RecordSetButtonPanel;
        private Panel WaterMarkPanel;
        private Panel MarkTypePanel;
        private Panel StrWaterMarkPanel;
        private CustomUILib.ColorSelectButton WaterMarkFontColor;
        private CCWin.SkinControl.SkinTextBox WaterMarkString;
        private CustomUILib.AnyWarpComboBox FontSizeComboBox;
        private CustomUILib.AnyWarpComboBox FontComboBox;
        private Label label13;
        private Panel PicWaterMarkPanel;
        private Label label15;
        private Label label16;
        private CustomUILib.HoverButton WaterMarkPicSelectButton;
        private CCWin.SkinControl.SkinTextBox WaterMarkPicPath;
        private Panel StrWaterMarkButtonPanel;
        private Panel PicWaterMarkButtonPanel;
        private CustomUILib.CheckButton EnableWaterMark;
        private RadioButton CenterRadioButton;
        private RadioButton LeftBottomRadioButton;
        private RadioButton LeftTopRadioButton;
        private RadioButton RighBottomRadioButton;
        private RadioButton RightTopRadioButton;
        private Label label17;
        private Label label27;
        private Label label29;
        private OpenFileDialog openOfficeDialog;

        public ScreenSetting()
        {
            InitializeComponent();
        }

        private void PreButton_Click(object sender, EventArgs e)
        {
            // Closes without saving settings or registering hotkeys.
            this.Close();
        }

        private void NextButton_Click(object sender, EventArgs e)
        {
            // Order matters: settings are saved before hotkeys are registered, because saving also
            // builds the strings the hotkey handler compares against.
            if (!CheckInput())
            {
                return;
            }
            SaveRecordSettings();
            if (!RegistHotKey())
            {
                return;
            }
            // Created only after all four hotkeys registered; the hotkey handler calls into this
            // instance.
            _screenRecorder = new ScreenRecorder();
            this.Visible = false;
            // The webcam preview is released before the recorder dialog opens, and the panel is
            // detached before disposal.
            if (_capture != null)
            {
                _capture.PreviewWindow = null;
                _capture.Dispose();
                _capture = null; 
            }
            // ShowDialog blocks until the recorder closes, and the hidden settings form then
            // closes too.
            _screenRecorder.ShowDialog();
            this.Close();
        }

        private void ScreenSetting_Load(object sender, EventArgs e)
        {
            // Device lists and combo items are filled before ReadRecordSettings runs, so stored
            // values have items to match.
            GetDevices();
            _hotKey.HotKeyPressed += new HotKey.HotKeyEventHandler(hotKey1_HotKeyPressed);
            SetKeyItems(StartKeyComboBox.Items);
            SetKeyItems(PauseKeyComboBox.Items);
            SetKeyItems(ResumeKeyComboBox.Items);
            SetKeyItems(StopKeyComboBox.Items);

            SetFuncKeyItems(StartFuncKeyComboBox.Items);
            SetFuncKeyItems(PauseFuncKeyComboBox.Items);
            SetFuncKeyItems(ResumeFuncKeyComboBox.Items);
            SetFuncKeyItems(StopFuncKeyComboBox.Items);
            SetFontList();

            ReadRecordSettings();
            SetTabStatus(1);
            SetTabHeader(1);
            SetWaterMarkTabHeader(_WaterMarkTabStatus);
            SetWaterMarkTabStatus(_WaterMarkTabStatus);
            BindEvent();
            BindMoveEvent();
        }

        void BindEvent()
        {
            PreButton.MouseEnter += new EventHandler(PreButton_MouseEnter);
            PreButton.MouseLeave += new EventHandler(PreButton_MouseLeave);
            NextButton.MouseEnter += new EventHandler(NextButton_MouseEnter);
            NextButton.MouseLeave += new EventHandler(NextButton_MouseLeave);
        }

        /// <summary>
        /// Modifier choices; "Ctrl" is turned into "Control" wherever a hotkey string is built.
        /// </summary>
        private void SetKeyItems(ListBox.ObjectCollection collection)
        {
            collection.Add("Ctrl");
            collection.Add("Shift");
            collection.Add("Alt");
        }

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
        /// Each checked button writes the same key, so with several checked the last one in this
        /// order wins, and with none checked the old stored value stays.
        /// </summary>
        private void SaveRecordSettings()
        {
            _RecordSettings.SetValue(DefaultSection, "FileName", FileName.Text);
            _RecordSettings.SetValue(DefaultSection, "FilePath", FilePath.Text);
            if (SuperQuality.Checked) _RecordSettings.SetValue(DefaultSection, "VideoQuality", "超清");
            if (HightQuality.Checked) _RecordSettings.SetValue(DefaultSection, "VideoQuality", "高清");
            if (StandadQuality.Checked) _RecordSettings.SetValue(DefaultSection, "VideoQuality", "标清");
            if (Mp4CheckButton.Checked) _RecordSettings.SetValue(DefaultSection, "VideoFormat", "MP4");
            if (AVICheckButton.Checked) _RecordSettings.SetValue(DefaultSection, "VideoFormat", "AVI");
            if (FLVCheckButton.Checked) _RecordSettings.SetValue(DefaultSection, "VideoFormat", "FLV");
            _RecordSettings.SetValue(DefaultSection, "StartKey", StartKeyComboBox.Text);
            _RecordSettings.SetValue(DefaultSection, "StartFuncKey", StartFuncKeyComboBox.Text);
            _RecordSettings.SetValue(DefaultSection, "StopKey", StopKeyComboBox.Text);
            _RecordSettings.SetValue(DefaultSection, "StopFuncKey", StopFuncKeyComboBox.Text);
            _RecordSettings.SetValue(DefaultSection, "PauseKey", PauseKeyComboBox.Text);
            _RecordSettings.SetValue(DefaultSection, "PauseFuncKey", PauseFuncKeyComboBox.Text);
            _RecordSettings.SetValue(DefaultSection, "ResumeKey", ResumeKeyComboBox.Text);
            _RecordSettings.SetValue(DefaultSection, "ResumeFuncKey", ResumeFuncKeyComboBox.Text);
            // Flags are stored as "TRUE"/"FALSE" here but EnableWaterMark below uses lowercase
            // "true"/"false".
            _RecordSettings.SetValue(DefaultSection, "FullScreen", FullScreenButton.Checked == true ? "TRUE" : "FALSE");
            _RecordSettings.SetValue(DefaultSection, "RegionSelect", RegionScreenButton.Checked == true ? "TRUE" : "FALSE");
            _RecordSettings.SetValue(DefaultSection, "RegionWidth", RegionWidthTextBox.Text);
            _RecordSettings.SetValue(DefaultSection, "RegionHeight", RegionHeightTextBox.Text);
            _RecordSettings.SetValue(DefaultSection, "RecordAudio", RecordAudioCheckBox.Checked == true ? "TRUE" : "FALSE");
            this.Log().Debug("SaveRecordSettings:" + this.AudioDeviceList.Text);
            _RecordSettings.SetValue(DefaultSection, "AudioDevice", this.AudioDeviceList.Text);
            _RecordSettings.SetValue(DefaultSection, "RecordWebCam", RecordWebCamButton.Checked == true ? "TRUE" : "FALSE");
            _RecordSettings.SetValue(DefaultSection, "WebCamDevice", WebCamDeviceList.Text);
            // The filter index is stored as well as the name, because the combo position differs
            // from the filter index when the screen-capture filter comes first.
            _RecordSettings.SetValue(DefaultSection, "WebCamDeviceIndex", _wbcamDeviceIndex);
            _RecordSettings.SetValue(DefaultSection, "EnableWaterMark", EnableWaterMark.Checked ? "true" : "false");
            // The location is stored as the enum's integer value and the font color as a packed
            // ARGB integer.
            _RecordSettings.SetValue(DefaultSection, "WaterMarkLocation", (int)this._WaterMarkLoc);
            _RecordSettings.SetValue(DefaultSection, "WaterMarkStatus", this._WaterMarkTabStatus);
            _RecordSettings.SetValue(DefaultSection, "WaterMarkPicPath", WaterMarkPicPath.Text);
            _RecordSettings.SetValue(DefaultSection, "WaterMarkFontColor", WaterMarkFontColor.ColorForSelect.ToArgb());
            _RecordSettings.SetValue(DefaultSection, "WaterMarkFontName", FontComboBox.Text);
            _RecordSettings.SetValue(DefaultSection, "WaterMarkFontSize", FontSizeComboBox.Text);
            _RecordSettings.SetValue(DefaultSection, "WaterMarkString", WaterMarkString.Text);
            // Example: Ctrl with F9 gives "Control+F9", the same text RegistHotKey registers.
            _StartHotKey = (StartKeyComboBox.Text == "Ctrl" ? "Control" : StartKeyComboBox.Text) + "+" + StartFuncKeyComboBox.Text;
            _StopHotKey = (StopKeyComboBox.Text == "Ctrl" ? "Control" : StopKeyComboBox.Text) + "+" + StopFuncKeyComboBox.Text;
            _PauseHotKey = (PauseKeyComboBox.Text == "Ctrl" ? "Control" : PauseKeyComboBox.Text) + "+" + PauseFuncKeyComboBox.Text;
            _ResumeHotKey = (ResumeKeyComboBox.Text == "Ctrl" ? "Control" : ResumeKeyComboBox.Text) + "+" + ResumeFuncKeyComboBox.Text;
        }

        private void PathSelectButton_Click(object sender, EventArgs e)
        {
            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
                this.FilePath.Text = folderBrowserDialog.SelectedPath;
        }

        /// <summary>
        /// Audio devices are listed first, then every video input filter except the screen-capture
        /// one. Example: filters [A, screen-capture-recorder, B] give combo items [A, B] and index
        /// list [0, 2].
        /// </summary>
        private void GetDevices()
        {
            GetAudioDevice(); 

            WebCamDeviceList.Items.Clear();
            WebCamDeviceIndexList.Clear();
            FilterCollection Filters = _mFilters.VideoInputDevices;
            int value = 0;
            foreach (Filter filter in Filters)
            {
                if (filter.Name == "screen-capture-recorder")
                {
                    // The counter still advances so later devices keep their true filter index.
                    value++;
                    continue;
                }
                WebCamDeviceList.Items.Add(filter.Name);
                WebCamDeviceIndexList.Add(value);
                value++;
            }

     
        }

        private void WebCamDeviceList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // With no webcams there is nothing to map or preview.
            if (WebCamDeviceIndexList.Count == 0) return;
            if (WebCamDeviceList.SelectedIndex < 0)
            {
                // An empty selection falls back to the first webcam, storing its index without
                // starting a preview in this call.
                WebCamDeviceList.SelectedIndex = 0;
                _wbcamDeviceIndex = WebCamDeviceIndexList[WebCamDeviceList.SelectedIndex];
                return;
            }
            _wbcamDeviceIndex = WebCamDeviceIndexList[WebCamDeviceList.SelectedIndex];
            ShowWebCamPreview();
        }

        /// <summary>
        /// Replaces any running preview with a capture on the chosen filter, with no audio device,
        /// drawing into PreviewPanel.
        /// </summary>
        private void ShowWebCamPreview()
        {
            if (WebCamDeviceIndexList.Count == 0 || _wbcamDeviceIndex == -1) return;
            try
            {
                // The old capture is detached and disposed first so only one capture holds a
                // device and the panel at a time.
                if (_capture != null)
                {
                    _capture.PreviewWindow = null;
                    _capture.Dispose();
                    _capture = null;
                }
                _capture = new Capture(_mFilters.VideoInputDevices[_wbcamDeviceIndex], null);
                _capture.PreviewWindow = PreviewPanel;
            }
            catch (Exception)
            {
                // On failure the error message is shown and any half-built capture is released,
                // leaving _capture null.
                MessageForm.Show("无效的摄像头，请换一个");

                if (_capture != null)
                {
                    _capture.PreviewWindow = null;
                    _capture.Dispose();
                    _capture = null;
                }
            }
        }

        /// <summary>
        /// Lists DirectShow audio inputs; the selection handler is detached while the list is
        /// rebuilt and reattached at the end, so later selections, including any made while
        /// settings are read, start monitoring.
        /// </summary>
        void GetAudioDevice()
        {
            AudioDeviceList.Items.Clear();
            AudioDeviceList.SelectedIndexChanged -= AudioDeviceList_SelectedIndexChanged;
            ArrayList audioDevices = new ArrayList();
            // If enumeration fails the list stays empty.
            if (DsDev.GetDevicesOfCat(FilterCategory.AudioInputDevice, out audioDevices))
            {
                for (int c = 0; c < audioDevices.Count; c++)
                {
                    DsDevice device = (DsDevice)audioDevices[c];
                    // The virtual system-sound device is shown under a fixed label, which
                    // AudioDeviceList_SelectedIndexChanged compares against.
                    if (ConstValue.VirtulAudioDeviceName == device.Name)
                    {
                        AudioDeviceList.Items.Add(ConstValue.ConstRecordSystemSound);
                        continue;
                    }
                    AudioDeviceList.Items.Add(device.Name);
                }
            }
            AudioDeviceList.SelectedIndexChanged += AudioDeviceList_SelectedIndexChanged;
        }

        /// <summary>
        /// Rebuilds Mikrofonlar from the wave-in devices. Dictionary.Add throws if two devices
        /// report the same product name. The result is 0 when at least one device exists, because
        /// the loop returns on its first pass, and -1 when there are none.
        /// </summary>
        public int RefreshMics()
        {
            List<WaveInCapabilities> mikFo = new List<WaveInCapabilities>();
            for (int i = 0; i < NAudio.Wave.WaveIn.DeviceCount; i++)
            {
                mikFo.Add(NAudio.Wave.WaveIn.GetCapabilities(i));
            }
            Mikrofonlar.Clear();
            foreach (var m in mikFo)
            {
                Mikrofonlar.Add(m.ProductName, m.Channels);
            }
            for (int i = 0; i < Mikrofonlar.Count; i++)
            {
                return i;
            }
            return -1;
        }

        private void SampleAggregator_MaximumCalculated(object sender, MaxSampleEventArgs e)
        {
            // Takes the larger of the positive peak and the size of the negative peak, scaled by
            // 100 and floored. Example: MaxSample 0.42 and MinSample -0.57 give 57.
            lastPeak = (int)Math.Floor(Math.Max(e.MaxSample, Math.Abs(e.MinSample)) * 100);
            AudioVolume.Value = (int)lastPeak;
        }
         
        /// <summary>
        /// Switches level monitoring to the selected input, or stops it for the system sound entry.
        /// </summary>
        private void AudioDeviceList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // An empty selection falls back to the first entry.
            if (AudioDeviceList.SelectedIndex < 0)
            {
                AudioDeviceList.SelectedIndex = 0;
            }
            int selectedMic = AudioDeviceList.SelectedIndex;
            try
            {
                // Selecting the same index again does nothing, which also stops re-entry from
                // restarting the same microphone.
                if (_prevDVNumber == selectedMic) { return; }
                else if (AudioDeviceList.Text == ConstValue.ConstRecordSystemSound)
                {
                    // System sound has no wave-in device, so the current microphone is cleaned up
                    // and its meter unhooked without starting another.
                    _prevDVNumber = selectedMic;
                    if (Mic != null)
                    {
                        Mic.Cleanup();
                        Mic.SampleAggregator.MaximumCalculated -= SampleAggregator_MaximumCalculated;
                    }
                    return;
                }
                else if (selectedMic >= 0)
                {

                    // The old recorder is unhooked and cleaned up before the new one is made, so
                    // two meters never feed the progress bar at once.
                    if (Mic != null)
                    {
                        Mic.SampleAggregator.MaximumCalculated -= SampleAggregator_MaximumCalculated;
                        Mic.Cleanup();
                    }
                    // The recorder takes the microphone's wave-in number, not its combo position.
                    Mic = new AudioRecorder(WaveInNumber(AudioDeviceList, selectedMic));
                    Mic.MicrophoneLevel = 99;
                    Mic.SampleAggregator.MaximumCalculated += new EventHandler<MaxSampleEventArgs>(SampleAggregator_MaximumCalculated);
                    
                    Mic.BeginMonitoring(WaveInNumber(AudioDeviceList, selectedMic));
                    // Set only after monitoring started; if anything above throws, the old index
                    // stays and choosing this entry again retries.
                    _prevDVNumber = selectedMic;
                }
                else
                {
                    MessageForm.Show("麦克风不可用请重新设置");
                }
            }
            catch (Exception ex)
            {
                // After a failure the meter is unhooked but the recorder is not cleaned up here.
                if (Mic != null)
                {
                    Mic.SampleAggregator.MaximumCalculated -= SampleAggregator_MaximumCalculated;
                }
                MessageForm.Show("麦克风不可用请重新设置");
            }
           
        }

        /// <summary>
        /// The wave-in number of the microphone at this place in the audio list. System sound is
        /// a DirectShow device alone, with no wave-in number, so a microphone listed after it is
        /// one lower: [录制系统声音, A] gives A the number 0.
        /// </summary>
        internal static int WaveInNumber(CustomUILib.AnyWarpComboBox audioDevices, int index)
        {
            int systemSound = audioDevices.Items.IndexOf(ConstValue.ConstRecordSystemSound);
            // A microphone before the system sound entry keeps its combo index. Example: for [A,
            // system sound, B], A gets 0 and B gets 2 - 1 = 1.
            return systemSound >= 0 && systemSound < index ? index - 1 : index;
        }

        /// <summary>
        /// Clears earlier registrations, so clicking Next again does not add duplicates, then
        /// registers start, stop, pause and resume in that order. The first one that fails shows
        /// which combination failed, switches to tab 2 and returns false; keys registered before it
        /// stay registered until the next RemoveAllKeys call.
        /// </summary>
        private bool RegistHotKey()
        {
            try
            {
                _hotKey.RemoveAllKeys();
                if (!_hotKey.AddHotKey((StartKeyComboBox.Text == "Ctrl" ? "Control" : StartKeyComboBox.Text) + "+" + StartFuncKeyComboBox.Text))
                {
                    MessageForm.Show("快捷键：" + StartKeyComboBox.Text + "+" + StartFuncKeyComboBox.Text + " 已被占用");
                    SwitchTabTo(2);
                    return false;
                }
                if (!_hotKey.AddHotKey((StopKeyComboBox.Text == "Ctrl" ? "Control" : StopKeyComboBox.Text) + "+" + StopFuncKeyComboBox.Text))
                {
                    MessageForm.Show("快捷键：" + StopKeyComboBox.Text + "+" + StopFuncKeyComboBox.Text + " 已被占用");
                    SwitchTabTo(2);
                    return false;
                }
                if (!_hotKey.AddHotKey((PauseKeyComboBox.Text == "Ctrl" ? "Control" : PauseKeyComboBox.Text) + "+" + PauseFuncKeyComboBox.Text))
                {
                    MessageForm.Show("快捷键：" + PauseKeyComboBox.Text + "+" + PauseFuncKeyComboBox.Text + " 已被占用");
                    SwitchTabTo(2);
                    return false;
                }
                if (!_hotKey.AddHotKey((ResumeKeyComboBox.Text == "Ctrl" ? "Control" : ResumeKeyComboBox.Text) + "+" + ResumeFuncKeyComboBox.Text))
                {
                    MessageForm.Show("快捷键：" + ResumeKeyComboBox.Text + "+" + ResumeFuncKeyComboBox.Text + " 已被占用");
                    SwitchTabTo(2);
                    return false;
                }
               
            }
            catch (Exception ex)
            {
                // Any exception clears all keys so none stay registered from a partial attempt.
                MessageForm.Show(ex.Message);
                _hotKey.RemoveAllKeys();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Each check is independent, so if two actions share one combination, one press runs both,
        /// in start, stop, pause, resume order.
        /// </summary>
        void hotKey1_HotKeyPressed(object sender, HotKeyEventArgs e)
        {
            if (e.HotKey == _StartHotKey)
            {
                _screenRecorder.HotKeyStart();
            }
            if (e.HotKey == _StopHotKey)
            {
                _screenRecorder.HotKeyStop();
            }
            if (e.HotKey == _PauseHotKey)
            {
                _screenRecorder.HotKeyPause();
            }
            if (e.HotKey == _ResumeHotKey)
            {
                _screenRecorder.HotKeyResume();
            }

        }
       
    }

}
