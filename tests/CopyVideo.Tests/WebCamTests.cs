/*
 * Drives the camera recording dialogs the same way the screen tests do, with scripted steps beside
 * each modal window, and checks the saved video, the messages shown and the settings written. The
 * first test goes from WebCamSetting to WebCamRecorder and controls recording only through the
 * setting dialog's hot key handler. For that to work, the setting dialog must stay open and act
 * for the recorder. The second test fills the settings file directly and leaves no folder, so the
 * recording goes to the desktop.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using AMS.Profile;
using CCWin.SkinControl;
using DirectX.Capture;
using SmartHotKey;
using Xunit;

namespace CopyVideo.Tests
{
    public class WebCamTests : UiTest
    {
        [Fact]
        public void TheHotKeysRecordTheLiveCameraIntoOneFile()
        {
            string folder = Ui.NewFolder();
            Ui.Run(() => new WebCamSetting().ShowDialog(), Script);
            string video = Path.Combine(folder, "camera.MP4");
            Assert.Equal(new[] { video }, Directory.GetFiles(folder));
            Assert.InRange(Ui.Duration(video), 3.0, 6.0);
            Assert.Equal(new[] { "视频文件保存成功！" }, Ui.Messages);
            Xml settings = new Xml(Ui.SettingsFile);
            // The camera's place among all video devices, and no second picture of it.
            Assert.Equal("1", settings.GetValue("WebCamSettings", "WebCamDeviceIndex", ""));
            Assert.Equal("FALSE", settings.GetValue("WebCamSettings", "RecordWebCam", ""));

            IEnumerable<object> Script()
            {
                WebCamSetting setting = Ui.Open<WebCamSetting>();
                yield return (Func<bool>)(() => setting.Visible);
                // The office file name box stays hidden on this dialog.
                Assert.False(Ui.Get<SkinTextBox>(setting, "OfficeFileName").Visible);
                Ui.Get<SkinTextBox>(setting, "FileName").Text = "camera";
                Ui.Get<SkinTextBox>(setting, "FilePath").Text = folder;
                Ui.Post(() => Ui.Click(setting, "NextButton"));
                yield return (Func<bool>)(() => Ui.Open<WebCamRecorder>() != null && Ui.Open<WebCamRecorder>().Visible);
                WebCamRecorder recorder = Ui.Open<WebCamRecorder>();
                // The live preview draws into the recorder's own panel.
                Assert.Same(Ui.Get<Panel>(recorder, "PreviewPanel"), Ui.Get<Capture>(recorder, "_capture").PreviewWindow);
                // Keys reach the handler by name with a null sender. F1 starts, F3 and then F4
                // pause and resume, and F2 ends, as the single 3 to 6 second file shows.
                Action<string> press = key => Ui.Call(setting, "hotKey1_HotKeyPressed", null, new HotKeyEventArgs(key));
                press("Control+F1");
                yield return 2000;
                press("Control+F3");
                press("Control+F4");
                yield return 2000;
                press("Control+F2");
            }
        }

        [Fact]
        public void WithNoFolderSavedTheRecordingGoesToTheDesktop()
        {
            Xml settings = new Xml(Ui.SettingsFile);
            settings.SetValue("WebCamSettings", "FileName", "camera");
            settings.SetValue("WebCamSettings", "WebCamDeviceIndex", "1");
            settings.SetValue("WebCamSettings", "RecordAudio", "FALSE");
            // RecordOnTheDesktop returns the names of the files the recorder left on the desktop.
            // Device index 1 matches what the first test saved.
            Assert.Equal(new[] { "camera.MP4" }, Ui.RecordOnTheDesktop(() => new WebCamRecorder()));
            Assert.Equal(new[] { "视频文件保存成功！" }, Ui.Messages);
        }
    }
}
