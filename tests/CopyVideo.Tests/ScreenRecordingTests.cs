/*
 * Drives the screen recording dialogs through scripted steps that run alongside each modal window,
 * and checks what the dialogs save, refuse and write to disk. Each test shows a ScreenSetting or
 * ScreenRecorder through Ui.Run and passes it an iterator. The iterator yields conditions or
 * millisecond counts, so the steps after a yield run only once the window has reached that state
 * or that time has passed. Settings round-trip through Ui.SettingsFile, and the later tests write
 * that file directly before a recorder opens. Results are checked afterwards through the files in
 * a fresh folder, stream queries made with Ui.Probe, and the texts the dialogs showed, collected
 * in Ui.Messages.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AMS.Profile;
using CCWin.SkinControl;
using CustomUILib;
using DirectX.Capture;
using FFMpegSharp;
using Xunit;

namespace CopyVideo.Tests
{
    public class ScreenRecordingTests : UiTest
    {
        [Fact]
        public void SettingsAreSavedAndReadBackAndTheWatermarkTabIsRefused()
        {
            string folder = Ui.NewFolder();
            // The first dialog chooses values and saves them. The second is a new instance, so
            // everything it shows must come from the saved settings and not from the first
            // dialog's controls.
            Ui.Run(() => new ScreenSetting().ShowDialog(), Choose);
            Ui.Run(() => new ScreenSetting().ShowDialog(), ReadBack);
            // Across both dialogs only one message appears, the refusal from clicking the
            // watermark tab, so saving and reopening show nothing.
            Assert.Equal(new[] { "未授权版本不能使用水印功能。" }, Ui.Messages);

            IEnumerable<object> Choose()
            {
                ScreenSetting setting = Ui.Open<ScreenSetting>();
                // Control work waits for this condition because the script starts before
                // ShowDialog has displayed the window.
                yield return (Func<bool>)(() => setting.Visible);
                Ui.Get<SkinTextBox>(setting, "FileName").Text = "lesson";
                Ui.Get<SkinTextBox>(setting, "FilePath").Text = folder;
                Ui.Click(setting, "RegionScreenButton");
                Ui.Get<SkinTextBox>(setting, "RegionWidthTextBox").Text = "640";
                Ui.Click(setting, "AVICheckButton");
                Ui.Click(setting, "HightQuality");
                Ui.Click(setting, "RecordAudioCheckBox");
                Ui.Click(setting, "WaterMarkButtonPanel");
                // Besides the message, the refusal shows as the watermark panel staying hidden
                // after the click.
                Assert.False(Ui.Get<Panel>(setting, "WaterMarkPanel").Visible);
                // Saving is invoked directly instead of through a button, so the dialog stays open
                // and the second run can only see what reached the settings file.
                Ui.Call(setting, "SaveRecordSettings");
            }

            IEnumerable<object> ReadBack()
            {
                ScreenSetting setting = Ui.Open<ScreenSetting>();
                yield return (Func<bool>)(() => setting.Visible);
                Assert.Equal("lesson", Ui.Get<SkinTextBox>(setting, "FileName").Text);
                Assert.Equal(folder, Ui.Get<SkinTextBox>(setting, "FilePath").Text);
                Assert.True(Ui.Get<CheckButton>(setting, "RegionScreenButton").Checked);
                // Choosing the region also cleared full screen, so these two buttons act as a
                // pair, as AVI and MP4 do below.
                Assert.False(Ui.Get<CheckButton>(setting, "FullScreenButton").Checked);
                Assert.Equal("640", Ui.Get<SkinTextBox>(setting, "RegionWidthTextBox").Text);
                Assert.True(Ui.Get<CheckButton>(setting, "AVICheckButton").Checked);
                Assert.False(Ui.Get<CheckButton>(setting, "Mp4CheckButton").Checked);
                Assert.True(Ui.Get<CheckButton>(setting, "HightQuality").Checked);
                // After one click the audio button reads unchecked, so audio recording is on when
                // the dialog opens.
                Assert.False(Ui.Get<CheckButton>(setting, "RecordAudioCheckBox").Checked);
            }
        }

        [Fact]
        public void CheckInputRefusesBadInputWithItsMessages()
        {
            string folder = Ui.NewFolder();
            Ui.Run(() => new ScreenSetting().ShowDialog(), Script);

            IEnumerable<object> Script()
            {
                ScreenSetting setting = Ui.Open<ScreenSetting>();
                yield return (Func<bool>)(() => setting.Visible);
                SkinTextBox name = Ui.Get<SkinTextBox>(setting, "FileName");
                SkinTextBox path = Ui.Get<SkinTextBox>(setting, "FilePath");
                Ui.Click(setting, "RegionScreenButton");
                // Each case breaks exactly one rule and keeps the other fields valid, so the
                // single message names that rule. On a screen 1920 pixels wide the fourth case
                // enters 1921, one past the allowed range, while 1.5 fails because it is not an
                // integer.
                var cases = new[]
                {
                    new { Name = "", Path = folder, Width = "100", Message = "请输入视频名称" },
                    new { Name = "my lesson", Path = folder, Width = "100", Message = "视频名称不能含有空格和.\\/[]:;,\"&*| ? ^{}<>" },
                    new { Name = "lesson", Path = folder + "-missing", Width = "100", Message = "输入的视频路径不存在" },
                    new { Name = "lesson", Path = folder, Width = (Screen.PrimaryScreen.Bounds.Width + 1).ToString(), Message = "宽度必须是大于零小于屏幕宽度的整数" },
                    new { Name = "lesson", Path = folder, Width = "1.5", Message = "宽度必须是大于0的整数" }
                };
                foreach (var bad in cases)
                {
                    // Messages are cleared per case so that each assertion sees only what that one
                    // CheckInput call showed.
                    Ui.Messages.Clear();
                    name.Text = bad.Name;
                    path.Text = bad.Path;
                    Ui.Get<SkinTextBox>(setting, "RegionWidthTextBox").Text = bad.Width;
                    // CheckInput is reached by name and returns a bool, false here, and shows
                    // exactly one message for the broken field.
                    Assert.False((bool)Ui.Call(setting, "CheckInput"));
                    Assert.Equal(new[] { bad.Message }, Ui.Messages);
                }
                name.Text = "lesson";
                Ui.Get<SkinTextBox>(setting, "RegionWidthTextBox").Text = "100";
                Ui.Messages.Clear();
                // The microphone, listed after system sound, opens, and its meter runs on after
                // the check.
                Ui.Get<AnyWarpComboBox>(setting, "AudioDeviceList").Text = "Stand-in Microphone";
                Assert.True((bool)Ui.Call(setting, "CheckInput"));
                Assert.Empty(Ui.Messages);
                AnyWarpProgressBar meter = Ui.Get<AnyWarpProgressBar>(setting, "AudioVolume");
                // The level read here is the baseline, and the wait below passes on any later
                // change, up or down.
                int level = meter.Value;
                yield return (Func<bool>)(() => meter.Value != level);
            }
        }

        [Fact]
        public void RecordsTheRegionAndJoinsThePausedPartsIntoOneFile()
        {
            string folder = Ui.NewFolder();
            Ui.Run(() => new ScreenSetting().ShowDialog(), Script);
            // The file keeps an upper-case extension. The folder must hold only this file, so the
            // paused parts must end up joined into it with nothing else left behind.
            string video = Path.Combine(folder, "lesson.MP4");
            Assert.Equal(new[] { video }, Directory.GetFiles(folder));
            // The 320 by 240 region set in the script becomes the stored frame size, and Probe
            // prints one key=value pair per line.
            Assert.Contains("width=320\nheight=240", Ui.Probe(video, "stream=width,height"));
            // Audio is never turned off in this script, so the joined file must still carry an
            // audio stream.
            Assert.Contains("codec_type=audio", Ui.Probe(video, "stream=codec_type"));
            // Two parts of about two seconds each.
            Assert.InRange(Ui.Duration(video), 3.0, 6.0);
            Assert.Equal(new[] { "视频文件保存成功！" }, Ui.Messages);

            IEnumerable<object> Script()
            {
                ScreenSetting setting = Ui.Open<ScreenSetting>();
                yield return (Func<bool>)(() => setting.Visible);
                Ui.Get<SkinTextBox>(setting, "FileName").Text = "lesson";
                Ui.Get<SkinTextBox>(setting, "FilePath").Text = folder;
                Ui.Click(setting, "RegionScreenButton");
                Ui.Get<SkinTextBox>(setting, "RegionWidthTextBox").Text = "320";
                Ui.Get<SkinTextBox>(setting, "RegionHeightTextBox").Text = "240";
                Ui.Click(setting, "RecordWebCamButton");
                // Posting the click lets the script continue while the window that Next opens runs
                // its own loop.
                Ui.Post(() => Ui.Click(setting, "NextButton"));
                // Open is checked for null first because it returns nothing until the recorder
                // exists.
                yield return (Func<bool>)(() => Ui.Open<ScreenRecorder>() != null && Ui.Open<ScreenRecorder>().Visible);
                ScreenRecorder recorder = Ui.Open<ScreenRecorder>();
                CaptureWindow frame = Ui.Get<CaptureWindow>(recorder, "_mCaptureWindow");
                // The capture frame takes the region width typed above, 320.
                Assert.Equal(320, frame.GetRect().Width);
                Assert.NotNull(Ui.Get<Capture>(frame, "_capture"));
                // Start, after the countdown.
                Ui.Click(recorder, "StartButton");
                // A yielded number is a wait in milliseconds, during which recording runs.
                yield return 2000;
                // Pause, then resume after another countdown.
                Ui.Click(recorder, "StartButton");
                // While paused, the folder holds exactly one file, the first part.
                Assert.Single(Directory.GetFiles(folder));
                Ui.Click(recorder, "StartButton");
                yield return 2000;
                Ui.Click(recorder, "StopButton");
                // Closing the active recorder closes the frame, its edges and the camera's window,
                // and frees the camera. The window manager gives the focus to the window under
                // the pointer.
                Cursor.Position = recorder.PointToScreen(new System.Drawing.Point(10, 10));
                // The close below runs only once the recorder is the active form, which the
                // pointer move above brings about.
                yield return (Func<bool>)(() => Form.ActiveForm == recorder);
                Ui.Post(() => Ui.Click(recorder, "CloseButton"));
                // Closing the recorder also closes the settings dialog, and that ends Ui.Run.
                yield return (Func<bool>)(() => Ui.Open<ScreenSetting>() == null);
                // Only message windows may still be open afterwards.
                Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => !(f is MessageForm));
                Assert.Null(Ui.Get<Capture>(frame, "_capture"));
            }
        }

        [Fact]
        public void WithNoFolderSavedTheDesktopIsUsedAndTheStartKeyResumesAPause()
        {
            string desktop = Ui.NewFolder();
            // The settings give a name and turn off camera and audio but store no folder, so the
            // recorder must pick the desktop, which Ui.DesktopAt points at a new folder for the
            // using block.
            Xml settings = new Xml(Ui.SettingsFile);
            settings.SetValue("RecordSettings", "FileName", "lesson");
            settings.SetValue("RecordSettings", "RecordWebCam", "FALSE");
            settings.SetValue("RecordSettings", "RecordAudio", "FALSE");
            string video = Path.Combine(desktop, "lesson.MP4");
            ScreenRecorder recorder = null;
            using (Ui.DesktopAt(desktop))
            {
                // The recorder is built directly, with no settings dialog, and kept in a local
                // variable so the script can reach it.
                Ui.Run(() => { recorder = new ScreenRecorder(); recorder.ShowDialog(); }, Script);
            }
            Assert.Equal(new[] { video }, Directory.GetFiles(desktop));
            Assert.InRange(Ui.Duration(video), 3.0, 6.0);
            Assert.Equal(new[] { "视频文件保存成功！" }, Ui.Messages);

            IEnumerable<object> Script()
            {
                yield return (Func<bool>)(() => recorder.Visible);
                // The hot key methods are called directly, without any key being registered or
                // pressed.
                recorder.HotKeyStart();
                yield return 2000;
                recorder.HotKeyPause();
                // Pause followed at once by start resumes recording, so a second two-second part
                // follows the first.
                recorder.HotKeyStart();
                yield return 2000;
                // The pause key pauses again: the second part is moved away from the file's name.
                recorder.HotKeyPause();
                Assert.False(File.Exists(video));
                recorder.HotKeyStop();
            }
        }

        [Fact]
        public void AnEncoderFailureClosesTheRecorderWithItsMessage()
        {
            Xml settings = new Xml(Ui.SettingsFile);
            settings.SetValue("RecordSettings", "FileName", "lesson");
            settings.SetValue("RecordSettings", "FilePath", Ui.NewFolder());
            settings.SetValue("RecordSettings", "RecordWebCam", "FALSE");
            // An audio device name that does not exist makes recording fail as soon as it starts.
            settings.SetValue("RecordSettings", "AudioDevice", "No Such Microphone");
            ScreenRecorder recorder = null;
            Ui.Run(() => { recorder = new ScreenRecorder(); recorder.ShowDialog(); }, Script);
            Assert.Equal(new[] { "录制失败,请检查摄像头和麦克风设备是否正常。" }, Ui.Messages);

            IEnumerable<object> Script()
            {
                yield return (Func<bool>)(() => recorder.Visible);
                // The click is posted so the script does not wait on the start, whose failure
                // shows a message.
                Ui.Post(() => Ui.Click(recorder, "StartButton"));
                // After the failure the recorder hides, and that ends the run.
                yield return (Func<bool>)(() => !recorder.Visible);
            }
        }

        [Fact]
        public void TheHotKeysAreTheSettingsOwnAndATakenOneIsRefused()
        {
            Ui.Run(() => new ScreenSetting().ShowDialog(), Script);
            Assert.Equal(new[] { "快捷键：Ctrl+F1 已被占用" }, Ui.Messages);

            IEnumerable<object> Script()
            {
                ScreenSetting setting = Ui.Open<ScreenSetting>();
                yield return (Func<bool>)(() => setting.Visible);
                // The first registration of the dialog's keys succeeds.
                Assert.True((bool)Ui.Call(setting, "RegistHotKey"));
                // Registering again replaces the dialog's own keys.
                Assert.True((bool)Ui.Call(setting, "RegistHotKey"));
                // Setting stop to F1 gives it a key already taken, Ctrl+F1 according to the
                // message, so registration now fails.
                Ui.Get<AnyWarpComboBox>(setting, "StopFuncKeyComboBox").Text = "F1";
                Assert.False((bool)Ui.Call(setting, "RegistHotKey"));
                // After the failure the shortcut panel is visible.
                Assert.True(Ui.Get<Panel>(setting, "ShortCutPanel").Visible);
            }
        }
    }
}
