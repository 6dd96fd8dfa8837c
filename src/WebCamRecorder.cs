/*
 * Shows a borderless, full-screen window with a live webcam preview in its middle panel and
 * records the screen area under that panel, widened to the full screen width, through an FFMpeg
 * process. Each start reads its output path, format, audio, webcam and watermark choices from an
 * XML settings file beside the executable. Pausing ends the encoder and renames the finished part
 * to a GUID file kept in a list. Resuming starts a fresh encoder on the same output path, and
 * stopping joins all parts into the final file. The flags _mIsRecording and _mIsPausing are shared
 * by the buttons, the hot-key methods, the failure callback and the close handler, and decide
 * which of them acts.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using AMS.Profile;
using CopyVideo.Common;
using FFMpegSharp;
using System.Threading;
using DirectX.Capture;

namespace CopyVideo
{
    public class WebCamRecorder : Form, IRecorder
    {
        /// <summary>
        /// Every settings lookup in this class reads from this one section of the RecordSettings
        /// file.
        /// </summary>
        private const string DefaultSection = "WebCamSettings";
        private readonly Xml _RecordSettings = new Xml(Path.GetDirectoryName(Application.ExecutablePath) + "\\RecordSettings");
        private FFMpeg _mEncoder;
        /// <summary>
        /// Set by the first failure callback so that later callbacks for the same run do nothing.
        /// </summary>
        private bool _RecordFailed;

        private delegate void CloseWindow(string message);

        private bool _mIsRecording;
        private bool _mIsPausing;
        private string _FileName;
        private string _FilePath;
        private string _FileExt;
        private string _FullFilePath;
        private Bitmap mBmpBGImg;

        private string _tempWaterMarkPath = string.Empty;

        /// <summary>
        /// GUID names of the parts finished by each pause, in recording order; a non-empty list
        /// tells StopSub that the parts must be joined.
        /// </summary>
        private List<string> _idList = new List<string>();

        /// <summary>
        /// Re-entry guard shared by the four hot-key methods; a hot-key call that arrives while
        /// another is still running returns at once.
        /// </summary>
        private bool _SortCutLock = false;

        private Capture _capture;
        private Filter _videoFilter;
        private Filters _mFilters = new Filters();
        public int VideoIndex;

        private TimeSpan _RecordTime;
        private TimeSpan _OneSecond = new TimeSpan(0, 0, 1);

        private bool _hasDog;

        private IContainer components;
        private System.Windows.Forms.Timer RecordTimer;
        private PictureBox LogPictureBox;
        private Panel TopPanel;
        private CustomUILib.NoCuesButton CloseButton;
        private Panel BottomPanel;
        private CustomUILib.HoverButton StopButton;
        private CustomUILib.HoverButton PauseButton;
        private CustomUILib.HoverButton StartButton;
        private PictureBox TimerIcon;
        private Label TimerLabel;
        private Panel PreviewPanel;

        /// <summary>
        /// Chooses which buttons UpdateButtonStatus enables and what the pause button shows.
        /// </summary>
        public enum RecordingStatus
        {
            Stoped = 0,
            Recording = 1,
            Pausing = 2,
        }
        public WebCamRecorder()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The GDI and user32 imports below are used by CopyDesktopImage to copy screen pixels into
        /// a bitmap.
        /// </summary>
        [DllImport("gdi32.dll")]
        public static extern IntPtr DeleteDC(IntPtr hdc);

        [DllImport("gdi32.dll")]
        public static extern IntPtr DeleteObject(IntPtr hObject);

        [DllImport("gdi32.dll")]
        public static extern bool BitBlt(IntPtr hdcDest, int nXDest, int nYDest, int nWidth,
            int nHeight, IntPtr hdcSrc, int nXSrc, int nYSrc,
            int dwRop);

        [DllImport("gdi32.dll")]
        public static extern IntPtr CreateCompatibleBitmap(IntPtr hdc, int nWidth, int nHeight);

        [DllImport("gdi32.dll")]
        public static extern IntPtr CreateCompatibleDC(IntPtr hdc);

        [DllImport("gdi32.dll")]
        public static extern IntPtr SelectObject(IntPtr hdc, IntPtr hgdiobjBmp);

        [DllImport("user32.dll")]
        public static extern IntPtr GetDesktopWindow();

        [DllImport("user32.dll")]
        public static extern IntPtr GetDC(IntPtr hWnd);

        [DllImport("user32.dll")]
        public static extern int GetSystemMetrics(int nIndex);

        [DllImport("user32.dll")]
        public static extern IntPtr ReleaseDC(IntPtr hWnd, IntPtr hDC);

        /// <summary>
        /// Forces the form to the primary screen size and stacks the panels top to bottom. Example:
        /// on a 1920x1080 screen with a 50-pixel top panel and a 70-pixel bottom panel, the preview
        /// is 960 high starting at 50, and the bottom panel starts at 1010.
        /// </summary>
        private void WebCamRecorder_Resize(object sender, EventArgs e)
        {
            Width = Screen.PrimaryScreen.Bounds.Width;
            Height = Screen.PrimaryScreen.Bounds.Height;
            TopPanel.Width = Width;
            PreviewPanel.Top = TopPanel.Height;
            PreviewPanel.Left = 0;
            PreviewPanel.Height = Height - BottomPanel.Height - TopPanel.Height;
            PreviewPanel.Width = Width;
            BottomPanel.Top = PreviewPanel.Top + PreviewPanel.Height;
            BottomPanel.Width = Width;
        }

        /// <summary>
        /// Runs on the UI thread. It logs the message, and only on the first failure of a run stops
        /// without the success message, tells the user to check the camera and microphone, and
        /// closes the form. Closing calls StopSub again, but by then both flags are false, so no
        /// second message appears.
        /// </summary>
        private void ThreadCloseFuntion(string message)
        {
            this.Log().Error("录制失败： " + message);
            if (_RecordFailed)
            {
                return;
            }
            _RecordFailed = true;
            StopSub(false);
            MessageForm.Show("录制失败,请检查摄像头和麦克风设备是否正常。");
            this.Close();
        }
        /// <summary>
        /// Every message raised by the encoder is handled as a failure. BeginInvoke posts the
        /// handler to the form's thread, so it can touch controls even when the event is raised on
        /// another thread.
        /// </summary>
        public void encoder_OnProgress(string message)
        {
            CloseWindow d = ThreadCloseFuntion;
            BeginInvoke(d, message);
        }

        /// <summary>
        /// Starts a new recording, or resumes after a pause, in both cases writing to the same full
        /// path. On resume the earlier output has already been renamed by PauseSub, so the
        /// overwrite prompt does not appear. The elapsed time keeps running because ResumeTimer is
        /// used instead of StartTimer.
        /// </summary>
        private void StartSub()
        {
            _FileName = _RecordSettings.GetValue(DefaultSection, "FileName", string.Empty);
            _FilePath = _RecordSettings.GetValue(DefaultSection, "FilePath", Environment.GetFolderPath(Environment.SpecialFolder.Desktop));
            // With no folder saved yet, the settings dialog's default, the desktop, is used.
            // Example: "D:\Video" becomes "D:\Video\".
            if (_FilePath[_FilePath.Length - 1] != '\\')
            {
                _FilePath = _FilePath + "\\";
            }
            _FileExt = _RecordSettings.GetValue(DefaultSection, "VideoFormat", "MP4");
            _FullFilePath = _FilePath + _FileName + "." + _FileExt;

            // While the encoder is running the call does nothing, so a second start cannot launch
            // a second process.
            if (!_mIsRecording)
            {
                if (File.Exists(_FullFilePath))
                {
                    if (MessageBox.Show("已存在视频文件是否覆盖？", "提示", MessageBoxButtons.YesNo) ==
                        DialogResult.Yes)
                    {
                        File.Delete(_FullFilePath);
                    }
                    else
                    {
                        return;
                    }
                }

                //替换水印
                if (LockDog.CheckLockDog() != 0)
                {
                    _hasDog = false;
                    _tempWaterMarkPath = CopyVideoCommon.CopyWaterMark(string.Empty, _hasDog);
                }
                else
                {
                    _hasDog = true;
                    if (_RecordSettings.GetValue(DefaultSection, "EnableWaterMark", "true") == "true")
                    {                       
                        var pic = _RecordSettings.GetValue(DefaultSection, "WaterMarkPicPath", string.Empty);
                        if (_RecordSettings.GetValue(DefaultSection, "WaterMarkStatus", "1") == "1")
                        {
                            _tempWaterMarkPath = CopyVideoCommon.CopyWaterMark(pic, _hasDog);
                        }
                        else
                        {
                            var color = Color.FromArgb(int.Parse(_RecordSettings.GetValue(DefaultSection, "WaterMarkFontColor",
                                Color.Silver.ToArgb().ToString())));
                            var fontName = _RecordSettings.GetValue(DefaultSection, "WaterMarkFontName", "");
                            var fontSize = _RecordSettings.GetValue(DefaultSection, "WaterMarkFontSize", "六号");
                            var markString = _RecordSettings.GetValue(DefaultSection, "WaterMarkString", "阳光录课宝");
                            _tempWaterMarkPath = CopyVideoCommon.GenerateStringWaterMark(markString, fontName, fontSize, color);
                        }
                    }
                    else
                    {
                        // A non-empty marker is used here so that the empty-path failure check
                        // below lets the start go on.
                        _tempWaterMarkPath = "关闭水印";
                    }
                }

                // An empty path means the watermark could not be copied or generated, so the start
                // stops before the timer, buttons or encoder change.
                if (_tempWaterMarkPath == string.Empty)
                {
                    MessageForm.Show("拷贝水印文件失败，磁盘空间不足或没有权限");
                    return;
                }

                Invalidate();
                // This opens a modal dialog, so the code below runs only after the wait form has
                // closed.
                ShowWaitForm();
                if (_mIsPausing)
                {
                    _mIsPausing = false;
                    ResumeTimer();
                }
                else
                {
                    StartTimer();
                }
                UpdateButtonStatus(RecordingStatus.Recording);

                var FFMpegPath = ConfigurationManager.AppSettings["ffmpegRoot"];
                _mEncoder = new FFMpeg(FFMpegPath, this.Log());
                _mEncoder.OnProgress += encoder_OnProgress;              
                // Converts the preview panel to screen coordinates and replaces its width with the
                // screen width. Example: on a 1920-wide screen a 1900-wide panel at x=0 is
                // recorded as 1920 wide.
                var rect = RectangleToScreen(PreviewPanel.Bounds);
                rect.Width = Screen.PrimaryScreen.Bounds.Width;
                var arg = GetFFMpegArg(_FullFilePath, rect);
                arg.WaterMarkFilePath = _tempWaterMarkPath;

                //判断狗的情况下判断水印设置
                if (_hasDog)
                {
                    arg.RecordWaterMark = _RecordSettings.GetValue(DefaultSection, "EnableWaterMark", "true") == "true";
                    var waterMarkLocation = (WaterMarkLocation)int.Parse(_RecordSettings.GetValue(DefaultSection, "WaterMarkLocation",
                        ((int)WaterMarkLocation.RightBottom).ToString()));
                    arg.WaterMarkLoc = waterMarkLocation;
                }
                else
                {
                    arg.RecordWaterMark = true;
                    arg.WaterMarkLoc = WaterMarkLocation.RightBottom;
                }

                _mEncoder.RunProcess(_mEncoder.GetFFMpegCommander(arg));
                // Set only after the process has been launched; PauseSub and StopSub use it to
                // decide whether there is an encoder to end.
                _mIsRecording = true;
            }
        }

        /// <summary>
        /// Turns the saved settings into encoder arguments for one recording. Example: an
        /// AudioDevice value equal to ConstRecordSystemSound is replaced by the virtual device
        /// name. Audio and webcam flags are on only when the stored text is exactly "TRUE".
        /// </summary>
        private FFMpegArg GetFFMpegArg(string fullFilePath, Rectangle rect)
        {
            var ffmpegArg = new FFMpegArg();
            ffmpegArg.OutputFilePath = fullFilePath;
            ffmpegArg.OutPutVideoFormat = _RecordSettings.GetValue(DefaultSection, "VideoFormat", "MP4");
            var recordAudio = _RecordSettings.GetValue(DefaultSection, "RecordAudio", "TRUE");
            ffmpegArg.RecordAudio = recordAudio == "TRUE";
            var audioDevice = _RecordSettings.GetValue(DefaultSection, "AudioDevice", string.Empty);
            if (ConstValue.ConstRecordSystemSound == audioDevice)
            {
                ffmpegArg.AudioDevice = ConstValue.VirtulAudioDeviceName;
            }
            else
            {
                ffmpegArg.AudioDevice = audioDevice;
            }

            var recordWebCam = _RecordSettings.GetValue(DefaultSection, "RecordWebCam", "false");
            // The default "false" never equals "TRUE", so the webcam overlay stays off unless it
            // is set explicitly.
            ffmpegArg.RecordWebCam = recordWebCam == "TRUE";
            ffmpegArg.WebCamDevice = _RecordSettings.GetValue(DefaultSection, "WebCamDevice", string.Empty);
            ffmpegArg.RecordRect = new RecordRectangle(rect.X, rect.Y, rect.Width, rect.Height);
            ffmpegArg.ScreenWidth = Screen.PrimaryScreen.Bounds.Width;
            ffmpegArg.ScreenHeight = Screen.PrimaryScreen.Bounds.Height;
            ffmpegArg.VideoQuality = _RecordSettings.GetValue(DefaultSection, "VideoQuality", "超清");
            return ffmpegArg;
        }

        /// <summary>
        /// Copies the desktop first so the wait form can show that image as its background. The
        /// form is modal and is disposed after it closes, while the bitmap stays in mBmpBGImg.
        /// </summary>
        private void ShowWaitForm()
        {
            CopyDesktopImage();
            var waitForm = new WaitForm(PreviewPanel.Location.X, PreviewPanel.Location.Y, PreviewPanel.Width,
                PreviewPanel.Height);
            waitForm.BackgroundImage = mBmpBGImg;
            waitForm.ShowDialog();
            waitForm.Dispose();
        }

        /// <summary>
        /// Sleeps half a second on the calling thread, then copies a block the size of the screen
        /// (metrics 0 and 1), starting at the form's location, into a compatible bitmap. The source
        /// DC is released and the memory DC is deleted on both paths.
        /// </summary>
        public void CopyDesktopImage()
        {
            Thread.Sleep(500);
            IntPtr hdcSrc = GetDC(GetDesktopWindow());
            IntPtr hdcDest = CreateCompatibleDC(hdcSrc);
            int w = GetSystemMetrics(0);
            int h = GetSystemMetrics(1);
            IntPtr hBitmap = CreateCompatibleBitmap(hdcSrc, w, h);
            if (hBitmap != IntPtr.Zero)
            {
                IntPtr hOld = SelectObject(hdcDest, hBitmap);
                BitBlt(hdcDest, 0, 0, w, h, hdcSrc, Location.X, Location.Y, (int)CopyPixelOperation.SourceCopy);
                SelectObject(hdcDest, hOld);
                DeleteDC(hdcDest);
                ReleaseDC(GetDesktopWindow(), hdcSrc);
                if (mBmpBGImg != null)
                {
                    mBmpBGImg.Dispose();
                }
                // The earlier bitmap is disposed above before it is replaced. The GDI handle can
                // be deleted once FromHbitmap has built the managed image from it.
                mBmpBGImg = Image.FromHbitmap(hBitmap);
                DeleteObject(hBitmap);
                GC.Collect();
            }
            else
            {
                DeleteDC(hdcDest);
                ReleaseDC(GetDesktopWindow(), hdcSrc);
                this.Log().Error("等待画面抓取背景图片失败！");
            }
        }

        /// <summary>
        /// Start is enabled only when stopped. While recording or paused, pause and stop are
        /// enabled, and the pause button's text switches between pause and continue.
        /// </summary>
        private void UpdateButtonStatus(RecordingStatus status)
        {
            switch (status)
            {
                case RecordingStatus.Recording:
                    StartButton.Active = false;
                    PauseButton.Text = "暂停";
                    PauseButton.Active = true;
                    StopButton.Active = true;
                    break;

                case RecordingStatus.Pausing:
                    StartButton.Active = false;
                    PauseButton.Text = "继续";
                    PauseButton.Active = true;
                    StopButton.Active = true;
                    break;

                case RecordingStatus.Stoped:
                    StartButton.Active = true;
                    PauseButton.Text = "暂停";
                    PauseButton.Active = false;
                    StopButton.Active = false;
                    break;
            }
        }

        private void StartButton_Click(object sender, EventArgs e)
        {
            StartSub();
        }

        /// <summary>
        /// Finalises the output. If parts exist, PauseSub first closes the live part so that it
        /// joins the list. A list file is then written with one quoted line per part in order. For
        /// example, folder D:\Video\ gives a line file 'D:\\Video\\&lt;guid&gt;'. The joined result
        /// goes to the configured file name, and only after RunProcessWait returns are the parts
        /// and the list file deleted.
        /// </summary>
        public void StopSub(bool showMessage = true)
        {
            StopTimer();
            if (_idList.Count > 0)
            {
                PauseSub();
                string fileName = Guid.NewGuid().ToString();
                var writer = File.CreateText(_FilePath + fileName);
                foreach (string id in _idList)
                {
                    writer.WriteLine("file '" + _FilePath.Replace(@"\", @"\\") + id + "'");
                }
                writer.Close();
                _mEncoder.RunProcessWait(_mEncoder.GetConCatConmand(_FilePath + fileName, _FilePath + _FileName + "." + _FileExt));
                foreach (string id in _idList)
                {
                    File.Delete(_FilePath + id);
                    this.Log().Info("dlete file :{0}", _FilePath + id);
                }
                _idList.Clear();
                File.Delete(_FilePath + fileName);
                this.Log().Info("dlete file :{0}", _FilePath + fileName);
            }

            // After PauseSub above, _mIsRecording is false, so a paused encoder is not ended
            // twice.
            if (_mIsRecording)
            {
                _mEncoder.EndProcess();
            }

            // Paused counts as having something saved, so stopping from pause still shows the
            // success message unless the caller turned it off.
            if ((_mIsRecording || _mIsPausing) && showMessage)
            {
                MessageForm.Show("视频文件保存成功！");
            }
            _mIsRecording = false;
            _mIsPausing = false;

            // Deletes the per-run watermark copy and clears the path, so the next start builds a
            // new one.
            if (_tempWaterMarkPath != string.Empty)
            {
                File.Delete(_tempWaterMarkPath);
                _tempWaterMarkPath = string.Empty;
            }
            UpdateButtonStatus(RecordingStatus.Stoped);
        }

        /// <summary>
        /// Starts only when no encoder is running. The lock pattern here is repeated in the other
        /// hot-key methods: take the lock, act, release it.
        /// </summary>
        public void HotKeyStart()
        {
            if (!_SortCutLock)
            {
                _SortCutLock = true;
            }
            else
            {
                return;
            }

            if (!_mIsRecording)
            {
                StartSub();
            }

            _SortCutLock = false;
        }

        public void HotKeyStop()
        {
            if (!_SortCutLock)
            {
                _SortCutLock = true;
            }
            else
            {
                return;
            }

            // Stopping is allowed from either recording or pause; the stopped state is ignored.
            if (_mIsRecording || _mIsPausing)
            {
                StopSub();
            }

            _SortCutLock = false;
        }

        public void HotKeyPause()
        {
            if (!_SortCutLock)
            {
                _SortCutLock = true;
            }
            else
            {
                return;
            }

            // Pausing needs a running encoder and no pause already in effect.
            if (!_mIsPausing && _mIsRecording)
            {
                PauseSub();
            }

            _SortCutLock = false;
        }

        public void HotKeyResume()
        {
            if (!_SortCutLock)
            {
                _SortCutLock = true;
            }
            else
            {
                return;
            }

            if (_mIsPausing)
            {
                ResumeSub();
            }

            _SortCutLock = false;
        }
        private void StopButton_Click(object sender, EventArgs e)
        {
            StopSub();
        }

        /// <summary>
        /// One button toggles: it resumes when paused and pauses otherwise.
        /// </summary>
        private void PauseButton_Click(object sender, EventArgs e)
        {
            if (_mIsPausing)
            {
                ResumeSub();
            }
            else
            {
                PauseSub();
            }
        }

        /// <summary>
        /// Sets the pause flag even when nothing is recording. Only while recording does it end the
        /// encoder, move the output file to a GUID name in the same folder, add that name to
        /// _idList, and delete the watermark copy so that the resume can create it again.
        /// </summary>
        public void PauseSub()
        {
            _mIsPausing = true;
            PauseTimer();
            if (_mIsRecording)
            {
                _mEncoder.EndProcess();
                _mIsRecording = false;
                UpdateButtonStatus(RecordingStatus.Pausing);

                var uniqueId = Guid.NewGuid();
                File.Move(_FullFilePath, _FilePath + uniqueId.ToString());
                if (_tempWaterMarkPath != string.Empty)
                {
                    File.Delete(_tempWaterMarkPath);
                    _tempWaterMarkPath = string.Empty;
                }
                _idList.Add(uniqueId.ToString());
            }
        }

        /// <summary>
        /// Resuming runs the full start path, which sees _mIsPausing and resumes the timer instead
        /// of resetting it.
        /// </summary>
        public void ResumeSub()
        {
            StartSub();
        }

        /// <summary>
        /// The preview is attached first, then the layout is sized to the screen, and the buttons
        /// start in the stopped state.
        /// </summary>
        private void WebCamRecorder_Load(object sender, EventArgs e)
        {
            SetWebCamPreview();
            WebCamRecorder_Resize(null, null);
            UpdateButtonStatus(RecordingStatus.Stoped);
        }

        /// <summary>
        /// Uses the saved device index to pick a video input device and draw its preview into
        /// PreviewPanel. A value that is not a number shows a camera-settings error and leaves
        /// _capture null.
        /// </summary>
        private void SetWebCamPreview()
        {
            var deviceIndex = _RecordSettings.GetValue(DefaultSection, "WebCamDeviceIndex", string.Empty);
            var index = 0;
            if (int.TryParse(deviceIndex, out index))
            {
                _capture = new Capture(_mFilters.VideoInputDevices[index], null);
                _capture.PreviewWindow = PreviewPanel;
            }
            else
            {
                MessageForm.Show("摄像头设置错误！");
            }
        }

        /// <summary>
        /// Saves or joins any recording before the preview is detached and the capture object is
        /// disposed.
        /// </summary>
        private void WebCamRecorder_FormClosed(object sender, FormClosedEventArgs e)
        {
            StopSub();
            if (_capture != null)
            {
                _capture.PreviewWindow = null;
                _capture.Dispose();
                _capture = null;
            }
        }

        /// <summary>
        /// Each activation puts the form back into the maximised state.
        /// </summary>
        private void WebCamRecorder_Activated(object sender, EventArgs e)
        {
            WindowState = FormWindowState.Maximized;
        }

        /// <summary>
        /// For system-command messages (0x0112) whose WParam is one of the listed codes, WParam is
        /// cleared before default handling. This covers the close, double-click, move, minimise,
        /// maximise and restore requests named in the inline comments. All other messages pass
        /// through unchanged.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == 0x0112)
            {
                switch ((int)m.WParam)
                {
                    case 0xF063://关闭，双击关闭
                    case 0xF093:
                        m.WParam = IntPtr.Zero;
                        break;
                    case 0xF010://移动
                    case 0xF012:
                        m.WParam = IntPtr.Zero;
                        break;
                    case 0xF122://双击还原
                        m.WParam = IntPtr.Zero;
                        break;
                    case 0xF020://最小化窗口
                        m.WParam = IntPtr.Zero;
                        break;
                    case 0xF030://最大化窗口
                        m.WParam = IntPtr.Zero;
                        break;
                    case 0xF120://还原窗口
                        m.WParam = IntPtr.Zero;
                        break;
                    default:
                        break;
                }
            }

            base.WndProc(ref m);
        }

        private void PauseTimer()
        {
            RecordTimer.Enabled = false;
        }

        private void ResumeTimer()
        {
            RecordTimer.Enabled = true;
        }

        /// <summary>
        /// Resets the elapsed time to zero and shows the counter. Resuming only re-enables the
        /// timer, so elapsed time carries across pauses.
        /// </summary>
        private void StartTimer()
        {
            _RecordTime = new TimeSpan(0);
            RecordTimer.Enabled = true;
            TimerLabel.Visible = true;
            TimerLabel.Text = "00:00:00";
            TimerIcon.Visible = true;
        }

        private void StopTimer()
        {
            RecordTimer.Enabled = false;
            TimerLabel.Visible = false;
            TimerLabel.Text = "00:00:00";
            TimerIcon.Visible = false;
        }

        /// <summary>
        /// Each tick adds one second and shows it as hh:mm:ss. Example: after 3725 ticks the label
        /// reads 01:02:05.
        /// </summary>
        private void RecordTimer_Tick(object sender, EventArgs e)
        {
            _RecordTime = _RecordTime.Add(_OneSecond);
            TimerLabel.Text = _RecordTime.ToString(@"hh\:mm\:ss");
        }

        private void CloseButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void CloseButton_MouseEnter(object sender, EventArgs e)
        {
            CloseButton.Image = Properties.Resources.阳光录课宝_首页_04_hover;
        }

        private void CloseButton_MouseLeave(object sender, EventArgs e)
        {
            CloseButton.Image = Properties.Resources.阳光录课宝_首页_04;
        }

        /// <summary>
        /// Refreshes _hasDog from CheckLockDog. A non-zero result shows the no-authorisation
        /// message and returns false.
        /// </summary>
        private bool CheckDog()
        {
            if (LockDog.CheckLockDog() != 0)
            {
                _hasDog = false;
                MessageForm.Show("您没获取到授权！");
                return false;
            }
            else
            {
                _hasDog = true;
                return true;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls at a 1024x768 design size. The Resize handler replaces those
        /// positions with ones fitted to the screen, and the timer's 1000 ms interval makes each
        /// tick one recorded second.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            var resources = new ComponentResourceManager(typeof(WebCamRecorder));
            RecordTimer = new System.Windows.Forms.Timer(components);
            LogPictureBox = new PictureBox();
            TopPanel = new Panel();
            CloseButton = new CustomUILib.NoCuesButton();
            BottomPanel = new Panel();
            StopButton = new CustomUILib.HoverButton();
            PauseButton = new CustomUILib.HoverButton();
            StartButton = new CustomUILib.HoverButton();
            TimerIcon = new PictureBox();
            TimerLabel = new Label();
            PreviewPanel = new Panel();
            ((ISupportInitialize)LogPictureBox).BeginInit();
            TopPanel.SuspendLayout();
            BottomPanel.SuspendLayout();
            ((ISupportInitialize)TimerIcon).BeginInit();
            SuspendLayout();
            // 
            // RecordTimer
            // 
            RecordTimer.Interval = 1000;
            RecordTimer.Tick += RecordTimer_Tick;
            // 
            // LogPictureBox
            // 
            LogPictureBox.Image = (Image)resources.GetObject("LogPictureBox.Image");
            LogPictureBox.Location = new Point(30, 15);
            LogPictureBox.Name = "LogPictureBox";
            LogPictureBox.Size = new Size(205, 39);
            LogPictureBox.TabIndex = 1;
            LogPictureBox.TabStop = false;
            // 
            // TopPanel
            // 
            TopPanel.BackColor = Color.FromArgb(77, 112, 176);
            TopPanel.Controls.Add(LogPictureBox);
            TopPanel.Controls.Add(CloseButton);
            TopPanel.Location = new Point(0, 0);
            TopPanel.Name = "TopPanel";
            TopPanel.Size = new Size(1024, 50);
            TopPanel.TabIndex = 10;
            // 
            // CloseButton
            // 
            CloseButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            CloseButton.BackColor = Color.Transparent;
            CloseButton.FlatAppearance.BorderSize = 0;
            CloseButton.FlatAppearance.MouseDownBackColor = Color.Transparent;
            CloseButton.FlatAppearance.MouseOverBackColor = Color.Transparent;
            CloseButton.FlatStyle = FlatStyle.Flat;
            CloseButton.Image = Properties.Resources.阳光录课宝_首页_04;
            CloseButton.Location = new Point(972, 0);
            CloseButton.Name = "CloseButton";
            CloseButton.Size = new Size(42, 50);
            CloseButton.TabIndex = 0;
            CloseButton.UseVisualStyleBackColor = false;
            CloseButton.Click += CloseButton_Click;
            CloseButton.MouseEnter += CloseButton_MouseEnter;
            CloseButton.MouseLeave += CloseButton_MouseLeave;
            // 
            // BottomPanel
            // 
            BottomPanel.BackColor = Color.FromArgb(238, 238, 238);
            BottomPanel.Controls.Add(StopButton);
            BottomPanel.Controls.Add(PauseButton);
            BottomPanel.Controls.Add(StartButton);
            BottomPanel.Controls.Add(TimerIcon);
            BottomPanel.Controls.Add(TimerLabel);
            BottomPanel.Location = new Point(3, 697);
            BottomPanel.Name = "BottomPanel";
            BottomPanel.Size = new Size(1021, 70);
            BottomPanel.TabIndex = 11;
            // 
            // StopButton
            // 
            StopButton.Active = true;
            StopButton.BackgroundImage = Properties.Resources.阳光录课宝_三分屏_37;
            StopButton.DisabledForeColor = Color.White;
            StopButton.DisabledImage = Properties.Resources.阳光录课宝_三分屏_38;
            StopButton.FlatAppearance.BorderSize = 0;
            StopButton.FlatStyle = FlatStyle.Flat;
            StopButton.Font = new Font("微软雅黑", 15.75f, FontStyle.Regular, GraphicsUnit.Point, 134);
            StopButton.ForeColor = Color.White;
            StopButton.HoveredForeColor = Color.White;
            StopButton.HoveredImage = Properties.Resources.阳光录课宝_三分屏_39;
            StopButton.Location = new Point(283, 15);
            StopButton.Name = "StopButton";
            StopButton.NormalForeColor = Color.FromArgb(85, 85, 85);
            StopButton.NormalImage = Properties.Resources.阳光录课宝_三分屏_37;
            StopButton.Size = new Size(66, 36);
            StopButton.TabIndex = 35;
            StopButton.Text = "停止";
            StopButton.UseVisualStyleBackColor = true;
            StopButton.Click += StopButton_Click;
            // 
            // PauseButton
            // 
            PauseButton.Active = true;
            PauseButton.BackgroundImage = Properties.Resources.阳光录课宝_三分屏_37;
            PauseButton.DisabledForeColor = Color.White;
            PauseButton.DisabledImage = Properties.Resources.阳光录课宝_三分屏_38;
            PauseButton.FlatAppearance.BorderSize = 0;
            PauseButton.FlatStyle = FlatStyle.Flat;
            PauseButton.Font = new Font("微软雅黑", 15.75f, FontStyle.Regular, GraphicsUnit.Point, 134);
            PauseButton.ForeColor = Color.FromArgb(85, 85, 85);
            PauseButton.HoveredForeColor = Color.White;
            PauseButton.HoveredImage = Properties.Resources.阳光录课宝_三分屏_39;
            PauseButton.Location = new Point(213, 15);
            PauseButton.Name = "PauseButton";
            PauseButton.NormalForeColor = Color.FromArgb(85, 85, 85);
            PauseButton.NormalImage = Properties.Resources.阳光录课宝_三分屏_37;
            PauseButton.Size = new Size(66, 36);
            PauseButton.TabIndex = 35;
            PauseButton.Text = "暂停";
            PauseButton.UseVisualStyleBackColor = true;
            PauseButton.Click += PauseButton_Click;
            // 
            // StartButton
            // 
            StartButton.Active = true;
            StartButton.BackgroundImage = Properties.Resources.阳光录课宝_三分屏_37;
            StartButton.DisabledForeColor = Color.White;
            StartButton.DisabledImage = Properties.Resources.阳光录课宝_三分屏_38;
            StartButton.FlatAppearance.BorderSize = 0;
            StartButton.FlatStyle = FlatStyle.Flat;
            StartButton.Font = new Font("微软雅黑", 15.75f, FontStyle.Regular, GraphicsUnit.Point, 134);
            StartButton.ForeColor = Color.FromArgb(85, 85, 85);
            StartButton.HoveredForeColor = Color.White;
            StartButton.HoveredImage = Properties.Resources.阳光录课宝_三分屏_39;
            StartButton.Location = new Point(143, 15);
            StartButton.Name = "StartButton";
            StartButton.NormalForeColor = Color.FromArgb(85, 85, 85);
            StartButton.NormalImage = Properties.Resources.阳光录课宝_三分屏_37;
            StartButton.Size = new Size(66, 36);
            StartButton.TabIndex = 35;
            StartButton.Text = "开始";
            StartButton.UseVisualStyleBackColor = true;
            StartButton.Click += StartButton_Click;
            // 
            // TimerIcon
            // 
            TimerIcon.BackColor = Color.Transparent;
            TimerIcon.Image = Properties.Resources.阳光录课宝_三分屏_50;
            TimerIcon.Location = new Point(10, 15);
            TimerIcon.Name = "TimerIcon";
            TimerIcon.Size = new Size(25, 25);
            TimerIcon.TabIndex = 34;
            TimerIcon.TabStop = false;
            TimerIcon.Visible = false;
            // 
            // TimerLabel
            // 
            TimerLabel.AutoSize = true;
            TimerLabel.BackColor = Color.Transparent;
            TimerLabel.Font = new Font("微软雅黑", 15.75f, FontStyle.Regular, GraphicsUnit.Point, 134);
            TimerLabel.ForeColor = Color.FromArgb(77, 112, 176);
            TimerLabel.Location = new Point(39, 15);
            TimerLabel.Name = "TimerLabel";
            TimerLabel.Size = new Size(94, 28);
            TimerLabel.TabIndex = 33;
            TimerLabel.Text = "00:00:00";
            TimerLabel.Visible = false;
            // 
            // PreviewPanel
            // 
            PreviewPanel.Location = new Point(0, 50);
            PreviewPanel.Name = "PreviewPanel";
            PreviewPanel.Size = new Size(1020, 651);
            PreviewPanel.TabIndex = 12;
            // 
            // WebCamRecorder
            // 
            AutoScaleDimensions = new SizeF(6f, 12f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(1024, 768);
            Controls.Add(PreviewPanel);
            Controls.Add(BottomPanel);
            Controls.Add(TopPanel);
            DoubleBuffered = true;
            FormBorderStyle = FormBorderStyle.None;
            Icon = (Icon)resources.GetObject("$this.Icon");
            Name = "WebCamRecorder";
            Text = "阳光录课宝";
            TopMost = true;
            WindowState = FormWindowState.Maximized;
            Activated += WebCamRecorder_Activated;
            FormClosed += WebCamRecorder_FormClosed;
            Load += WebCamRecorder_Load;
            Resize += WebCamRecorder_Resize;
            ((ISupportInitialize)LogPictureBox).EndInit();
            TopPanel.ResumeLayout(false);
            BottomPanel.ResumeLayout(false);
            BottomPanel.PerformLayout();
            ((ISupportInitialize)TimerIcon).EndInit();
            ResumeLayout(false);
        }
    }
}
