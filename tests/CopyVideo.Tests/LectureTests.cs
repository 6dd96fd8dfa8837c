/*
 * Drives the one-, two- and three-pane lecture recorders from their settings dialogs with a
 * three-slide deck. It covers slides that follow the outline and the keys, drawing on the board
 * over a slide, where the camera preview goes, recording a short video, and what is deleted, saved
 * and reported afterwards. It also checks that the dialogs refuse a wrong deck or a missing
 * camera. xUnit makes a new instance for each test, so each test gets its own output folder and a
 * freshly written deck. OpenRecorder fills in a dialog, waits for its recorder and hands it to the
 * test's local Steps, whose yields go on to Ui.Run.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using AMS.Profile;
using AxDSOFramer;
using CCWin.SkinControl;
using CustomUILib;
using DirectX.Capture;
using Microsoft.Office.Interop.PowerPoint;
using Xunit;

namespace CopyVideo.Tests
{
    public class LectureTests : UiTest
    {
        /// <summary>
        /// AssertRecorded expects this folder to hold nothing but lesson.MP4 at the end.
        /// </summary>
        private readonly string _folder = Ui.NewFolder();
        private readonly string _deck;

        public LectureTests()
        {
            _deck = Path.Combine(Ui.NewFolder(), "lesson.pptx");
            Ui.WriteDeck(_deck, "One", "Two", "Three");
        }

        /// <summary>
        /// Fills in the dialog, opens its recorder and hands it to the steps.
        /// </summary>
        private IEnumerable<object> OpenRecorder<TSetting, TRecorder>(Func<TRecorder, IEnumerable<object>> steps, string deck = null)
            where TSetting : SanFenPingSetting where TRecorder : Form
        {
            // Because of the constraint, every dialog type used here derives from
            // SanFenPingSetting, and each is given the same field names. A deck of null means the
            // instance's own deck.
            TSetting setting = Ui.Open<TSetting>();
            yield return (Func<bool>)(() => setting.Visible);
            Ui.Get<SkinTextBox>(setting, "FileName").Text = "lesson";
            Ui.Get<SkinTextBox>(setting, "FilePath").Text = _folder;
            Ui.Get<SkinTextBox>(setting, "OfficeFileName").Text = deck ?? _deck;
            Ui.Post(() => Ui.Click(setting, "NextButton"));
            yield return (Func<bool>)(() => Ui.Open<TRecorder>() != null && Ui.Open<TRecorder>().Visible);
            // steps is called only once the recorder is visible, and its yields are passed on
            // unchanged.
            foreach (object step in steps(Ui.Open<TRecorder>()))
            {
                yield return step;
            }
        }

        private static IEnumerable<object> Record(Form recorder)
        {
            Ui.Click(recorder, "StartButton");
            // Two seconds between start and stop is what AssertRecorded's range of 1.5 to 4
            // seconds allows for.
            yield return 2000;
            Ui.Click(recorder, "StopButton");
        }

        private void AssertRecorded()
        {
            string video = Path.Combine(_folder, "lesson.MP4");
            // A thumbnail, deck copy or second video left in the folder fails this check.
            Assert.Equal(new[] { video }, Directory.GetFiles(_folder));
            Assert.InRange(Ui.Duration(video), 1.5, 4);
            // "视频文件保存成功！" is the one message expected, saying that the video file was saved.
            Assert.Equal(new[] { "视频文件保存成功！" }, Ui.Messages);
        }

        [Fact]
        public void TwoPanesFollowTheSlidesBothWaysDrawRecordAndCleanUp()
        {
            List<string> thumbnails = null;
            // thumbnails is set inside Steps and read only after the dialog and recorder have
            // closed.
            Ui.Run(() => new ErFenPingSetting().ShowDialog(), () => OpenRecorder<ErFenPingSetting, ErFenPingRecorder>(Steps));
            AssertRecorded();
            // The recorder deletes the copy of the deck that it was given, and its thumbnails.
            Assert.True(File.Exists(_deck));
            Assert.False(File.Exists(Path.Combine(Ui.ExeFolder, "lesson.pptx")));
            Assert.DoesNotContain(thumbnails, File.Exists);
            Xml settings = new Xml(Ui.SettingsFile);
            // The saved deck path is the one typed into the dialog, not the copy that the recorder
            // worked on.
            Assert.Equal(_deck, settings.GetValue("ErFenPingSettings", "OfficeFileName", ""));
            Assert.Equal("TRUE", settings.GetValue("ErFenPingSettings", "RecordWebCam", ""));

            IEnumerable<object> Steps(ErFenPingRecorder recorder)
            {
                OutLineListView outline = Ui.Get<OutLineListView>(recorder, "outLineListView");
                // Outline indexes count from 0 and show positions from 1. So thumbnail 2 is slide
                // 3, and Left from slide 3 selects index 1.
                yield return (Func<bool>)(() => outline.SelectedIndex == 0);
                // Copied to a new list so the paths can be checked after the recorder has deleted
                // the files.
                thumbnails = Ui.Get<List<string>>(recorder, "tempThumnailFullPath").ToList();
                Assert.Equal(3, thumbnails.Count(File.Exists));
                AxFramerControl slide = Ui.Get<AxFramerControl>(recorder, "axFramerControl1");
                SlideShowView show = ((Presentation)slide.ActiveDocument).SlideShowWindow.View;
                // A click on the third thumbnail shows the third slide.
                outline.SelectedIndex = 2;
                recorder.outLineListView_ItemSelected(outline, EventArgs.Empty);
                Assert.Equal(3, show.CurrentShowPosition);
                // Going back in the slide moves the outline.
                Ui.Call(slide, "OnKeyDown", new KeyEventArgs(Keys.Left));
                Assert.Equal(2, show.CurrentShowPosition);
                yield return (Func<bool>)(() => outline.SelectedIndex == 1);

                Ui.Click(recorder, "BeginDrawPictureBox");
                Whiteboard board = Ui.Get<Whiteboard>(recorder, "_whiteboard");
                Assert.True(board.Visible);
                // The window manager frames the board before the user clicks a thumbnail.
                yield return 1000;
                // In pen mode a thumbnail click shows its slide under the board. Text edges are
                // smoothed otherwise on the screen than in a bitmap, so the board's background is
                // to be far nearer the new slide than the one before.
                Bitmap before = Picture(slide);
                Rectangle third = ((List<Rectangle>)Ui.Call(outline, "ItemBounds"))[2];
                Ui.Call(outline, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, third.X + 10, third.Y + 10, 0));
                Assert.Equal(3, show.CurrentShowPosition);
                Bitmap background = (Bitmap)board.mInkPicture.BackgroundImage;
                // Differences counts pixels whose brightness differs by more than 128, and the new
                // slide may differ from the background by at most a quarter as many as the old
                // one. For example, if slide 2 and the background differ in 4000 pixels, slide 3
                // may differ in at most 1000.
                Assert.InRange(Differences(Picture(slide), background), 0, Differences(before, background) / 4);
                Ui.Click(recorder, "colorSelectButton3");
                Ui.Click(recorder, "pictPenBallL");
                Assert.Equal(Ui.Get<ColorSelectButton>(recorder, "colorSelectButton3").ColorForSelect, board.mInkPicture.DefaultDrawingAttributes.Color);
                // The pictPenBallL pen is expected to set an ink width of 200.
                Assert.Equal(200, board.mInkPicture.DefaultDrawingAttributes.Width);
                InkTests.Draw(board.mInkPicture, new Point(20, 20), new Point(200, 60));
                Assert.Equal(1, board.mInkPicture.Ink.Strokes.Count);
                // A new slide starts a clean board.
                Ui.Click(recorder, "BeginDrawPictureBox");
                Assert.False(board.Visible);
                // Selecting a slide while the board is closed clears the strokes drawn on the
                // slide before.
                recorder.outLineListView_ItemSelected(outline, EventArgs.Empty);
                Assert.Equal(0, board.mInkPicture.Ink.Strokes.Count);

                foreach (object step in Record(recorder))
                {
                    yield return step;
                }
            }
        }

        private static Bitmap Picture(Control control)
        {
            // For the framer control, the picture holds the slide that its OnPaint draws.
            Bitmap picture = new Bitmap(control.Width, control.Height);
            control.DrawToBitmap(picture, control.ClientRectangle);
            return picture;
        }

        /// <summary>
        /// How many pixels are dark in one picture and light in the other: text edges are
        /// smoothed otherwise on the screen than in a bitmap.
        /// </summary>
        private static int Differences(Bitmap one, Bitmap other)
        {
            // Both pictures must be the same size. A smaller second picture throws
            // IndexOutOfRangeException, and a larger one has its extra pixels ignored.
            int[] a = Pixels(one), b = Pixels(other);
            return Enumerable.Range(0, a.Length).Count(i => Math.Abs(Brightness(a[i]) - Brightness(b[i])) > 128);
        }

        private static int[] Pixels(Bitmap picture)
        {
            // With 32 bits per pixel the stride is exactly Width * 4, so the rows copy with no
            // padding, one int per pixel.
            var data = picture.LockBits(new Rectangle(Point.Empty, picture.Size), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
            int[] pixels = new int[picture.Width * picture.Height];
            Marshal.Copy(data.Scan0, pixels, 0, pixels.Length);
            picture.UnlockBits(data);
            return pixels;
        }

        private static int Brightness(int argb)
        {
            // Averages red, green and blue and ignores alpha, so white gives 255, black 0, and
            // grey 0x808080 gives 128.
            return ((argb >> 16 & 255) + (argb >> 8 & 255) + (argb & 255)) / 3;
        }

        [Fact]
        public void NextKeepsADeckBesideTheProgramAndTheMicrophoneMeterRunning()
        {
            // This puts the deck in the program's folder, where the two-pane test expects the
            // recorder to put its own lesson.pptx copy.
            string beside = Path.Combine(Ui.ExeFolder, "beside.pptx");
            File.Copy(_deck, beside, true);
            // Saved before the dialog opens, so the dialog starts with this microphone chosen.
            new Xml(Ui.SettingsFile).SetValue("ErFenPingSettings", "AudioDevice", "Stand-in Microphone");
            Ui.Run(() => new ErFenPingSetting().ShowDialog(), () => OpenRecorder<ErFenPingSetting, ErFenPingRecorder>(Steps, beside));
            // The recorder had a copy of its own, which it deleted.
            Assert.True(File.Exists(beside));
            Assert.Empty(Directory.GetFiles(Ui.ExeFolder, "beside.*.pptx"));
            // Nothing is recorded here, so no message is expected.
            Assert.Empty(Ui.Messages);
            // The program's folder is shared by all tests, so the deck placed there is removed.
            File.Delete(beside);

            IEnumerable<object> Steps(ErFenPingRecorder recorder)
            {
                SanFenPingSetting setting = Ui.Open<ErFenPingSetting>();
                AnyWarpProgressBar meter = Ui.Get<AnyWarpProgressBar>(setting, "AudioVolume");
                int level = meter.Value;
                // The dialog stays open under its recorder, and the test waits until its volume
                // meter changes value at least once.
                yield return (Func<bool>)(() => meter.Value != level);
            }
        }

        [Fact]
        public void WithNoFolderSavedTheHotKeysRecordTheLectureOnTheDesktop()
        {
            Xml settings = new Xml(Ui.SettingsFile);
            settings.SetValue("YiFenPingSettings", "FileName", "lesson");
            settings.SetValue("YiFenPingSettings", "RecordAudio", "FALSE");
            Assert.Equal(new[] { "lesson.MP4" }, Ui.RecordOnTheDesktop(() => new YiFenPingRecorder(_deck)));
            // Without a saved folder the video still gets the saved name, and the usual saved
            // message is expected.
            Assert.Equal(new[] { "视频文件保存成功！" }, Ui.Messages);
        }

        [Fact]
        public void AFileThatIsNotADeckIsRefused()
        {
            // Plain text is not a zip package, so the deck can't be read, and the recorder must
            // report only that the handout is not in ppt format.
            File.WriteAllText(_deck, "not a presentation");
            Ui.Run(() => new ErFenPingRecorder(_deck).ShowDialog());
            Assert.Equal(new[] { "讲义不是正确的ppt格式" }, Ui.Messages);
        }

        [Fact]
        public void ThreePanesShowTheCameraInTheRecordedAreaAndReleaseItOnClose()
        {
            SanFenPingRecorder closed = null;
            Ui.Run(() => new SanFenPingSetting().ShowDialog(), () => OpenRecorder<SanFenPingSetting, SanFenPingRecorder>(Steps));
            AssertRecorded();
            // closed is kept from Steps so that the recorder's camera field can be checked after
            // it has closed.
            Assert.Null(Ui.Get<Capture>(closed, "_capture"));

            IEnumerable<object> Steps(SanFenPingRecorder recorder)
            {
                closed = recorder;
                Panel area = Ui.Get<Panel>(recorder, "RecordPanel");
                Capture camera = Ui.Get<Capture>(recorder, "_capture");
                Assert.Same(area, camera.PreviewWindow.Parent);
                // The camera preview must sit inside the recorded panel and overlap neither the
                // slide nor the outline.
                Assert.True(area.ClientRectangle.Contains(camera.PreviewWindow.Bounds));
                Assert.False(camera.PreviewWindow.Bounds.IntersectsWith(Ui.Get<AxFramerControl>(recorder, "axFramerControl1").Bounds));
                Assert.False(camera.PreviewWindow.Bounds.IntersectsWith(Ui.Get<OutLineListView>(recorder, "outLineListView").Bounds));
                // Steps has no yield, so its asserts run at once when it is called, before the
                // first step of Record.
                return Record(recorder);
            }
        }

        [Fact]
        public void OnePaneGivesTheWholeAreaToTheSlideAndClosesTheBoardWithTheRecorder()
        {
            Ui.Run(() => new YiFenPingSetting().ShowDialog(), () => OpenRecorder<YiFenPingSetting, YiFenPingRecorder>(Steps));
            AssertRecorded();

            IEnumerable<object> Steps(YiFenPingRecorder recorder)
            {
                Assert.False(Ui.Get<OutLineListView>(recorder, "outLineListView").Visible);
                // With one pane, the slide fills the recorded panel's whole client area.
                Assert.Equal(Ui.Get<Panel>(recorder, "RecordPanel").ClientRectangle, Ui.Get<AxFramerControl>(recorder, "axFramerControl1").Bounds);
                Ui.Click(recorder, "BeginDrawPictureBox");
                foreach (object step in Record(recorder))
                {
                    yield return step;
                }
                // Closing the active recorder after a recording in pen mode closes the board. The
                // user comes from the board to the recorder's bar, and the window manager gives
                // the focus to the window under the pointer.
                Whiteboard board = Ui.Get<Whiteboard>(recorder, "_whiteboard");
                Cursor.Position = board.PointToScreen(new Point(board.Width / 2, board.Height / 2));
                yield return 200;
                Cursor.Position = recorder.PointToScreen(new Point(10, 10));
                yield return (Func<bool>)(() => Form.ActiveForm == recorder);
                Ui.Post(() => Ui.Click(recorder, "CloseButton"));
                yield return (Func<bool>)(() => Ui.Open<YiFenPingRecorder>() == null);
                // No whiteboard may stay open after its recorder has closed.
                Assert.Null(Ui.Open<Whiteboard>());
            }
        }

        [Fact]
        public void TheDialogsNeedADeckAndACameraAsTheirModeDoes()
        {
            // Each dialog's CheckInput runs twice: first with an empty .txt file as the deck, then
            // with the real deck and an empty camera list. A null message means that check must
            // pass with no message, since the two-pane mode needs no camera and the camera mode no
            // deck.
            Ui.Run(() => new SanFenPingSetting().ShowDialog(), () => Check<SanFenPingSetting>("讲义格式不正确，只支持ppt格式", "系统未安装摄像头！"));
            Ui.Run(() => new ErFenPingSetting().ShowDialog(), () => Check<ErFenPingSetting>("讲义格式不正确，只支持ppt格式", null));
            Ui.Run(() => new WebCamSetting().ShowDialog(), () => Check<WebCamSetting>(null, "系统未安装摄像头！"));

            IEnumerable<object> Check<T>(string notADeck, string noCamera) where T : SanFenPingSetting
            {
                T setting = Ui.Open<T>();
                yield return (Func<bool>)(() => setting.Visible);
                Ui.Get<SkinTextBox>(setting, "FileName").Text = "lesson";
                Ui.Get<SkinTextBox>(setting, "FilePath").Text = _folder;
                string text = Path.ChangeExtension(_deck, ".txt");
                File.WriteAllText(text, "");
                Ui.Get<SkinTextBox>(setting, "OfficeFileName").Text = text;
                Ui.Messages.Clear();
                // CheckInput's result is true only when the dialog accepts its input, so a refused
                // deck gives false.
                Assert.Equal(notADeck == null, (bool)Ui.Call(setting, "CheckInput"));
                Assert.Equal(notADeck == null ? new string[0] : new[] { notADeck }, Ui.Messages);
                Ui.Get<SkinTextBox>(setting, "OfficeFileName").Text = _deck;
                // Emptying this list leaves the dialog no camera to choose, whatever devices the
                // machine has.
                Ui.Get<List<int>>(setting, "WebCamDeviceIndexList").Clear();
                Ui.Messages.Clear();
                Assert.Equal(noCamera == null, (bool)Ui.Call(setting, "CheckInput"));
                Assert.Equal(noCamera == null ? new string[0] : new[] { noCamera }, Ui.Messages);
            }
        }
    }
}
