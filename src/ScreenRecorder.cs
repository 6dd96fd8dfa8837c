/*
 * Runs a small recorder window that starts, pauses, resumes and stops screen recording by driving
 * an FFMpeg encoder over the region of a separate CaptureWindow, with settings read from an XML
 * file beside the executable. StartSub reads the output path and watermark settings, shows a modal
 * wait screen over a desktop snapshot, then starts the encoder and hides the window in the tray. A
 * pause ends the encoder and renames the finished segment to a GUID name kept in _idList, and
 * StopSub later joins those segments into the final file through an FFMpeg concat list. The two
 * flags _mIsRecording and _mIsPausing carry the state that the button and hotkey handlers check,
 * and encoder messages come back to the UI thread, where they end the recording as a failure.
 */
namespace CopyVideo
{
    using AMS.Profile;
    using CopyVideo.Common;
    using CopyVideo.Properties;
    using CustomUILib;
    using DirectX.Capture;
    using FFMpegSharp;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Configuration;
    using System.Drawing;
    using System.IO;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Threading;
    using System.Windows.Forms;

    public class ScreenRecorder : SkinMain
    {
        private FFMpeg _mEncoder;
        private const string DefaultSection = "RecordSettings";
        private bool _RecordFailed;
        /// <summary>
        /// Region window whose rectangle is read when a recording starts; FormClosed closes it and
        /// sets it to null, and ScreenRecorder_Shown creates a new one when it finds null.
        /// </summary>
        private CaptureWindow _mCaptureWindow = new CaptureWindow();
        /// <summary>
        /// Together with _mIsPausing this gives three states: recording (this true), paused
        /// (_mIsPausing true) and stopped (both false); the methods here leave at most one of the
        /// two set when they return.
        /// </summary>
        private bool _mIsRecording;
        private bool _mIsPausing;
        /// <summary>
        /// Settings store in the executable's folder; every GetValue call passes a default, which
        /// is used when a key is absent.
        /// </summary>
        private Xml _RecordSettings = new Xml(Path.GetDirectoryName(Application.ExecutablePath) + @"\RecordSettings");
        private string _FileName;
        private string _FilePath;
        private string _FileExt;
        private string _FullFilePath;
        /// <summary>
        /// Re-entry guard shared by the four hotkey methods: while one of them runs, any other
        /// hotkey call returns at once without acting.
        /// </summary>
        private bool _SortCutLock;
        private bool _IsFullScreen = true;
        private int _RegionWidth = 1024;
        private int _RegionHeight = 768;
        private Bitmap mBmpBGImg;
        private IContainer components;
        private NotifyIcon notifyIcon1;
        private Panel TopPanel;
        private Panel Opertionpanel;
        private NoCuesButton StartButton;
        private NoCuesButton StopButton;
        private NoCuesButton MinimizeButton;
        private NoCuesButton CloseButton;
        private int _X;
        private int _Y;
        private bool _IsMove;
        private ToolTip _toolTip;
        /// <summary>
        /// Result of the last lock check; it decides in StartSub whether the watermark settings are
        /// honoured or a forced watermark is used.
        /// </summary>
        private bool _hasDog;
        /// <summary>
        /// Watermark file for the current segment; empty means none or a failed copy, and it is
        /// deleted and reset on pause and stop.
        /// </summary>
        private string _tempWaterMarkPath = string.Empty;
        private Filters _mFilters = new Filters();
        /// <summary>
        /// GUID file names, inside _FilePath, of the segments closed by each pause, in recording
        /// order; StopSub concatenates them.
        /// </summary>
        private List<string> _idList = new List<string>();
        /// <summary>
        /// GDI and user32 imports used only by CopyDesktopImage to copy the screen into a bitmap.
        /// </summary>
        [DllImport("gdi32.dll")]
        public static extern bool BitBlt(IntPtr hdcDest, int nXDest, int nYDest, int nWidth, int nHeight, IntPtr hdcSrc, int nXSrc, int nYSrc, int dwRop);
        [DllImport("gdi32.dll")]
        public static extern IntPtr CreateCompatibleBitmap(IntPtr hdc, int nWidth, int nHeight);
        [DllImport("gdi32.dll")]
        public static extern IntPtr CreateCompatibleDC(IntPtr hdc);
        [DllImport("gdi32.dll")]
        public static extern IntPtr DeleteDC(IntPtr hdc);
        [DllImport("gdi32.dll")]
        public static extern IntPtr DeleteObject(IntPtr hObject);
        [DllImport("user32.dll")]
        public static extern IntPtr GetDC(IntPtr hWnd);
        [DllImport("user32.dll")]
        public static extern IntPtr GetDesktopWindow();
        [DllImport("user32.dll")]
        public static extern int GetSystemMetrics(int nIndex);
        [DllImport("gdi32.dll")]
        public static extern IntPtr SelectObject(IntPtr hdc, IntPtr hgdiobjBmp);
        [DllImport("user32.dll")]
        public static extern IntPtr ReleaseDC(IntPtr hWnd, IntPtr hDC);
        public ScreenRecorder()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Builds the encoder arguments from the settings; rect is the capture window rectangle,
        /// but it is replaced by the full primary screen when the capture window reports full
        /// screen mode.
        /// </summary>
        private FFMpegArg GetFFMpegArg(string fullFilePath, Rectangle rect)
        {
            FFMpegArg arg = new FFMpegArg
            {
                OutputFilePath = fullFilePath,
                OutPutVideoFormat = this._RecordSettings.GetValue(DefaultSection, "VideoFormat", "MP4")
            };
            string recordAudio = this._RecordSettings.GetValue(DefaultSection, "RecordAudio", "TRUE");
            // The comparison is exact, so only the upper-case string "TRUE" turns audio on; "true"
            // or any other value leaves it off.
            arg.RecordAudio = "TRUE" == recordAudio;
            string audioDevice = this._RecordSettings.GetValue(DefaultSection, "AudioDevice", string.Empty);
            // The system-sound choice is stored as a marker value and is replaced here by the
            // virtual device name handed to the encoder; any other value is passed on unchanged.
            if (ConstValue.ConstRecordSystemSound == audioDevice)
            {
                arg.AudioDevice = ConstValue.VirtulAudioDeviceName;
            }
            else
            {
                arg.AudioDevice = audioDevice;
            }
            arg.RecordRect = new RecordRectangle(rect.X, rect.Y, rect.Width, rect.Height);
            arg.ScreenWidth = Screen.PrimaryScreen.Bounds.Width;
            arg.ScreenHeight = Screen.PrimaryScreen.Bounds.Height;
            arg.VideoQuality = this._RecordSettings.GetValue(DefaultSection, "VideoQuality", "超清");
            if (this._mCaptureWindow.IsFullScreen())
            {
                // For a 1920x1080 primary screen the rectangle becomes (0, 0, 1920, 1080),
                // whatever the capture window returned.
                arg.RecordRect = new RecordRectangle(0, 0, Screen.PrimaryScreen.Bounds.Width, Screen.PrimaryScreen.Bounds.Height);
                arg.IsFullScreen = true;
            }
            return arg;
        }

        /// <summary>
        /// Pauses only when actually recording and not already paused; the lock is released
        /// afterwards so the next hotkey can act.
        /// </summary>
        public void HotKeyPause()
        {
            if (!this._SortCutLock)
            {
                this._SortCutLock = true;
            }
            else
            {
                return;
            }
            if (!this._mIsPausing && this._mIsRecording)
            {
                this.PauseSub();
            }
            this._SortCutLock = false;
        }

        /// <summary>
        /// Resumes only from the paused state; a resume while recording or stopped does nothing.
        /// </summary>
        public void HotKeyResume()
        {
            if (!this._SortCutLock)
            {
                this._SortCutLock = true;
            }
            else
            {
                return;
            }
            if (this._mIsPausing)
            {
                this.ResumeSub();
            }
            this._SortCutLock = false;
        }

        public void HotKeyStart()
        {
            if (!this._SortCutLock)
            {
                this._SortCutLock = true;
            }
            else
            {
                return;
            }
            if (!this._mIsRecording)
            {
                // ResumeSub also clears the paused flag, so a start while paused resumes.
                this.ResumeSub();
            }
            this._SortCutLock = false;
        }

        /// <summary>
        /// Stops from either the recording or the paused state, so paused segments are still joined
        /// into the final file.
        /// </summary>
        public void HotKeyStop()
        {
            if (!this._SortCutLock)
            {
                this._SortCutLock = true;
            }
            else
            {
                return;
            }
            if (this._mIsRecording || this._mIsPausing)
            {
                this.StopSub(true);
            }
            this._SortCutLock = false;
        }

        private void InitialToolTips()
        {
            this._toolTip = new ToolTip();
            this._toolTip.AutoPopDelay = 5000;
            this._toolTip.InitialDelay = 500;
            this._toolTip.ReshowDelay = 500;
            this._toolTip.ShowAlways = true;
            this._toolTip.SetToolTip(this.StartButton, "开始录制");
            this._toolTip.SetToolTip(this.StopButton, "停止录制");
        }

        /// <summary>
        /// Takes a desktop snapshot first so the full-screen wait form can show it as its
        /// background; ShowDialog blocks, so StartSub only starts the encoder once this form has
        /// closed.
        /// </summary>
        private void ShowWaitForm()
        {
            this.CopyDesktopImage();
            WaitForm waitForm = new WaitForm(0, 0, Screen.PrimaryScreen.Bounds.Width, Screen.PrimaryScreen.Bounds.Height) { 
                TopMost = true,
                BackgroundImage = this.mBmpBGImg
            };
            waitForm.ShowDialog();
            waitForm.Dispose();
        }

        private void CloseButton_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        private void MinimizeButton_Click(object sender, EventArgs e)
        {
            base.WindowState = FormWindowState.Minimized;
        }

        /// <summary>
        /// Returns true only when CheckLockDog returns 0, records the result in _hasDog, and shows
        /// a message when it fails.
        /// </summary>
        private bool CheckDog()
        {
            if (LockDog.CheckLockDog() != 0)
            {
                this._hasDog = false;
                MessageForm.Show("您没获取到授权！");
                return false;
            }
            else
            {
                this._hasDog = true;
                return true;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Encoder callback; BeginInvoke queues ThreadCloseFuntion on the form's thread, so every
        /// message that arrives here is handled as a recording failure there.
        /// </summary>
        public void encoder_OnProgress(string message)
        {
            CloseWindow method = new CloseWindow(this.ThreadCloseFuntion);
            base.BeginInvoke(method, new object[] { message });
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ScreenRecorder));
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.Opertionpanel = new System.Windows.Forms.Panel();
            this.StartButton = new CustomUILib.NoCuesButton();
            this.StopButton = new CustomUILib.NoCuesButton();
            this.TopPanel = new System.Windows.Forms.Panel();
            this.CloseButton = new CustomUILib.NoCuesButton();
            this.MinimizeButton = new CustomUILib.NoCuesButton();
            this.Opertionpanel.SuspendLayout();
            this.TopPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon1.Icon")));
            this.notifyIcon1.Text = "阳光录课宝";
            this.notifyIcon1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.notifyIcon1_MouseDoubleClick);
            // 
            // Opertionpanel
            // 
            this.Opertionpanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.Opertionpanel.CausesValidation = false;
            this.Opertionpanel.Controls.Add(this.StartButton);
            this.Opertionpanel.Controls.Add(this.StopButton);
            this.Opertionpanel.Location = new System.Drawing.Point(0, 59);
            this.Opertionpanel.Name = "Opertionpanel";
            this.Opertionpanel.Size = new System.Drawing.Size(332, 185);
            this.Opertionpanel.TabIndex = 1;
            // 
            // StartButton
            // 
            this.StartButton.BackColor = System.Drawing.Color.Transparent;
            this.StartButton.FlatAppearance.BorderSize = 0;
            this.StartButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.StartButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.StartButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.StartButton.ForeColor = System.Drawing.Color.Transparent;
            this.StartButton.Image = global::CopyVideo.Properties.Resources.阳光录课宝_开始;
            this.StartButton.Location = new System.Drawing.Point(12, 17);
            this.StartButton.Name = "StartButton";
            this.StartButton.Size = new System.Drawing.Size(142, 142);
            this.StartButton.TabIndex = 1;
            this.StartButton.TabStop = false;
            this.StartButton.UseVisualStyleBackColor = false;
            this.StartButton.Click += new System.EventHandler(this.StartButton_Click);
            this.StartButton.MouseEnter += new System.EventHandler(this.StartButton_MouseEnter);
            this.StartButton.MouseLeave += new System.EventHandler(this.StartButton_MouseLeave);
            // 
            // StopButton
            // 
            this.StopButton.BackColor = System.Drawing.Color.Transparent;
            this.StopButton.FlatAppearance.BorderSize = 0;
            this.StopButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.StopButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.StopButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.StopButton.Image = global::CopyVideo.Properties.Resources.阳光录课宝_停止;
            this.StopButton.Location = new System.Drawing.Point(178, 17);
            this.StopButton.Name = "StopButton";
            this.StopButton.Size = new System.Drawing.Size(142, 142);
            this.StopButton.TabIndex = 3;
            this.StopButton.TabStop = false;
            this.StopButton.UseVisualStyleBackColor = false;
            this.StopButton.Click += new System.EventHandler(this.StopButton_Click);
            this.StopButton.MouseEnter += new System.EventHandler(this.StopButton_MouseEnter);
            this.StopButton.MouseLeave += new System.EventHandler(this.StopButton_MouseLeave);
            // 
            // TopPanel
            // 
            this.TopPanel.BackColor = System.Drawing.Color.Transparent;
            this.TopPanel.BackgroundImage = global::CopyVideo.Properties.Resources.阳光录课宝_开始_停止_暂停_01;
            this.TopPanel.Controls.Add(this.CloseButton);
            this.TopPanel.Controls.Add(this.MinimizeButton);
            this.TopPanel.Location = new System.Drawing.Point(0, 0);
            this.TopPanel.Name = "TopPanel";
            this.TopPanel.Size = new System.Drawing.Size(332, 59);
            this.TopPanel.TabIndex = 3;
            this.TopPanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TopPanel_MouseDown);
            this.TopPanel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.TopPanel_MouseMove);
            this.TopPanel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.TopPanel_MouseUp);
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
            this.CloseButton.Location = new System.Drawing.Point(280, 0);
            this.CloseButton.Name = "CloseButton";
            this.CloseButton.Size = new System.Drawing.Size(42, 50);
            this.CloseButton.TabIndex = 3;
            this.CloseButton.TabStop = false;
            this.CloseButton.UseVisualStyleBackColor = false;
            this.CloseButton.Click += new System.EventHandler(this.CloseButton_Click);
            this.CloseButton.MouseEnter += new System.EventHandler(this.CloseButton_MouseEnter);
            this.CloseButton.MouseLeave += new System.EventHandler(this.CloseButton_MouseLeave);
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
            this.MinimizeButton.Location = new System.Drawing.Point(232, 0);
            this.MinimizeButton.Name = "MinimizeButton";
            this.MinimizeButton.Size = new System.Drawing.Size(42, 50);
            this.MinimizeButton.TabIndex = 2;
            this.MinimizeButton.TabStop = false;
            this.MinimizeButton.UseVisualStyleBackColor = false;
            this.MinimizeButton.Click += new System.EventHandler(this.MinimizeButton_Click);
            this.MinimizeButton.MouseEnter += new System.EventHandler(this.MinimizeButton_MouseEnter);
            this.MinimizeButton.MouseLeave += new System.EventHandler(this.MinimizeButton_MouseLeave);
            // 
            // ScreenRecorder
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CausesValidation = false;
            this.ClientSize = new System.Drawing.Size(332, 242);
            this.ControlBox = false;
            this.Controls.Add(this.Opertionpanel);
            this.Controls.Add(this.TopPanel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "ScreenRecorder";
            this.Text = "阳光录课宝";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ScreenRecorder_FormClosed);
            this.Load += new System.EventHandler(this.ScreenRecorder_Load);
            this.Shown += new System.EventHandler(this.ScreenRecorder_Shown);
            this.Opertionpanel.ResumeLayout(false);
            this.TopPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private void MinimizeButton_MouseEnter(object sender, EventArgs e)
        {
            this.MinimizeButton.Image = Resources.阳光录课宝_首页_02_hover;
        }

        private void MinimizeButton_MouseLeave(object sender, EventArgs e)
        {
            this.MinimizeButton.Image = Resources.阳光录课宝_首页_02;
        }

        /// <summary>
        /// One button does three jobs: resume when paused, pause when recording, start when
        /// stopped.
        /// </summary>
        private void StartButton_Click(object sender, EventArgs e)
        {
            if (this._mIsPausing)
            {
                this.ResumeSub();
            }
            else if (this._mIsRecording)
            {
                this.PauseSub();
            }
            else
            {
                this.StartSub();
            }
        }

        /// <summary>
        /// Ends the session; when segments exist it first calls PauseSub to close the running one,
        /// so the concat list covers every segment, for example A and B after one pause.
        /// </summary>
        public void StopSub(bool showMessage = true)
        {
            // With no earlier pause the list is empty and the single recording stays at
            // _FullFilePath; only the encoder end below applies.
            if (this._idList.Count > 0)
            {
                this.PauseSub();
                string listFileName = Guid.NewGuid().ToString();
                // The list file gets a GUID name in the output folder and is deleted once the
                // concat has run.
                StreamWriter writer = System.IO.File.CreateText(this._FilePath + listFileName);
                foreach (string id in this._idList)
                {
                    // Each line has the FFMpeg concat form file '...', with backslashes doubled,
                    // so C:\Videos\ becomes C:\\Videos\\ before the segment name.
                    writer.WriteLine("file '" + this._FilePath.Replace(@"\", @"\\") + id + "'");
                }
                writer.Close();
                this._mEncoder.RunProcessWait(this._mEncoder.GetConCatConmand(this._FilePath + listFileName, this._FilePath + this._FileName + "." + this._FileExt));
                // The segment files are deleted only after the RunProcessWait call returns.
                foreach (string id in this._idList)
                {
                    System.IO.File.Delete(this._FilePath + id);
                }
                this._idList.Clear();
                System.IO.File.Delete(this._FilePath + listFileName);
                this.Log<ScreenRecorder>().Info("dlete file :{0}", this._FilePath + listFileName);
            }
            // After the segment branch above PauseSub has already cleared _mIsRecording, so this
            // block only runs for a recording that was never paused.
            if (this._mIsRecording)
            {
                this._mEncoder.EndProcess();
                if (this._mCaptureWindow != null)
                {
                    this._mCaptureWindow.StopCapture();
                }
            }
            // The success message is tied to the state before the flags are cleared below; a stop
            // while already stopped shows nothing.
            if ((this._mIsRecording || this._mIsPausing) && showMessage)
            {
                MessageForm.Show("视频文件保存成功！");
            }
            this._mIsRecording = false;
            this._mIsPausing = false;
            if (this._tempWaterMarkPath != string.Empty)
            {
                System.IO.File.Delete(this._tempWaterMarkPath);
                this._tempWaterMarkPath = string.Empty;
            }
            this.UpdateButtonStatus(RecordingStatus.Stoped);
            this.notifyIcon1.Visible = false;
            base.WindowState = FormWindowState.Normal;
            // The window is restored and kept on top, undoing the minimize done by StartSub.
            base.TopMost = true;
        }

        private void StopButton_Click(object sender, EventArgs e)
        {
            this.StopSub(true);
        }

        private void PauseButton_Click(object sender, EventArgs e)
        {
            if (this._mIsPausing)
            {
                this.ResumeSub();
            }
            else
            {
                this.PauseSub();
            }
        }

        private void CloseButton_MouseEnter(object sender, EventArgs e)
        {
            this.CloseButton.Image = Resources.阳光录课宝_首页_04_hover;
        }

        private void CloseButton_MouseLeave(object sender, EventArgs e)
        {
            this.CloseButton.Image = Resources.阳光录课宝_首页_04;
        }

        /// <summary>
        /// Brings the minimized recorder back from the tray and hides the tray icon again.
        /// </summary>
        private void notifyIcon1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            base.TopMost = true;
            base.Visible = true;
            base.Show();
            base.WindowState = FormWindowState.Normal;
            this.notifyIcon1.Visible = false;
        }

        /// <summary>
        /// Sets the paused flag even when nothing is recording; the encoder, capture and file work
        /// below only happen for a running recording.
        /// </summary>
        public void PauseSub()
        {
            this._mIsPausing = true;
            if (this._mIsRecording)
            {
                this._mEncoder.EndProcess();
                this._mIsRecording = false;
                if (this._mCaptureWindow != null)
                {
                    this._mCaptureWindow.StopCapture();
                }
                this.UpdateButtonStatus(RecordingStatus.Pausing);
                this.notifyIcon1.Visible = false;
                base.TopMost = true;
                base.WindowState = FormWindowState.Normal;
                Guid segmentId = Guid.NewGuid();
                // Moves the finished segment away from _FullFilePath, so the next StartSub finds
                // no existing file there and does not ask to overwrite.
                System.IO.File.Move(this._FullFilePath, this._FilePath + segmentId.ToString());
                this._idList.Add(segmentId.ToString());
                if (this._tempWaterMarkPath != string.Empty)
                {
                    System.IO.File.Delete(this._tempWaterMarkPath);
                    this._tempWaterMarkPath = string.Empty;
                }
            }
        }

        /// <summary>
        /// Clears the pause flag before StartSub, which sets _mIsRecording when the encoder has
        /// started.
        /// </summary>
        public void ResumeSub()
        {
            this._mIsPausing = false;
            this.StartSub();
        }

        /// <summary>
        /// The hover image follows the state: the pause image while recording, the start image when
        /// paused or stopped.
        /// </summary>
        private void StartButton_MouseEnter(object sender, EventArgs e)
        {
            if (this._mIsRecording)
            {
                this.StartButton.Image = Resources.阳光录课宝_暂停_hover;
            }
            else
            {
                this.StartButton.Image = Resources.阳光录课宝_开始_hover;
            }
        }

        private void StartButton_MouseLeave(object sender, EventArgs e)
        {
            if (this._mIsRecording)
            {
                this.StartButton.Image = Resources.阳光录课宝_暂停;
            }
            else
            {
                this.StartButton.Image = Resources.阳光录课宝_开始;
            }
        }

        private void StopButton_MouseEnter(object sender, EventArgs e)
        {
            this.StopButton.Image = Resources.阳光录课宝_停止hover;
        }

        private void StopButton_MouseLeave(object sender, EventArgs e)
        {
            this.StopButton.Image = Resources.阳光录课宝_停止;
        }

        /// <summary>
        /// Runs on the UI thread. _RecordFailed lets only the first message stop the session,
        /// without the success message, show the error and close the form; later messages are only
        /// logged.
        /// </summary>
        private void ThreadCloseFuntion(string message)
        {
            this.Log<ScreenRecorder>().Error("录制失败： " + message);
            if (this._RecordFailed)
            {
                return;
            }
            this._RecordFailed = true;
            this.StopSub(false);
            MessageForm.Show("录制失败,请检查摄像头和麦克风设备是否正常。");
            // Closing raises FormClosed, whose StopSub call then finds both flags cleared and
            // shows nothing.
            base.Close();
        }

        /// <summary>
        /// e.X and e.Y are relative to TopPanel; they are stored as the grab point for the drag
        /// below.
        /// </summary>
        private void TopPanel_MouseDown(object sender, MouseEventArgs e)
        {
            this._IsMove = true;
            this._X = e.X;
            this._Y = e.Y;
        }

        /// <summary>
        /// The form moves by the pointer's distance from the grab point: pressed at (100, 20) and
        /// moved to (110, 25), it shifts 10 right and 5 down, which puts the grab point back under
        /// the pointer.
        /// </summary>
        private void TopPanel_MouseMove(object sender, MouseEventArgs e)
        {
            if (this._IsMove)
            {
                base.Left += e.X - this._X;
                base.Top += e.Y - this._Y;
            }
        }

        private void TopPanel_MouseUp(object sender, MouseEventArgs e)
        {
            this._IsMove = false;
        }

        /// <summary>
        /// Copies the whole primary display into mBmpBGImg. The 500 ms sleep comes before the copy,
        /// so it delays the snapshot.
        /// </summary>
        public void CopyDesktopImage()
        {
            Thread.Sleep(500);
            IntPtr desktopDC = GetDC(GetDesktopWindow());
            IntPtr hdc = CreateCompatibleDC(desktopDC);
            // Indexes 0 and 1 are the system metrics for the primary screen width and height.
            int nWidth = GetSystemMetrics(0);
            int nHeight = GetSystemMetrics(1);
            IntPtr hgdiobjBmp = CreateCompatibleBitmap(desktopDC, nWidth, nHeight);
            if (hgdiobjBmp != IntPtr.Zero)
            {
                IntPtr oldBitmap = SelectObject(hdc, hgdiobjBmp);
                BitBlt(hdc, 0, 0, nWidth, nHeight, desktopDC, 0, 0, (int)CopyPixelOperation.SourceCopy);
                // The old bitmap is selected back before the DC is deleted, so the new bitmap is
                // no longer held by the DC.
                SelectObject(hdc, oldBitmap);
                DeleteDC(hdc);
                ReleaseDC(GetDesktopWindow(), desktopDC);
                if (this.mBmpBGImg != null)
                {
                    this.mBmpBGImg.Dispose();
                }
                // FromHbitmap copies the pixels into a GDI+ bitmap, so the GDI bitmap can be
                // deleted right after; the previous snapshot is disposed first.
                this.mBmpBGImg = Bitmap.FromHbitmap(hgdiobjBmp);
                DeleteObject(hgdiobjBmp);
                GC.Collect();
            }
            else
            {
                DeleteDC(hdc);
                ReleaseDC(GetDesktopWindow(), desktopDC);
                this.Log<ScreenRecorder>().Error("等待画面抓取背景图片失败！");
            }
        }

        /// <summary>
        /// Closes the capture window before StopSub; setting it to null makes StopSub skip its
        /// StopCapture call.
        /// </summary>
        private void ScreenRecorder_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (this._mCaptureWindow != null)
            {
                this._mCaptureWindow.Close();
            }
            this._mCaptureWindow = null;
            this.StopSub(true);
            this.notifyIcon1.Visible = false;
        }

        private void ScreenRecorder_Load(object sender, EventArgs e)
        {
            this.InitialToolTips();
            this.UpdateButtonStatus(RecordingStatus.Stoped);
        }

        /// <summary>
        /// Starts a recording or a new segment; the output path is rebuilt from the settings on
        /// every call, before the already-recording check.
        /// </summary>
        private void StartSub()
        {
            this._FileName = this._RecordSettings.GetValue(DefaultSection, "FileName", string.Empty);
            this._FilePath = this._RecordSettings.GetValue(DefaultSection, "FilePath", Environment.GetFolderPath(Environment.SpecialFolder.Desktop));
            // With no folder saved yet, the settings dialog's default, the desktop, is used. A
            // trailing backslash is added when it is missing.
            if (this._FilePath[this._FilePath.Length - 1] != '\\')
            {
                this._FilePath = this._FilePath + @"\";
            }
            this._FileExt = this._RecordSettings.GetValue(DefaultSection, "VideoFormat", "MP4");
            // PauseSub later renames the file at this path, so every segment is first written
            // here.
            this._FullFilePath = this._FilePath + @"\" + this._FileName + "." + this._FileExt;
            if (this._mIsRecording)
            {
                return;
            }
            // Declining the overwrite prompt returns before any encoder or watermark work, leaving
            // the state unchanged.
            if (System.IO.File.Exists(this._FullFilePath))
            {
                if (System.Windows.Forms.MessageBox.Show("已存在视频文件是否覆盖？", "提示", System.Windows.Forms.MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
                {
                    System.IO.File.Delete(this._FullFilePath);
                }
                else
                {
                    return;
                }
            }
            // A failed lock check forces the default watermark, copied with an empty picture path.
            if (LockDog.CheckLockDog() != 0)
            {
                this._hasDog = false;
                this._tempWaterMarkPath = CopyVideoCommon.CopyWaterMark(string.Empty, this._hasDog);
            }
            else
            {
                this._hasDog = true;
                if (this._RecordSettings.GetValue(DefaultSection, "EnableWaterMark", "true") == "true")
                {
                    string waterMarkPicPath = this._RecordSettings.GetValue(DefaultSection, "WaterMarkPicPath", string.Empty);
                    if (this._RecordSettings.GetValue(DefaultSection, "WaterMarkStatus", "1") == "1")
                    {
                        this._tempWaterMarkPath = CopyVideoCommon.CopyWaterMark(waterMarkPicPath, this._hasDog);
                    }
                    else
                    {
                        // The colour is stored as a signed ARGB integer string; the default is
                        // Silver's ToArgb value, and int.Parse throws on a non-numeric stored
                        // value.
                        Color color = Color.FromArgb(int.Parse(this._RecordSettings.GetValue(DefaultSection, "WaterMarkFontColor", Color.Silver.ToArgb().ToString())));
                        string fontName = this._RecordSettings.GetValue(DefaultSection, "WaterMarkFontName", "");
                        string fontSize = this._RecordSettings.GetValue(DefaultSection, "WaterMarkFontSize", "六号");
                        string stringMark = this._RecordSettings.GetValue(DefaultSection, "WaterMarkString", "阳光录课宝");
                        this._tempWaterMarkPath = CopyVideoCommon.GenerateStringWaterMark(stringMark, fontName, fontSize, color);
                    }
                }
                else
                {
                    // With watermarking off, a non-empty marker is stored so the empty-path
                    // failure test below passes.
                    this._tempWaterMarkPath = "关闭水印";
                }
            }
            // An empty path here means the watermark copy or generation failed, and recording does
            // not start.
            if (this._tempWaterMarkPath == string.Empty)
            {
                MessageForm.Show("拷贝水印文件失败，磁盘空间不足或没有权限");
            }
            else
            {
                // The wait form is modal, so the encoder below starts only after it has closed.
                base.Invalidate();
                this.ShowWaitForm();
                this.UpdateButtonStatus(RecordingStatus.Recording);
                string ffmpegPath = ConfigurationManager.AppSettings["ffmpegRoot"];
                // A new encoder is created for every segment, and its OnProgress is wired to the
                // failure handler.
                this._mEncoder = new FFMpeg(ffmpegPath, this.Log<ScreenRecorder>());
                this._mEncoder.OnProgress += new ConversionHandler(this.encoder_OnProgress);
                this._mCaptureWindow.StartCapture();
                Rectangle rect = this._mCaptureWindow.GetRect();
                FFMpegArg arg = this.GetFFMpegArg(this._FullFilePath, rect);
                arg.WaterMarkFilePath = this._tempWaterMarkPath;
                // Only a passed lock check lets the settings turn the watermark off or move it;
                // otherwise it is always drawn at the bottom right.
                if (this._hasDog)
                {
                    arg.RecordWaterMark = this._RecordSettings.GetValue(DefaultSection, "EnableWaterMark", "true") == "true";
                    WaterMarkLocation location = (WaterMarkLocation)int.Parse(this._RecordSettings.GetValue(DefaultSection, "WaterMarkLocation", ((int)WaterMarkLocation.RightBottom).ToString()));
                    arg.WaterMarkLoc = location;
                }
                else
                {
                    arg.RecordWaterMark = true;
                    arg.WaterMarkLoc = WaterMarkLocation.RightBottom;
                }
                this._mEncoder.RunProcess(this._mEncoder.GetFFMpegCommander(arg));
                // The flag is set after the encoder has been started, so a failure before this
                // line leaves the state stopped.
                this._mIsRecording = true;
                base.TopMost = false;
                base.WindowState = FormWindowState.Minimized;
                this.notifyIcon1.Visible = true;
            }
        }

        /// <summary>
        /// Stoped also re-enables StartButton; Recording and Pausing change only the image, the
        /// tooltip and StopButton.
        /// </summary>
        private void UpdateButtonStatus(RecordingStatus status)
        {
            switch (status)
            {
                case RecordingStatus.Recording:
                    {
                        this.StartButton.Image = Resources.阳光录课宝_暂停;
                        this._toolTip.SetToolTip(this.StartButton, "暂停录制");
                        this.StopButton.Enabled = true;
                        break;
                    }
                case RecordingStatus.Pausing:
                    {
                        this.StartButton.Image = Resources.阳光录课宝_开始;
                        this._toolTip.SetToolTip(this.StartButton, "继续录制");
                        this.StopButton.Enabled = true;
                        break;
                    }
                case RecordingStatus.Stoped:
                    {
                        this.StartButton.Enabled = true;
                        this.StartButton.Image = Resources.阳光录课宝_开始;
                        this._toolTip.SetToolTip(this.StartButton, "开始录制");
                        this.StopButton.Enabled = false;
                        break;
                    }
            }
        }

        /// <summary>
        /// Prepares and shows the capture window each time the recorder is shown, using a region
        /// size or full screen from the settings.
        /// </summary>
        private void ScreenRecorder_Shown(object sender, EventArgs e)
        {
            if (this._mCaptureWindow == null)
            {
                this._mCaptureWindow = new CaptureWindow();
            }
            string fullScreen = this._RecordSettings.GetValue(DefaultSection, "FullScreen", "TRUE");
            this._IsFullScreen = fullScreen == "TRUE";
            this._mCaptureWindow.TopMost = true;
            if (!this._IsFullScreen)
            {
                // Used only in region mode; int.Parse throws if a stored size is not a number, and
                // 1024 by 768 is used when the keys are absent.
                this._RegionWidth = int.Parse(this._RecordSettings.GetValue(DefaultSection, "RegionWidth", "1024"));
                this._RegionHeight = int.Parse(this._RecordSettings.GetValue(DefaultSection, "RegionHeight", "768"));
                this._mCaptureWindow.RegionScreen(this._RegionWidth, this._RegionHeight);
            }
            else
            {
                this._mCaptureWindow.FullScreen();
            }
            if (this._RecordSettings.GetValue(DefaultSection, "RecordWebCam", "TRUE") == "TRUE")
            {
                this.SetCaptureWindowFilters();
            }
            this._mCaptureWindow.Show();
        }

        /// <summary>
        /// An empty or non-numeric stored index fails TryParse and shows an error instead of
        /// selecting a device.
        /// </summary>
        private void SetCaptureWindowFilters()
        {
            string deviceIndex = this._RecordSettings.GetValue(DefaultSection, "WebCamDeviceIndex", string.Empty);
            int index = 0;
            if (int.TryParse(deviceIndex, out index))
            {
                this._mCaptureWindow.SetCurentFilters(this._mFilters.VideoInputDevices[index], null);
            }
            else
            {
                MessageForm.Show("摄像头设置错误！");
            }
        }

        /// <summary>
        /// Same signature as ThreadCloseFuntion, so encoder_OnProgress can pass it to BeginInvoke.
        /// </summary>
        private delegate void CloseWindow(string message);

        /// <summary>
        /// Button states applied by UpdateButtonStatus; the running state itself is held in the two
        /// flags.
        /// </summary>
        public enum RecordingStatus
        {
            Stoped,
            Recording,
            Pausing
        }
    }
}
