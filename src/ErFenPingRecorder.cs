/*
 * Records a lecture from a PowerPoint deck shown in an embedded framer control, with a
 * slide-thumbnail outline to its left and a Whiteboard overlay for drawing ink over the slide.
 * Load releases any leftover PowerPoint, sizes the panes to the primary screen and opens the deck.
 * PPTOpened fills the outline and starts the slide show, and slide changes then flow both ways
 * between the show and the outline. Recording moves between stopped, recording and paused through
 * _mIsRecording and _mIsPausing: each pause ends the FFmpeg process and renames its output to a
 * GUID-named segment, each resume starts a new process on the same output path, and StopSub joins
 * the segments into the final file. The pen and eraser panels share _PenPanelSeleted,
 * _IsCustomCursor and _CurrentPenImage, which SwitchWhiteBoard and restoreInkMode apply to the
 * overlay. The overlay's background is a copy of the screen, taken again whenever
 * _UpdateBackBround is set.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using CopyVideo.Common;
using CopyVideo.Properties;
using CustomUILib;
using FFMpegSharp;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.PowerPoint;
using AMS.Profile;
using Microsoft.Ink;
using SmartHotKey;

using Application = System.Windows.Forms.Application;
using Color = System.Drawing.Color;
using Cursor = System.Windows.Forms.Cursor;
using Point = System.Drawing.Point;

namespace CopyVideo
{
    public partial class ErFenPingRecorder : Form, IRecorder
    {
        /// <summary>
        /// Section of the settings file that every setting in this form is read from; because it is
        /// protected virtual, a derived recorder can read its own section instead.
        /// </summary>
        protected virtual string DefaultSection { get { return "ErFenPingSettings"; } }
        private Microsoft.Office.Interop.PowerPoint.Presentation _pptDoc;
        private Microsoft.Office.Interop.PowerPoint.Application pptApp;
        /// <summary>
        /// At most this many slides get a thumbnail in the outline; slides past this count are
        /// still shown but have no outline entry.
        /// </summary>
        private const Int32 MaxSlideCount = 150;
        /// <summary>
        /// Set by the first encoder failure report so that later reports neither stop the recording
        /// again nor show a second message.
        /// </summary>
        private Boolean _RecordFailed = false;
        /// <summary>
        /// Replaced by a new FFMpeg instance on every StartSub, so after a pause and resume it
        /// refers to the process for the current segment.
        /// </summary>
        private FFMpeg _mEncoder;
        /// <summary>
        /// Together with _mIsPausing this gives the recording state: both false is stopped, this
        /// true is recording, and _mIsPausing true is paused with the current segment already
        /// closed.
        /// </summary>
        private Boolean _mIsRecording = false;
        private Boolean _mIsPausing = false;
        private String _FileName;
        private String _FilePath;
        private String _FileExt;
        /// <summary>
        /// Output path built as folder + name + "." + extension; PauseSub moves the file here to a
        /// GUID name, so this path is free again for the next segment.
        /// </summary>
        private String _FullFilePath;
        /// <summary>
        /// Re-entry guard shared by the four hotkey handlers; a hotkey that arrives while another
        /// one is still being handled, for example during the modal wait form, is dropped.
        /// </summary>
        private Boolean _SortCutLock = false;
        private Whiteboard _whiteboard = null;
        /// <summary>
        /// Pen widths in Microsoft.Ink drawing-attribute units (HIMETRIC, hundredths of a
        /// millimetre), so 200, 100 and 50 are 2, 1 and 0.5 mm; 200 is also used as the eraser
        /// width.
        /// </summary>
        private const Int32 _LargePenWidth = 200;
        private const Int32 _MediumPenWidth = 100;
        private const Int32 _SmallPenWidth = 50;

        private TimeSpan _RecordTime;
        private Bitmap mBmpBGImg = null;

        /// <summary>
        /// XML settings file named RecordSettings in the executable's folder; the recording, audio,
        /// webcam and watermark options are all read from it.
        /// </summary>
        private AMS.Profile.Xml _RecordSettings = new Xml((string.Concat(Path.GetDirectoryName(Application.ExecutablePath), "\\RecordSettings")));

        private String _pptFilePath = String.Empty;

        private delegate void CloseWindow(String message);
        /// <summary>
        /// Temp PNG files behind the outline thumbnails, deleted together with the outline items in
        /// DeleteAllTempThumbnail.
        /// </summary>
        private List<String> tempThumnailFullPath = new List<String>();
        private Int32 _SelectedIndex = -1;
        private Int32 _PreSelectedIndex = -1;

        /// <summary>
        /// Path of the watermark copied or generated for the current segment. String.Empty means no
        /// watermark file is held; StartSub treats an empty result as a failed copy.
        /// </summary>
        private String _tempWaterMarkPath = String.Empty;

        /// <summary>
        /// GUID file names of the segments closed by PauseSub, in recording order; StopSub joins
        /// them in this order and then deletes them.
        /// </summary>
        private List<String> _idList = new List<String>();

        private Bitmap _WaitImage = null;

        private Boolean _IsMinimizeStatus = false;
        private Boolean _IsMinimizeWhiteBoardStatus = false;

        /// <summary>
        /// When true, the next SwitchWhiteBoard that shows the board copies the screen behind it
        /// again; slide changes and ResumeWhiteBoard set it.
        /// </summary>
        private Boolean _UpdateBackBround = true;

        //用户是否使用加密锁
        private Boolean _hasDog = false;

        /// <summary>
        /// True while the pen tools (sizes and colours) are the active panel, false while the erase
        /// panel is; restoreInkMode picks the ink mode from it.
        /// </summary>
        private Boolean _PenPanelSeleted = true;
        /// <summary>
        /// True while the drawing overlay is in use with the tool cursor; SwitchWhiteBoard shows
        /// the board whenever this is set.
        /// </summary>
        private Boolean _IsCustomCursor = false;
        /// <summary>
        /// The form's cursor before the first switch to a tool cursor, saved only once so that
        /// turning the board off returns to the original cursor.
        /// </summary>
        private Cursor _PreviousCursor = null;
        /// <summary>
        /// Width and height applied to new ink strokes, one of the three pen constants; it starts
        /// at the small width to match the small pen button checked at Load.
        /// </summary>
        private Int32 _CurrentPenWidhtHeight = _SmallPenWidth;
        private Bitmap _CurrentPenImage = null;
        private Color _CurrentColor = Color.Empty;

        //定时器的固定时间增量
        private TimeSpan _OneSecond = new TimeSpan(0, 0, 1);

        /// <summary>
        /// Only stores the deck path; the deck is opened in the Load handler, after the controls
        /// exist and are sized.
        /// </summary>
        public ErFenPingRecorder(String pptFilePath)
        {
            this._pptFilePath = pptFilePath;
            InitializeComponent();
        }

        /// <summary>
        /// Win32 GDI and user32 calls that CopyBackGroundImage uses to copy a region of the desktop
        /// into a bitmap.
        /// </summary>
        [DllImport("gdi32.dll")]
        public static extern IntPtr DeleteDC(IntPtr hdc);

        [DllImport("gdi32.dll")]
        public static extern IntPtr DeleteObject(IntPtr hObject);

        [DllImport("gdi32.dll")]
        public static extern bool BitBlt(IntPtr hdcDest, int nXDest, int nYDest, int nWidth, int nHeight, IntPtr hdcSrc, int nXSrc, int nYSrc, int dwRop);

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
        /// Fits every panel to the primary screen regardless of the form's own size. On a 1920×1080
        /// screen the slide area is 1080-70-50 = 960 high, the outline is 264 wide, the framer
        /// starts at 268 and is 1652 wide, and the bottom bar starts at 50+960 = 1010.
        /// </summary>
        protected virtual void ErFenPingRecorder_Resize(object sender, EventArgs e)
        {
            Width = Screen.PrimaryScreen.Bounds.Width;
            Height = Screen.PrimaryScreen.Bounds.Height;
            TopPanel.Left = 0;
            TopPanel.Top = 0;
            TopPanel.Width = Width;
            // SwitchWhiteBoard offsets the overlay by this top bar height.
            TopPanel.Height = 50;

            RecordPanel.Width = Width;
            // Takes whatever room the top and bottom bars leave; the framer below gets the same
            // height by the same formula.
            RecordPanel.Height = (Height - BottomPanel.Height - TopPanel.Height);
            RecordPanel.Location = new Point(0, TopPanel.Height);
            outLineListView.Location = new Point(0, 0);
            outLineListView.Width = 264;
            outLineListView.Height = RecordPanel.Height;

            axFramerControl1.Left = outLineListView.Right + 4;
            axFramerControl1.Top = outLineListView.Top;
            axFramerControl1.Width = Width - outLineListView.Width - 4;
            axFramerControl1.Height = Height - BottomPanel.Height - TopPanel.Height;


            BottomPanel.Top = TopPanel.Height + RecordPanel.Height;
            BottomPanel.Left = 0;
            BottomPanel.Width = Width;

            // Gap between the pen panel and the erase panel. For a 1920-pixel-wide screen, space =
            // (1920-383-217-411)/2 = 454, so RevertPanel.Left = 1920-10-207 = 1703 and
            // PenPanel.Left = 1703-454-411 = 838.
            Int32 panelPenWidth = 383;
            Int32 panelRevertWidth = 217;
            Int32 space = (Width - panelPenWidth - panelRevertWidth - 411) / 2;


            RevertPanel.Left = BottomPanel.Width - 10 - RevertPanel.Width;
            PenPanel.Left = BottomPanel.Width - 10 - RevertPanel.Width - space - PenPanel.Width;

            // Pins the close button 10 pixels from the right edge and the minimize button 10
            // pixels left of it: on 1920 pixels, 1868 and 1816.
            CloseButton.Location = new Point(Width - CloseButton.Width - 10, 0);
            MinimizeButton.Location = new Point(CloseButton.Left - MinimizeButton.Width - 10, 0);

        }

        /// <summary>
        /// Clears the outline items first and only then deletes their temp files, so the list no
        /// longer shows images whose files are gone.
        /// </summary>
        private void DeleteAllTempThumbnail()
        {
            outLineListView.Clear();
            foreach (String file in tempThumnailFullPath)
            {
                File.Delete(file);
            }
            this.tempThumnailFullPath.Clear();
        }

        /// <summary>
        /// Opens the deck stored at construction in the framer; PPTOpened runs once the framer
        /// reports the document open. If opening throws, the user is told the file is not a valid
        /// ppt, the error is logged, and the form closes.
        /// </summary>
        private void ShowDoc()
        {
            try
            {
                // Removed first, so that opening the deck again runs the handler once.
                this.axFramerControl1.OnDocumentOpened -= this.PPTOpened;
                this.axFramerControl1.OnDocumentOpened += this.PPTOpened;
                this.axFramerControl1.Open(this._pptFilePath);
            }
            catch (Exception ex)
            {
                MessageForm.Show("讲义不是正确的ppt格式");
                this.Log().Error("讲义不是正确的ppt格式 ErrorMesssage:" + ex.Message);
                this.Log().Error("讲义不是正确的ppt格式 ErrorMesssage:" + ex.StackTrace);
                this.Close();
            }
        }

        /// <summary>
        /// Fills the outline with the slides' thumbnails and starts the show in the slide pane,
        /// with the outline following the show.
        /// </summary>
        private void PPTOpened(object sender, AxDSOFramer._DFramerCtlEvents_OnDocumentOpenedEvent e)
        {
            // The document comes from the framer event; its Application is kept so RealsePPT can
            // release both COM objects.
            this._pptDoc = (Microsoft.Office.Interop.PowerPoint.Presentation)e.document;
            this.pptApp = this._pptDoc.Application;
            DeleteAllTempThumbnail();
            // Slides are 1-based in the PowerPoint object model, so i runs from 1 to the smaller
            // of the slide count and MaxSlideCount.
            for (Int32 i = 1; i <= Math.Min(this._pptDoc.Slides.Count, MaxSlideCount); i++)
            {
                String thumbnail = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString() + ".png");
                // Each thumbnail is exported as a 240×180 PNG to a new GUID-named file in the temp
                // folder.
                this._pptDoc.Slides[i].Export(thumbnail, "PNG", 240, 180);
                tempThumnailFullPath.Add(thumbnail);
                // Image.FromFile keeps the file locked until disposed, so a Bitmap copy goes into
                // the list and the file image is disposed, which lets DeleteAllTempThumbnail
                // delete the file later.
                using (Image image = Image.FromFile(thumbnail))
                {
                    outLineListView.AddItem(new Bitmap(image));
                }
            }
            // From here on, each slide the show moves to also selects its outline item through
            // NextSildeHandler.
            this.pptApp.SlideShowNextSlide += NextSildeHandler;
            this._pptDoc.SlideShowSettings.Run();
        }

        /// <summary>
        /// Raised by PowerPoint, so the outline update is sent to the UI thread with BeginInvoke
        /// rather than done here. CurrentShowPosition is 1-based and the outline 0-based: slide 3
        /// selects item 2.
        /// </summary>
        public void NextSildeHandler(Microsoft.Office.Interop.PowerPoint.SlideShowWindow Wn)
        {

            Int32 currentIndex = Wn.View.CurrentShowPosition;
            GotoSildeDelegate gtd = new GotoSildeDelegate(GotoSilde);
            BeginInvoke(gtd, new Object[] { currentIndex - 1 });

        }

        private delegate void GotoSildeDelegate(Int32 index);

        /// <summary>
        /// Selecting the item follows the show; setting _UpdateBackBround makes the overlay take a
        /// new screen copy, because the slide behind it has changed.
        /// </summary>
        private void GotoSilde(Int32 index)
        {
            outLineListView.SetSelected(index, true);
            _PreSelectedIndex = index;
            _UpdateBackBround = true;
        }

        /// <summary>
        /// Runs when the user picks a thumbnail and moves the show to that slide; the outline index
        /// is 0-based, GotoSlide 1-based, hence the +1.
        /// </summary>
        public void outLineListView_ItemSelected(object sender, EventArgs e)
        {
            try
            {
                // With the board in use, its ink is cleared, the slide is changed, and
                // ResumeWhiteBoard then takes a new background copy of the new slide.
                if (_IsCustomCursor)
                {
                    PauseWhiteBoard(true);
                    this._pptDoc = (Microsoft.Office.Interop.PowerPoint.Presentation)this.axFramerControl1.ActiveDocument;
                    this._pptDoc.SlideShowWindow.View.GotoSlide(outLineListView.SelectedIndex + 1, Microsoft.Office.Core.MsoTriState.msoTrue);
                    _UpdateBackBround = true;
                    ResumeWhiteBoard();
                }
                else
                {
                    // With the board not in use, its ink is still cleared so old strokes do not
                    // reappear on the next slide when the board is shown again.
                    if (_whiteboard != null)
                    {
                        _whiteboard.Clear(false, true);
                    }
                    this._pptDoc = (Microsoft.Office.Interop.PowerPoint.Presentation)this.axFramerControl1.ActiveDocument;
                    this._pptDoc.SlideShowWindow.View.GotoSlide(outLineListView.SelectedIndex + 1, Microsoft.Office.Core.MsoTriState.msoTrue);
                }
            }
            catch (Exception ex)
            {

                // Any failure while talking to the show releases PowerPoint and opens the deck
                // again from the start.
                this.Log().Error("outLineListView_ItemSelected Error,Begin restore!");
                this.Log().Error("Message:" + ex.Message);
                this.Log().Error("StackTrace:" + ex.StackTrace);
                RealsePPT();
                ShowDoc();
            }
        }

        /// <summary>
        /// Runs on the UI thread for every encoder failure report; only the first report stops the
        /// recording (without the saved message), shows the device message and closes the form.
        /// </summary>
        private void ThreadCloseFuntion(String message)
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
        /// Called by the encoder, so the handling is sent to the UI thread with BeginInvoke; every
        /// progress report is treated as a failure.
        /// </summary>
        public void encoder_OnProgress(String message)
        {
            CloseWindow cw = new CloseWindow(ThreadCloseFuntion);
            this.BeginInvoke(cw, new Object[] { message });
        }

        /// <summary>
        /// Starts a new recording or the next segment after a pause. Paths and the overlap check
        /// come first, then the watermark, the wait form and timer, and finally the FFmpeg process;
        /// _mIsRecording is set only once the process has been started.
        /// </summary>
        private void StartSub()
        {
            _FileName = _RecordSettings.GetValue(DefaultSection, "FileName", String.Empty);
            _FilePath = _RecordSettings.GetValue(DefaultSection, "FilePath", Environment.GetFolderPath(Environment.SpecialFolder.Desktop));
            // With no folder saved yet, the settings dialog's default, the desktop, is used. A
            // path without a trailing backslash gets one, so "D:\Video" becomes "D:\Video\".
            if (_FilePath[_FilePath.Length - 1] != '\\')
            {
                _FilePath += "\\";
            }
            _FileExt = _RecordSettings.GetValue(DefaultSection, "VideoFormat", "MP4");
            _FullFilePath = _FilePath + _FileName + "." + _FileExt;
            // The output path is rebuilt before this check, so calling StartSub while recording
            // changes nothing but those path fields.
            if (_mIsRecording)
                return;
            // On resume PauseSub has already moved the previous segment away, so this prompt only
            // appears when the file existed before recording started.
            if (File.Exists(_FullFilePath))
            {
                if (MessageBox.Show("已存在视频文件是否覆盖？", "提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    File.Delete(_FullFilePath);
                }
                else
                {
                    return;
                }
            }
            //复制水印文件到临时目录
            if (CopyVideo.Common.LockDog.CheckLockDog() != 0)
            {
                _hasDog = false;
                _tempWaterMarkPath = CopyVideoCommon.CopyWaterMark("", false);
            }
            else
            {
                _hasDog = true;
                if (_RecordSettings.GetValue(DefaultSection, "EnableWaterMark", "true") == "true")
                {
                    String picWaterMarkPath = _RecordSettings.GetValue(DefaultSection, "WaterMarkPicPath", String.Empty);
                    if (_RecordSettings.GetValue(DefaultSection, "WaterMarkStatus", "1") == "1")
                    {
                        _tempWaterMarkPath = CopyVideoCommon.CopyWaterMark(picWaterMarkPath, _hasDog);
                    }
                    else
                    {
                        // The colour is stored as the decimal text of a 32-bit ARGB value; silver
                        // is the default when none is saved.
                        Color waterMarkFontColor = Color.FromArgb(Int32.Parse(_RecordSettings.GetValue(DefaultSection, "WaterMarkFontColor", Color.Silver.ToArgb().ToString())));
                        String waterMarkFontName = _RecordSettings.GetValue(DefaultSection, "WaterMarkFontName", "");
                        String waterMarkFontSize = _RecordSettings.GetValue(DefaultSection, "WaterMarkFontSize", "六号");
                        String waterMarkString = _RecordSettings.GetValue(DefaultSection, "WaterMarkString", "阳光录课宝");
                        _tempWaterMarkPath = CopyVideoCommon.GenerateStringWaterMark(waterMarkString, waterMarkFontName, waterMarkFontSize, waterMarkFontColor);
                    }
                }
                else
                {
                    // With the watermark turned off the field holds this fixed text instead of a
                    // path, so the empty check below does not stop the recording.
                    _tempWaterMarkPath = "关闭水印";
                }
            }

            // An empty path means the copy or generation failed; this return happens before the
            // timer, buttons or encoder are touched, so the state stays as it was.
            if (_tempWaterMarkPath == String.Empty)
            {
                MessageForm.Show("拷贝水印文件失败，磁盘空间不足或没有权限");
                return;
            }

            this.Invalidate();
            // Modal: StartSub waits here until the wait form is closed, before any recording
            // starts.
            ShowWaitForm();


            //更新计时器状态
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
            string ffmpegDir = System.Configuration.ConfigurationManager.AppSettings["ffmpegRoot"];
            _mEncoder = new FFMpeg(ffmpegDir,this.Log());
            _mEncoder.OnProgress += encoder_OnProgress;
            // Capture area: the record panel in screen coordinates, widened to the full screen
            // width and moved up one pixel. With the form maximized at the origin on a 1920×1080
            // screen this gives (0, 49, 1920, 960).
            Rectangle rectScreen = RectangleToScreen(RecordPanel.Bounds);
            rectScreen.Width = Screen.PrimaryScreen.Bounds.Width;
            rectScreen.Y -= 1;
            FFMpegArg arg = GetFFMpegArg(_FullFilePath, rectScreen);
            arg.WaterMarkFilePath = _tempWaterMarkPath;
            // With a key the watermark follows the settings; without one it is always recorded at
            // the bottom right.
            if (_hasDog)
            {
                arg.RecordWaterMark = _RecordSettings.GetValue(DefaultSection, "EnableWaterMark", "true") == "true" ? true : false;
                WaterMarkLocation location = (WaterMarkLocation)Int32.Parse(_RecordSettings.GetValue(DefaultSection, "WaterMarkLocation", ((Int32)WaterMarkLocation.RightBottom).ToString()));
                arg.WaterMarkLoc = location;
            }
            else
            {
                arg.RecordWaterMark = true;
                arg.WaterMarkLoc = WaterMarkLocation.RightBottom;
            }
            String commander = _mEncoder.GetFFMpegCommander(arg);
            _mEncoder.RunProcess(commander);
            _mIsRecording = true;
        }

        /// <summary>
        /// Builds the FFmpeg arguments from the settings. The audio and webcam flags are on only
        /// for the exact text "TRUE"; any other value, including "true", turns them off.
        /// </summary>
        private FFMpegArg GetFFMpegArg(String fullFilePath, Rectangle rect)
        {
            FFMpegArg arg = new FFMpegArg();
            arg.OutputFilePath = fullFilePath;
            arg.OutPutVideoFormat = _RecordSettings.GetValue(DefaultSection, "VideoFormat", "MP4");

            String recordAudio = _RecordSettings.GetValue(DefaultSection, "RecordAudio", "TRUE");
            arg.RecordAudio = "TRUE" == recordAudio ? true : false;
            String audioDevice = _RecordSettings.GetValue(DefaultSection, "AudioDevice", String.Empty);
            // The "record system sound" choice is stored as a constant rather than a device, and
            // is mapped here to the virtual audio device name.
            if (ConstValue.ConstRecordSystemSound == audioDevice)
            {
                arg.AudioDevice = ConstValue.VirtulAudioDeviceName;
            }
            else
            {
                arg.AudioDevice = audioDevice;
            }

            String recordCamera = _RecordSettings.GetValue(DefaultSection, "RecordWebCam", "false");
            arg.RecordWebCam = "TRUE" == recordCamera ? true : false;
            arg.WebCamDevice = _RecordSettings.GetValue(DefaultSection, "WebCamDevice", String.Empty);

            arg.RecordRect = new RecordRectangle(rect.X, rect.Y, rect.Width, rect.Height);
            arg.ScreenWidth = Screen.PrimaryScreen.Bounds.Width;
            arg.ScreenHeight = Screen.PrimaryScreen.Bounds.Height;
            arg.VideoQuality = _RecordSettings.GetValue(DefaultSection, "VideoQuality", "超清");
            return arg;
        }

        /// <summary>
        /// Sets the enabled state of the three record buttons and the pause button's caption for
        /// one state; the pause button shows its resume caption only while paused.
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
                default:
                    break;
            }
        }

        public enum RecordingStatus
        {
            Stoped = 0,
            Recording = 1,
            Pausing = 2
        }

        /// <summary>
        /// The board's visibility is handled around StartSub, and ResumeWhiteBoard after the 500 ms
        /// wait copies the screen behind it again once the wait form has closed.
        /// </summary>
        private void StartButton_Click(object sender, EventArgs e)
        {
            PauseWhiteBoard(false);
            StartSub();
            System.Threading.Thread.Sleep(500);
            ResumeWhiteBoard();
        }

        /// <summary>
        /// Ends the recording. If segments exist from earlier pauses, the current one is closed
        /// through PauseSub and all of them are joined into the output file; without segments the
        /// running process is just ended. showMessage false is used by the failure path to skip the
        /// saved message.
        /// </summary>
        public void StopSub(Boolean showMessage = true)
        {
            StopTimer();
            if (_idList.Count > 0)
            {
                PauseSub();
                //拼接暂停的视频片段
                String catfile = _FilePath + Guid.NewGuid().ToString();
                // The concat list has one line per segment, with backslashes doubled inside the
                // quotes: for folder D:\Video\ and segment abc the line is file 'D:\\Video\\abc'.
                StreamWriter sw = File.CreateText(catfile);
                foreach (var id in _idList)
                {
                    sw.WriteLine("file '" + _FilePath.Replace("\\", "\\\\") + id + "'");
                }
                sw.Close();
                String concatcommand = _mEncoder.GetConCatConmand(catfile, (_FilePath + _FileName + "." + _FileExt));
                // Waits for the join to finish, because the segment files are deleted right after.
                _mEncoder.RunProcessWait(concatcommand);
                //删除临时文件
                foreach (var id in _idList)
                {
                    File.Delete(_FilePath + id);
                    this.Log().Info("dlete file :{0}", _FilePath + id);
                }
                _idList.Clear();
                File.Delete(catfile);
                this.Log().Info("dlete file :{0}", catfile);
            }

            if (_mIsRecording)
            {
                _mEncoder.EndProcess();

            }
            // After the join branch _mIsPausing is true, set by PauseSub, so the saved message
            // also shows for joined recordings.
            if (_mIsRecording || _mIsPausing)
            {
                if (showMessage)
                {
                    PauseWhiteBoard(false);
                    MessageForm.Show("视频文件保存成功！");
                    System.Threading.Thread.Sleep(500);
                    ResumeWhiteBoard();
                }
            }
            _mIsRecording = false;
            _mIsPausing = false;
            // File.Delete does nothing for a path that does not exist, which also covers the fixed
            // text stored when the watermark is off.
            if (_tempWaterMarkPath != String.Empty)
            {
                File.Delete(_tempWaterMarkPath);
                _tempWaterMarkPath = String.Empty;
            }
            UpdateButtonStatus(RecordingStatus.Stoped);
        }

        /// <summary>
        /// Hotkey for starting; does nothing while recording or while another hotkey is being
        /// handled.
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
                PauseWhiteBoard(false);
                StartSub();
                System.Threading.Thread.Sleep(500);
                ResumeWhiteBoard();
            }
            _SortCutLock = false;
        }

        /// <summary>
        /// Hotkey for stopping; acts in both the recording and the paused state.
        /// </summary>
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
            if (_mIsRecording || _mIsPausing)
            {
                StopSub();
            }
            _SortCutLock = false;
        }

        /// <summary>
        /// Hotkey for pausing; only a running recording that is not already paused is paused.
        /// </summary>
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
            if (!_mIsPausing && _mIsRecording)
            {
                PauseSub();
            }
            _SortCutLock = false;
        }

        /// <summary>
        /// Hotkey for resuming; only acts while paused, and hides and restores the board around the
        /// new segment the same way StartButton_Click does.
        /// </summary>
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
                PauseWhiteBoard(false);
                ResumeSub();
                System.Threading.Thread.Sleep(500);
                ResumeWhiteBoard();
            }
            _SortCutLock = false;
        }

        private void StopButton_Click(object sender, EventArgs e)
        {
            StopSub();
        }

        /// <summary>
        /// One button does both jobs: resume while paused, pause otherwise.
        /// </summary>
        private void PauseButton_Click(object sender, EventArgs e)
        {
            if (_mIsPausing)
            {
                PauseWhiteBoard(false);
                ResumeSub();
                System.Threading.Thread.Sleep(500);
                ResumeWhiteBoard();
            }
            else
            {
                PauseSub();
            }
        }

        /// <summary>
        /// Closes the current segment: marks the state as paused, stops the timer and, if a process
        /// was running, ends it and renames its output to a GUID name kept in _idList. The
        /// watermark copy is deleted because StartSub makes a new one for the next segment.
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
                Guid id = Guid.NewGuid();
                //重新命名文件（作为拼接的中间文件）
                File.Move(_FullFilePath, _FilePath + id.ToString());
                if (_tempWaterMarkPath != String.Empty)
                {
                    File.Delete(_tempWaterMarkPath);
                    _tempWaterMarkPath = String.Empty;
                }
                _idList.Add(id.ToString());
            }
        }

        /// <summary>
        /// Resuming is a new StartSub; _mIsPausing makes it resume the timer instead of restarting
        /// it.
        /// </summary>
        public void ResumeSub()
        {
            StartSub();
        }

        /// <summary>
        /// Runs the shutdown steps in order: the board, then the recording (with its join), the
        /// thumbnails, PowerPoint, and finally the deck file once PowerPoint no longer holds it.
        /// </summary>
        private void ErFenPingRecorder_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (_whiteboard != null)
            {
                // Close would leave the board open: Mono closes no other form while the
                // recorder, a modal form, is the active one.
                _whiteboard.Dispose();
                _whiteboard = null;
            }

            StopSub();
            DeleteAllTempThumbnail();
            RealsePPT();
            try
            {
                if (_pptFilePath != String.Empty)
                {
                    // This retries every 100 ms while PowerPoint may still hold the file, for 5 s
                    // at most. Each failed delete is swallowed, so a file that stays locked is left
                    // behind.
                    for (int tries = 0; tries < 50 && File.Exists(_pptFilePath); tries++)
                    {
                        try
                        {
                            System.Threading.Thread.Sleep(100);
                            File.Delete(_pptFilePath);
                        }
                        catch (Exception)
                        {

                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageForm.Show(ex.Message);
            }
            // The keyboard filter turned on at Load and on maximize is turned off as the form goes
            // away.
            Program.SetKeybordFilt(false);
        }

        /// <summary>
        /// Closes and releases the deck and application COM objects and closes the framer, then
        /// kills every process named POWERPNT or PPTICO, not only ones this form started. Any
        /// exception is swallowed, so this can be called when nothing is open, as Load does.
        /// </summary>
        private void RealsePPT()
        {
            try
            {
                if (_pptDoc != null)
                {
                    this._pptDoc.Close();
                    Marshal.ReleaseComObject(this._pptDoc);
                    _pptDoc = null;
                }
                if (pptApp != null)
                {
                    Marshal.ReleaseComObject(this.pptApp);
                    pptApp = null;
                }
                axFramerControl1.Close();
                GC.Collect();
                Process[] pppt = Process.GetProcessesByName("POWERPNT");
                foreach (Process ps in pppt)
                {
                    ps.Kill();
                }
                Process[] pptico = Process.GetProcessesByName("PPTICO");
                foreach (Process ps in pptico)
                {
                    ps.Kill();
                }
                Process[] pptico2 = Process.GetProcessesByName("PPTICO");
                foreach (Process ps in pptico2)
                {
                    ps.Kill();
                }
            }
            catch (Exception)
            {

            }

        }

        /// <summary>
        /// Only has an effect once a board exists. While _IsCustomCursor is set, SwitchWhiteBoard
        /// keeps the board shown, so this only clears ink if asked and refits the board; the board
        /// is hidden only when the pen is off.
        /// </summary>
        private void PauseWhiteBoard(Boolean clearContent)
        {
            if (_whiteboard != null)
            {
                SwitchWhiteBoard(clearContent, false, false);
            }
        }

        /// <summary>
        /// Always asks for a new background copy, so the next time the board is shown it matches
        /// what is on screen now.
        /// </summary>
        private void ResumeWhiteBoard()
        {
            _UpdateBackBround = true;
            if (_whiteboard != null)
            {
                SwitchWhiteBoard(false, false, false);
                ActivatePaintingScreen();
            }
        }


        /// <summary>
        /// Shows, moves and sizes the board over the framer when the pen is in use or
        /// ShowWhiteBoard asks for it, and hides it otherwise. ClearContent removes the ink first;
        /// UpdateCursor passes the current tool image to the board as its cursor.
        /// </summary>
        private void SwitchWhiteBoard(Boolean ClearContent = true, Boolean ShowWhiteBoard = false, Boolean UpdateCursor = true)
        {
            if (ClearContent)
            {
                if (_whiteboard != null)
                    _whiteboard.Clear(false, true);
            }

            if (_IsCustomCursor || ShowWhiteBoard)
            {
                Rectangle DirtyRect = new Rectangle(axFramerControl1.Left, axFramerControl1.Top, axFramerControl1.Width, axFramerControl1.Height);
                Rectangle rectScreen = RectangleToScreen(DirtyRect);
                // axFramerControl1 sits inside RecordPanel, so its Left and Top are panel
                // coordinates, while RectangleToScreen maps form client coordinates. Adding the top
                // bar's height, 50 as set in Resize, shifts the rectangle down by RecordPanel's own
                // offset. X needs no shift because RecordPanel.Left is 0. With the form at the
                // origin, a frame at (268, 0) gives an overlay at (268, 50).
                rectScreen.Y += TopPanel.Height;
                if (_whiteboard == null)
                {
                    _whiteboard = new Whiteboard();
                }
                _whiteboard.Width = rectScreen.Width;
                _whiteboard.Height = rectScreen.Height;
                _whiteboard.Location = rectScreen.Location;
                // The board is hidden while the screen is copied, so the copy shows the slide
                // beneath it rather than the board itself.
                if (_UpdateBackBround)
                {
                    _whiteboard.Visible = false;
                    _whiteboard.SetBackGroundImage(CopyBackGroundImage(rectScreen));
                    _UpdateBackBround = false;
                    _whiteboard.Visible = true;
                }
                _IsCustomCursor = true;


                if (UpdateCursor)
                {
                    _whiteboard.SetCurrentCursorImage(_CurrentPenImage);
                }

                // The ink mode is applied again every time the board is shown, so it always
                // matches the selected panel and buttons.
                restoreInkMode();
                ActivatePaintingScreen();
            }
            else
            {
                if (_whiteboard != null)
                {
                    _whiteboard.Visible = false;
                }
            }
        }

        /// <summary>
        /// Sets the board's editing mode from the active panel: ink with the current colour, width
        /// and a rectangular tip for the pen panel, or the mode of the checked erase button. The
        /// pen branch needs a board; its callers only reach it with _whiteboard set.
        /// </summary>
        private void restoreInkMode()
        {
            if (_PenPanelSeleted)
            {
                _whiteboard.mInkPicture.EditingMode = InkOverlayEditingMode.Ink;
                _whiteboard.mInkPicture.DefaultDrawingAttributes.Color = _CurrentColor;
                _whiteboard.mInkPicture.DefaultDrawingAttributes.Width = _CurrentPenWidhtHeight;
                _whiteboard.mInkPicture.DefaultDrawingAttributes.Height = _CurrentPenWidhtHeight;
                _whiteboard.mInkPicture.DefaultDrawingAttributes.PenTip = PenTip.Rectangle;
                _whiteboard.CleanerMode = false;
            }
            else
            {
                if (_whiteboard != null)
                {
                    // Point erase removes ink under a 200-unit eraser, stroke erase removes whole
                    // strokes, and CleanerMode on the board is set only for the stroke-erase
                    // button.
                    if (eraserButton.Checked)
                    {
                        _whiteboard.mInkPicture.EditingMode = InkOverlayEditingMode.Delete;
                        _whiteboard.mInkPicture.EraserMode = InkOverlayEraserMode.PointErase;
                        _whiteboard.mInkPicture.EraserWidth = _LargePenWidth;
                        _whiteboard.CleanerMode = false;
                    }
                    else if (cleanerButton.Checked)
                    {
                        _whiteboard.mInkPicture.EditingMode = InkOverlayEditingMode.Delete;
                        _whiteboard.mInkPicture.EraserMode = InkOverlayEraserMode.StrokeErase;
                        _whiteboard.CleanerMode = true;
                    }
                    else if (deleteButton.Checked)
                    {
                        _whiteboard.mInkPicture.EditingMode = InkOverlayEditingMode.Delete;
                        _whiteboard.CleanerMode = false;
                    }
                    else if (undoButton.Checked)
                    {
                        _whiteboard.mInkPicture.EditingMode = InkOverlayEditingMode.Delete;
                        _whiteboard.CleanerMode = false;
                    }
                }
            }
        }

        /// <summary>
        /// Brings the board back to the top only while it is in use; the board is never shown from
        /// here when the pen is off.
        /// </summary>
        private void ActivatePaintingScreen()
        {
            if (_whiteboard != null)
            {
                if (_IsCustomCursor)
                {
                    _whiteboard.Visible = true;
                    _whiteboard.TopMost = true;
                    _whiteboard.Show();

                }
            }
        }

        /// <summary>
        /// Reactivating the form would cover the board, so it is shown again while in use.
        /// </summary>
        private void ErFenPingRecorder_Activated(object sender, EventArgs e)
        {
            if (_IsCustomCursor)
            {
                if (_whiteboard != null)
                {
                    _whiteboard.Show();
                }
            }
        }

        /// <summary>
        /// Copies the screen rectangle rect, in screen coordinates, from the desktop DC into a new
        /// Bitmap. Returns null, after logging, when the GDI bitmap cannot be created.
        /// </summary>
        public Bitmap CopyBackGroundImage(Rectangle rect)
        {
            Bitmap image = null;
            //创建兼容性的DC  
            IntPtr hScrDc = GetDC(GetDesktopWindow());
            IntPtr hMemDC = CreateCompatibleDC(hScrDc);
            IntPtr hBitmap;

            hBitmap = CreateCompatibleBitmap(hScrDc, rect.Width, rect.Height);

            if (!hBitmap.Equals(IntPtr.Zero))
            {
                //选择新的位图到兼容DC中  
                IntPtr hOldBitmap = SelectObject(hMemDC, hBitmap);
                //把桌面图象COPY到兼容DC中  
                BitBlt(hMemDC, 0, 0, rect.Width, rect.Height, hScrDc, rect.Location.X, rect.Location.Y, (int)CopyPixelOperation.SourceCopy);
                //重新选入老的位图  
                SelectObject(hMemDC, hOldBitmap);

                //清除资源  
                DeleteDC(hMemDC);
                ReleaseDC(GetDesktopWindow(), hScrDc);

                if (mBmpBGImg != null)
                {
                    mBmpBGImg.Dispose();
                }
                // Bitmap.FromHbitmap makes its own copy of the pixels, so the GDI bitmap can be
                // deleted right after.
                image = Bitmap.FromHbitmap(hBitmap);
                DeleteObject(hBitmap);
                GC.Collect();
            }
            else
            {
                DeleteDC(hMemDC);
                ReleaseDC(GetDesktopWindow(), hScrDc);
                this.Log().Error("CopyBackGroundImage 抓取背景图片失败！");
            }
            return image;
        }

        /// <summary>
        /// Makes the clicked size button the only checked one, rebuilds the pen cursor, sets the
        /// stroke width (200, 100 or 50), and reapplies the ink mode on a board that exists.
        /// Choosing a size also switches back to the pen panel.
        /// </summary>
        private void Pen_Select(object sender, EventArgs e)
        {
            if (_whiteboard != null)
            {
                _whiteboard.CleanerMode = false;
            }
            _PenPanelSeleted = true;
            ClearPenSelectStatus();
            (sender as PenSelectButton).Checked = true;
            _CurrentPenImage = GetPenCursorImage();
            BeginDrawPictureBox.Image = _CurrentPenImage;
            if (_IsCustomCursor)
            {
                ChangeMouseToCustomCursor();
            }
            if (pictPenBallL.Checked)
            {
                _CurrentPenWidhtHeight = _LargePenWidth;
                if (_whiteboard != null)
                {
                    _whiteboard.mInkPicture.DefaultDrawingAttributes.Width = _LargePenWidth;
                    _whiteboard.mInkPicture.DefaultDrawingAttributes.Height = _LargePenWidth;
                    _whiteboard.mInkPicture.DefaultDrawingAttributes.PenTip = PenTip.Rectangle;

                    restoreInkMode();
                    ActivatePaintingScreen();
                }
            }
            else if (pictPenBallM.Checked)
            {
                _CurrentPenWidhtHeight = _MediumPenWidth;
                if (_whiteboard != null)
                {
                    _whiteboard.mInkPicture.DefaultDrawingAttributes.Width = _MediumPenWidth;
                    _whiteboard.mInkPicture.DefaultDrawingAttributes.Height = _MediumPenWidth;
                    _whiteboard.mInkPicture.DefaultDrawingAttributes.PenTip = PenTip.Rectangle;

                    restoreInkMode();
                    ActivatePaintingScreen();
                }
            }
            else
            {
                _CurrentPenWidhtHeight = _SmallPenWidth;
                if (_whiteboard != null)
                {
                    _whiteboard.mInkPicture.DefaultDrawingAttributes.Width = _SmallPenWidth;
                    _whiteboard.mInkPicture.DefaultDrawingAttributes.Height = _SmallPenWidth;
                    _whiteboard.mInkPicture.DefaultDrawingAttributes.PenTip = PenTip.Rectangle;

                    restoreInkMode();
                    ActivatePaintingScreen();
                }
            }
        }

        private void ClearPenSelectStatus()
        {
            pictPenBallL.Checked = false;
            pictPenBallM.Checked = false;
            pictPenBallS.Checked = false;
        }

        /// <summary>
        /// Makes the clicked colour the only checked one and the colour of new strokes; on an
        /// existing board the editing mode is set straight to ink.
        /// </summary>
        private void Color_Select(object sender, EventArgs e)
        {
            if (_whiteboard != null)
            {
                _whiteboard.CleanerMode = false;
            }
            _PenPanelSeleted = true;
            ClearColorSelection();
            (sender as ColorSelectButton).Checked = true;
            _CurrentColor = (sender as ColorSelectButton).ColorForSelect;
            _CurrentPenImage = GetPenCursorImage();
            BeginDrawPictureBox.Image = _CurrentPenImage;
            if (_IsCustomCursor)
            {
                ChangeMouseToCustomCursor();
            }
            if (_whiteboard != null)
            {
                _whiteboard.mInkPicture.EditingMode = InkOverlayEditingMode.Ink;
                _whiteboard.mInkPicture.DefaultDrawingAttributes.Color = _CurrentColor;
                _whiteboard.mInkPicture.DefaultDrawingAttributes.Width = _CurrentPenWidhtHeight;
                _whiteboard.mInkPicture.DefaultDrawingAttributes.Height = _CurrentPenWidhtHeight;
                _whiteboard.mInkPicture.DefaultDrawingAttributes.PenTip = PenTip.Rectangle;
            }
            ActivatePaintingScreen();
        }

        private void ClearColorSelection()
        {
            colorSelectButton1.Checked = false;
            colorSelectButton2.Checked = false;
            colorSelectButton3.Checked = false;
            colorSelectButton4.Checked = false;
            colorSelectButton5.Checked = false;
            colorSelectButton6.Checked = false;
        }

        /// <summary>
        /// With the erase panel active, switching to the pen shows the board with the pen cursor.
        /// With the pen panel already active, each click toggles: a first click turns on the tool
        /// cursor and shows the board, the next one restores the previous cursor and hides it.
        /// </summary>
        private void BeginDrawPictureBox_Click_1(object sender, EventArgs e)
        {
            if (!_PenPanelSeleted)
            {
                _CurrentPenImage = GetPenCursorImage();
                BeginDrawPictureBox.Image = _CurrentPenImage;
                ChangeMouseToCustomCursor();
            }
            else
            {
                SwitchMouseCursor();
            }

            Boolean ShowWhiteBoard = !_PenPanelSeleted;
            _PenPanelSeleted = true;
            SwitchWhiteBoard(false, ShowWhiteBoard);
            if (_whiteboard != null)
            {
                _whiteboard.CleanerMode = false;
            }
        }


        /// <summary>
        /// Flips _IsCustomCursor; turning it off restores the cursor saved the first time a tool
        /// cursor was set.
        /// </summary>
        private void SwitchMouseCursor()
        {
            if (_IsCustomCursor)
            {
                _IsCustomCursor = false;
                this.Cursor = _PreviousCursor;
            }
            else
            {
                ChangeMouseToCustomCursor();
                _IsCustomCursor = true;
            }
        }

        /// <summary>
        /// Does nothing without a tool image. The new cursor is made from the image's icon handle;
        /// the board gets the same image only while it is in use.
        /// </summary>
        private void ChangeMouseToCustomCursor()
        {
            if (_CurrentPenImage != null)
            {
                if (null == _PreviousCursor)
                {
                    _PreviousCursor = this.Cursor;
                }
                this.Cursor = new Cursor(_CurrentPenImage.GetHicon());
                if (_IsCustomCursor)
                {
                    if (_whiteboard != null)
                    {
                        _whiteboard.SetCurrentCursorImage(_CurrentPenImage);
                    }
                }
            }
        }

        /// <summary>
        /// Picks the cursor picture for the checked size, large, medium or otherwise small, and
        /// draws a dot of the current colour on it with diameter 11, 10 or 8.
        /// </summary>
        private Bitmap GetPenCursorImage()
        {
            Bitmap tempImg;
            if (pictPenBallL.Checked)
            {
                tempImg = Resources.阳光录课宝_三分屏_18;
                DrawCircle(tempImg, _CurrentColor, 11);
            }
            else if (pictPenBallM.Checked)
            {
                tempImg = Resources.阳光录课宝_三分屏_16;
                DrawCircle(tempImg, _CurrentColor, 10);
            }
            else
            {
                tempImg = Resources.阳光录课宝_三分屏_14;
                DrawCircle(tempImg, _CurrentColor, 8);
            }
            return tempImg;
        }

        /// <summary>
        /// Centres the dot: for a 32×32 image and radius 8, x = y = (32-8)/2 = 12, with a 9-pixel
        /// outline circle drawn in translucent blue-grey (alpha 0x63) and an 8-pixel filled circle
        /// in the colour.
        /// </summary>
        private void DrawCircle(Bitmap img, Color color, Int32 radius)
        {
            Int32 x = (img.Width - radius) / 2;
            Int32 y = (img.Height - radius) / 2;
            using (var g = Graphics.FromImage(img))
            using (var p = new Pen(Color.FromArgb(0x63, 0x63, 0x63, 0xFF), 2f))
            using (var b = new SolidBrush(color))
            {
                g.DrawEllipse(p, x, y, radius + 1, radius + 1);
                g.FillEllipse(b, x, y, radius, radius);
            }
        }

        /// <summary>
        /// Mirror of BeginDrawPictureBox_Click_1 for the erase panel: coming from the pen panel it
        /// switches to the erase cursor and shows the board, otherwise each click toggles the
        /// board. The erase mode set here is applied again by SwitchWhiteBoard's own restoreInkMode
        /// call, made after _PenPanelSeleted is cleared, when the board is shown.
        /// </summary>
        private void BeginRevertPictureBox_Click(object sender, EventArgs e)
        {
            if (_PenPanelSeleted)
            {
                GetRevertCursorImage();
                _PenPanelSeleted = true;
                ChangeMouseToCustomCursor();
            }
            else
            {
                SwitchMouseCursor();
            }
            if (eraserButton.Checked)
            {
                if (_whiteboard != null)
                {
                    _whiteboard.mInkPicture.EditingMode = InkOverlayEditingMode.Delete;
                    _whiteboard.mInkPicture.EraserMode = InkOverlayEraserMode.PointErase;
                    _whiteboard.mInkPicture.EraserWidth = _LargePenWidth;
                }
            }
            else if (cleanerButton.Checked)
            {
                if (_whiteboard != null)
                {
                    _whiteboard.mInkPicture.EditingMode = InkOverlayEditingMode.Delete;
                    _whiteboard.mInkPicture.EraserMode = InkOverlayEraserMode.StrokeErase;
                }
            }
            else if (deleteButton.Checked)
            {
                if (_whiteboard != null)
                {
                    restoreInkMode();
                }
            }
            else if (undoButton.Checked)
            {
                if (_whiteboard != null)
                {
                    restoreInkMode();
                }
            }

            Boolean ShowWhiteBoard = _PenPanelSeleted;
            _PenPanelSeleted = false;
            SwitchWhiteBoard(false, ShowWhiteBoard);
        }

        /// <summary>
        /// Handles the eraser and cleaner buttons: makes the clicked one the only checked erase
        /// tool, switches to the erase panel, updates the cursor and reapplies the ink mode.
        /// </summary>
        private void RevertButton_Select(object sender, EventArgs e)
        {
            _PenPanelSeleted = false;
            ClearRevertButtonSelection();
            (sender as CheckButton).Checked = true;
            GetRevertCursorImage();
            if (_IsCustomCursor)
            {
                ChangeMouseToCustomCursor();
            }
            restoreInkMode();
            ActivatePaintingScreen();
        }


        /// <summary>
        /// Acts at once instead of selecting a tool, and only while the board is in use.
        /// </summary>
        private void undoButton_Click(object sender, EventArgs e)
        {
            if (_whiteboard != null && _IsCustomCursor)
            {
                _whiteboard.Undo();
                ActivatePaintingScreen();
            }
        }

        private void deleteButton_Click(object sender, EventArgs e)
        {
            if (_whiteboard != null && _IsCustomCursor)
            {
                _whiteboard.Clear(true, false);
                ActivatePaintingScreen();
            }
        }

        /// <summary>
        /// Sets the erase panel's picture for the checked tool and copies it as the current cursor
        /// image; with no erase button checked, the picture is left as it is.
        /// </summary>
        private void GetRevertCursorImage()
        {
            if (eraserButton.Checked)
            {
                BeginRevertPictureBox.Image = Resources.阳光录课宝_三分屏_22;
            }
            else if (cleanerButton.Checked)
            {
                BeginRevertPictureBox.Image = Resources.阳光录课宝_三分屏_24;
            }
            else if (deleteButton.Checked)
            {
                BeginRevertPictureBox.Image = Resources.阳光录课宝_三分屏_20;
            }
            else if (undoButton.Checked)
            {
                BeginRevertPictureBox.Image = Resources.阳光录课宝_三分屏_20;
            }
            _CurrentPenImage = new Bitmap(BeginRevertPictureBox.Image);
        }

        private void ClearRevertButtonSelection()
        {
            eraserButton.Checked = false;
            cleanerButton.Checked = false;
            deleteButton.Checked = false;
            undoButton.Checked = false;
        }

        /// <summary>
        /// Handles WM_SYSCOMMAND (0x0112) by changing each listed command to zero before the
        /// default handling, which is not a system command, so moving, minimizing and maximizing
        /// from the caption or system menu and the other listed commands do nothing. Both 0xF010
        /// and 0xF012 are listed because the system uses the low four bits of the command.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == 0x0112)
            {
                switch (m.WParam.ToInt32())
                {
                    case 0xF063:
                    case 0xF093:
                        m.WParam = IntPtr.Zero;
                        break;

                    case 0xF010:
                    case 0xF012:
                        m.WParam = IntPtr.Zero;
                        break;

                    case 0xF122:
                        m.WParam = IntPtr.Zero;
                        break;

                    case 0xF020:
                        m.WParam = IntPtr.Zero;
                        break;
                    case 0xF030:
                        m.WParam = IntPtr.Zero;
                        break;
                }
            }
            base.WndProc(ref m);
        }

        #region 计时器

        private void PauseTimer()
        {
            this.RecordTimer.Enabled = false;
        }

        private void ResumeTimer()
        {
            this.RecordTimer.Enabled = true;
        }

        /// <summary>
        /// A new recording starts counting from zero and makes the timer label and icon visible.
        /// </summary>
        private void StartTimer()
        {
            this._RecordTime = new TimeSpan(0);
            this.RecordTimer.Enabled = true;
            TimerLabel.Visible = true;
            TimerIcon.Visible = true;
            TimerLabel.Text = "00:00:00";
        }
        private void StopTimer()
        {
            this.RecordTimer.Enabled = false;
            TimerLabel.Visible = false;
            TimerIcon.Visible = false;
            TimerLabel.Text = "00:00:00";
        }
        /// <summary>
        /// Runs once per second while enabled and adds a fixed second; hh is the hours part of the
        /// TimeSpan, so 3725 ticks show 01:02:05.
        /// </summary>
        private void RecordTimer_Tick(object sender, EventArgs e)
        {
            this._RecordTime = this._RecordTime.Add(this._OneSecond);
            TimerLabel.Text = _RecordTime.ToString(@"hh\:mm\:ss");
        }
        #endregion

        private void CloseButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void CloseButton_MouseEnter(object sender, EventArgs e)
        {
            CloseButton.Image = Resources.阳光录课宝_首页_04_hover;
        }

        private void CloseButton_MouseLeave(object sender, EventArgs e)
        {
            CloseButton.Image = Resources.阳光录课宝_首页_04;
        }


        /// <summary>
        /// While a wait image is set, every mouse move over the form draws it directly on the
        /// screen at its centre: a 200×100 image on 1920×1080 is drawn at (860, 490).
        /// </summary>
        private void ErFenPingRecorder_MouseMove(object sender, MouseEventArgs e)
        {
            if (_WaitImage != null)
            {
                int x = Screen.PrimaryScreen.Bounds.Width / 2 - _WaitImage.Width / 2;
                int y = Screen.PrimaryScreen.Bounds.Height / 2 - _WaitImage.Height / 2;
                using (Graphics gs = Graphics.FromHwnd(IntPtr.Zero))
                {
                    gs.DrawImage(_WaitImage, x, y);
                }
            }
        }

        /// <summary>
        /// Blocks until the wait form closes; it gets this form's handle and stays on top.
        /// </summary>
        private void ShowWaitForm()
        {
            WaitForm waitForm = new WaitForm();
            waitForm.parentHandle = this.Handle;
            waitForm.TopMost = true;
            waitForm.ShowDialog();
            waitForm.Dispose();
        }

        /// <summary>
        /// Remembers whether the board was in use, hides it and turns the pen off, pauses a running
        /// recording, and turns the keyboard filter off while minimized. SizeChanged undoes each of
        /// these when the form is maximized again.
        /// </summary>
        private void MinimizeButton_Click(object sender, EventArgs e)
        {
            _IsMinimizeStatus = true;
            if (_IsCustomCursor)
            {
                _IsMinimizeWhiteBoardStatus = true;
            }
            else
            {
                _IsMinimizeWhiteBoardStatus = false;
            }
            if (_whiteboard != null)
            {
                _whiteboard.Hide();
                _IsCustomCursor = false;
            }
            if (_mIsRecording)
            {
                PauseSub();
            }
            WindowState = FormWindowState.Minimized;
            Program.SetKeybordFilt(false);
        }

        private void MinimizeButton_MouseEnter(object sender, EventArgs e)
        {
            MinimizeButton.Image = Resources.阳光录课宝_首页_02_hover;
        }

        private void MinimizeButton_MouseLeave(object sender, EventArgs e)
        {
            MinimizeButton.Image = Resources.阳光录课宝_首页_02;
        }

        /// <summary>
        /// Runs on every size change but only acts when the window comes back maximized. Any pause,
        /// including one made with the pause button before minimizing, is resumed here.
        /// </summary>
        private void ErFenPingRecorder_SizeChanged(object sender, EventArgs e)
        {
            if (this.WindowState == FormWindowState.Maximized)
            {
                Program.SetKeybordFilt(true);

                _IsMinimizeStatus = false;
                if (_whiteboard != null && _IsMinimizeWhiteBoardStatus)
                {
                    _whiteboard.Show();
                    _IsCustomCursor = true;
                }
                if (_mIsPausing)
                    ResumeSub();
            }
        }
        /// <summary>
        /// 检测加密狗是否有权限
        /// </summary>
        /// <returns></returns>
        private Boolean CheckDog()
        {
            if (CopyVideo.Common.LockDog.CheckLockDog() != 0)
            {
                _hasDog = false;
                PauseWhiteBoard(false);
                MessageForm.Show("您没获取到授权！");
                System.Threading.Thread.Sleep(500);
                ResumeWhiteBoard();
                return false;
            }
            else
            {
                _hasDog = true;
                return true;
            }
        }

        /// <summary>
        /// RealsePPT first clears any PowerPoint left from before; the layout is fitted before the
        /// deck opens. The defaults set here, small pen, first colour and eraser, match what the
        /// cursor image is built from.
        /// </summary>
        private void ErFenPingRecorder_Load(object sender, EventArgs e)
        {
            RealsePPT();
            ErFenPingRecorder_Resize(null, null);
            ShowDoc();
            outLineListView.ItemSelected += outLineListView_ItemSelected;
            UpdateButtonStatus(RecordingStatus.Stoped);
            pictPenBallS.Checked = true;
            colorSelectButton1.Checked = true;
            _CurrentColor = colorSelectButton1.ColorForSelect;
            eraserButton.Checked = true;
            _CurrentPenImage = GetPenCursorImage();
            BeginDrawPictureBox.Image = _CurrentPenImage;
            Program.SetKeybordFilt(true);
            InitialToolTips();
        }

        /// <summary>
        /// One tooltip object serves every tool button, with a 500 ms delay before showing and 5 s
        /// before hiding.
        /// </summary>
        private void InitialToolTips()
        {
            ToolTip t = new ToolTip();
            t.AutoPopDelay = 5000;
            t.InitialDelay = 500;
            t.ReshowDelay = 500;
            t.ShowAlways = true;
            t.SetToolTip(this.BeginDrawPictureBox, "打开/关闭画板");
            t.SetToolTip(this.pictPenBallS, "画笔粗细");
            t.SetToolTip(this.pictPenBallM, "画笔粗细");
            t.SetToolTip(this.pictPenBallL, "画笔粗细");
            t.SetToolTip(this.colorSelectButton1, "画笔颜色");
            t.SetToolTip(this.colorSelectButton2, "画笔颜色");
            t.SetToolTip(this.colorSelectButton3, "画笔颜色");
            t.SetToolTip(this.colorSelectButton4, "画笔颜色");
            t.SetToolTip(this.colorSelectButton5, "画笔颜色");
            t.SetToolTip(this.colorSelectButton6, "画笔颜色");
            t.SetToolTip(this.BeginRevertPictureBox, "开始擦除");
            t.SetToolTip(this.eraserButton, "黑板擦");
            t.SetToolTip(this.cleanerButton, "清除一个图形");
            t.SetToolTip(this.deleteButton, "全部清除");
            t.SetToolTip(undoButton, "撤销");
        }
    }
}
