/*
 * Main launcher window: each of five tile buttons hides the window, runs a settings dialog modally
 * and shows the window again once the dialog closes. Hover handlers swap each tile's image. The
 * top panel, plus the logo and caption wired at load, drags the window through shared fields set
 * on mouse down and cleared on mouse up. On load, a PowerPoint major-version check disables three
 * tiles unless the version is 14 or 15.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CopyVideo.Properties;
using CustomUILib;

namespace CopyVideo {
    public partial class MainForm : SkinMain {
        public MainForm() {
            InitializeComponent();
        }

        /// <summary>
        /// ShowDialog blocks until the dialog closes, so the main window stays hidden exactly that
        /// long. A modally shown form is not disposed on close, hence the explicit Dispose. The
        /// other four tile handlers repeat this sequence.
        /// </summary>
        private void RecordScreenbutton_Click(object sender, EventArgs e) {
            var set = new ScreenSetting();
            Visible = false;
            set.ShowDialog();
            Visible = true;
            set.Dispose();
        }

        private void SanFenPingButton_Click(object sender, EventArgs e) {
            var sfpSetting = new SanFenPingSetting();
            Visible = false;
            sfpSetting.ShowDialog();
            Visible = true;
            sfpSetting.Dispose();
        }

        private void ErFenPingButton_Click(object sender, EventArgs e) {
            var ersetting = new ErFenPingSetting();
            Visible = false;
            ersetting.ShowDialog();
            Visible = true;
            ersetting.Dispose();
        }

        private void YiFenPingButton_Click(object sender, EventArgs e) {
            var yisetting = new YiFenPingSetting();
            Visible = false;
            yisetting.ShowDialog();
            Visible = true;
            yisetting.Dispose();
        }

        private void WebCamButton_Click(object sender, EventArgs e) {
            var camSetting = new WebCamSetting();
            Visible = false;
            camSetting.ShowDialog();
            Visible = true;
            camSetting.Dispose();
        }

        /// <summary>
        /// Each enter/leave pair swaps in a hover image and restores the designer's image, so the
        /// restored resource must match the one the designer assigns.
        /// </summary>
        private void MinimizeButton_MouseEnter(object sender, EventArgs e) {
            MinimizeButton.Image = Resources.阳光录课宝_首页_02_hover;
        }

        private void MinimizeButton_MouseLeave(object sender, EventArgs e) {
            MinimizeButton.Image = Resources.阳光录课宝_首页_02;
        }

        private void CloseButton_MouseEnter(object sender, EventArgs e) {
            CloseButton.Image = Resources.阳光录课宝_首页_04_hover;
        }

        private void CloseButton_MouseLeave(object sender, EventArgs e) {
            CloseButton.Image = Resources.阳光录课宝_首页_04;
        }

        private void CloseButton_Click(object sender, EventArgs e) {
            Close();
        }

        private void MinimizeButton_Click(object sender, EventArgs e) {
            WindowState = FormWindowState.Minimized;
        }

        private void YiFenPingButton_MouseEnter(object sender, EventArgs e) {
            YiFenPingButton.Image = Resources.阳光录课宝_首页hover_03;
        }

        private void YiFenPingButton_MouseLeave(object sender, EventArgs e) {
            YiFenPingButton.Image = Resources.阳光录课宝_首页_03;
        }

        private void WebCamButton_MouseEnter(object sender, EventArgs e) {
            WebCamButton.Image = Resources.阳光录课宝_首页hover_05;
        }

        private void WebCamButton_MouseLeave(object sender, EventArgs e) {
            WebCamButton.Image = Resources.阳光录课宝_首页_05;
        }

        private void RecordScreenbutton_MouseEnter(object sender, EventArgs e) {
            RecordScreenbutton.Image = Resources.阳光录课宝_首页hover_07;
        }

        private void RecordScreenbutton_MouseLeave(object sender, EventArgs e) {
            RecordScreenbutton.Image = Resources.阳光录课宝_首页_07;
        }

        private void ErFenPingButton_MouseEnter(object sender, EventArgs e) {
            ErFenPingButton.Image = Resources.阳光录课宝_首页hover_12;
        }

        private void ErFenPingButton_MouseLeave(object sender, EventArgs e) {
            ErFenPingButton.Image = Resources.阳光录课宝_首页_12;
        }

        private void SanFenPingButton_MouseEnter(object sender, EventArgs e) {
            SanFenPingButton.Image = Resources.阳光录课宝_首页hover_11;
        }

        private void SanFenPingButton_MouseLeave(object sender, EventArgs e) {
            SanFenPingButton.Image = Resources.阳光录课宝_首页_11;
        }

        /// <summary>
        /// The pointer position inside the pressed control at mouse down. _IsMove holds only
        /// between mouse down and mouse up.
        /// </summary>
        private int _X;
        private int _Y;
        private bool _IsMove;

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
            if (_IsMove)
            {
                // e.X is measured in the control, which moves with the form, so the difference is
                // the pointer's travel since the last shift. For example, pressed at (100, 20) and
                // moved to (110, 25), the form shifts 10 right and 5 down, which puts the pointer
                // back at (100, 20) in the control.
                Left += e.X - _X;
                Top += e.Y - _Y;
            }
        }

        /// <summary>
        /// The logo and caption cover parts of TopPanel and receive those mouse events themselves,
        /// so they reuse its handlers. Their own coordinates work here because only differences
        /// from the press point are used.
        /// </summary>
        private void BindMoveEvent() {
            LogPictureBox.MouseDown += TopPanel_MouseDown;
            LogPictureBox.MouseMove += TopPanel_MouseMove;
            LogPictureBox.MouseUp += TopPanel_MouseUp;

            AdertiseLabel.MouseDown += TopPanel_MouseDown;
            AdertiseLabel.MouseMove += TopPanel_MouseMove;
            AdertiseLabel.MouseUp += TopPanel_MouseUp;
        }

        private void MainForm_Load(object sender, EventArgs e) {
            BindMoveEvent();
            var version = OfficeVersionDetector.GetMajorVersion(OfficeVersionDetector.GetComponentPath(OfficeComponent.PowerPoint));
            // Any other version disables the three tiles below and logs it. The webcam and
            // screen-recording tiles stay enabled.
            if (version != 14 && version != 15) {
                MessageForm.Show("请安装Powerpoint 2010 或 Powerpoint 2013,单屏讲义，双屏录制和三屏录制暂不可用");
                YiFenPingButton.Enabled = false;
                ErFenPingButton.Enabled = false;
                SanFenPingButton.Enabled = false;
                this.Log().Debug("ppt version:" + version);
            }
        }

        private void DownLoadLink_Click(object sender, EventArgs e) {
        }

        private void HelpButton_MouseEnter(object sender, EventArgs e) {
            HelpButton.Image = Resources.top_btn01_d;
        }

        private void HelpButton_MouseLeave(object sender, EventArgs e) {
            HelpButton.Image = Resources.top_btn01;
        }

        private void HelpButton_Click(object sender, EventArgs e) {
            var menu = new CustomMenu();
            menu.Size = new Size(70, 99);
            // TopPanel sits at the form's origin, so HelpButton's location is also in form client
            // coordinates. At (652, -2) with a height of 50, the menu opens at client (652, 46),
            // overlapping the button by 2 pixels.
            menu.Location = PointToScreen(new Point(HelpButton.Location.X, HelpButton.Location.Y + HelpButton.Height - 2));
            menu.Show();
        }
    }
}
