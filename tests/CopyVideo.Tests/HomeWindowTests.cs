/*
 * Checks the home window. The three slide modes are on or off by the PowerPoint path given to
 * PowerPointAt, and a drag on the top panel moves the window. Each mode button hides the home
 * window behind its own settings dialog, which fills in a default file name for that mode and day.
 * The help menu opens under its button and closes when it loses focus, from the home window and
 * from a modal settings dialog. Each test builds its windows in a lambda and checks them in a
 * local iterator, Script, which yields conditions to wait on.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace CopyVideo.Tests
{
    public class HomeWindowTests : UiTest
    {
        [Fact]
        public void WithPowerPointTheModesOpenTheirDialogsInPlaceOfTheHomeWindow()
        {
            MainForm home = null;
            using (Ui.PowerPointAt(Path.Combine(Ui.TestFolder, "POWERPNT.exe")))
            {
                // Script is a local function declared below. It can be named before its
                // declaration and captures home, which the first lambda sets.
                Ui.Run(() => { home = new MainForm(); home.Show(); }, Script);
            }
            // With PowerPoint present, no notice is expected, while the test below expects exactly
            // one.
            Assert.Empty(Ui.Messages);

            IEnumerable<object> Script()
            {
                yield return (Func<bool>)(() => home.Visible);
                foreach (string mode in new[] { "YiFenPingButton", "ErFenPingButton", "SanFenPingButton" })
                {
                    Assert.True(Ui.Get<Button>(home, mode).Enabled, mode);
                }
                // The window follows a drag on its title bar.
                int left = home.Left;
                Ui.Call(home, "TopPanel_MouseDown", null, new MouseEventArgs(MouseButtons.Left, 1, 10, 10, 0));
                Ui.Call(home, "TopPanel_MouseMove", null, new MouseEventArgs(MouseButtons.Left, 0, 25, 10, 0));
                Ui.Call(home, "TopPanel_MouseUp", null, new MouseEventArgs(MouseButtons.Left, 1, 25, 10, 0));
                // Pressing at x 10 and moving to x 25 with the button down moves the window right
                // by 25 - 10 = 15 pixels.
                Assert.Equal(left + 15, home.Left);

                // Each dialog names its own mode in its header and its default file name.
                var dialogs = new Dictionary<string, Tuple<Type, string>>
                {
                    { "RecordScreenbutton", Tuple.Create(typeof(ScreenSetting), "屏幕录制") },
                    { "WebCamButton", Tuple.Create(typeof(WebCamSetting), "摄像头录制") },
                    { "YiFenPingButton", Tuple.Create(typeof(YiFenPingSetting), "单屏讲义") },
                    { "ErFenPingButton", Tuple.Create(typeof(ErFenPingSetting), "双屏录制") },
                    { "SanFenPingButton", Tuple.Create(typeof(SanFenPingSetting), "三屏录制") }
                };
                // Month and day come from integers, so they have no leading zeros, and a
                // single-digit month stays one digit.
                string today = string.Format("{0}年{1}月{2}日", DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);
                foreach (var mode in dialogs)
                {
                    Ui.Post(() => Ui.Click(home, mode.Key));
                    yield return (Func<bool>)(() => Application.OpenForms.Cast<Form>().Any(f => f.GetType() == mode.Value.Item1 && f.Visible));
                    // The home window is hidden for as long as a mode's dialog is open.
                    Assert.False(home.Visible);
                    Form dialog = Application.OpenForms.Cast<Form>().Single(f => f.GetType() == mode.Value.Item1);
                    Assert.StartsWith(mode.Value.Item2, Ui.Get<Label>(dialog, "AdertiseLabel").Text);
                    // The default name is a fixed prefix, then the mode's name, then "视频", then
                    // today's date.
                    Assert.Equal("录课宝" + mode.Value.Item2 + "视频" + today, Ui.Get<Control>(dialog, "FileName").Text);
                    dialog.Close();
                    // Closing the dialog must bring the home window back before the next mode is
                    // tried.
                    yield return (Func<bool>)(() => home.Visible);
                }
            }
        }

        [Fact]
        public void WithoutPowerPointTheSlideModesAreOff()
        {
            MainForm home = null;
            using (Ui.PowerPointAt(null))
            {
                Ui.Run(() => { home = new MainForm(); home.Show(); }, Script);
            }
            // The single notice names the three slide modes as unavailable until PowerPoint is
            // installed.
            Assert.Equal(new[] { "请安装Powerpoint 2010 或 Powerpoint 2013,单屏讲义，双屏录制和三屏录制暂不可用" }, Ui.Messages);

            IEnumerable<object> Script()
            {
                yield return (Func<bool>)(() => home.Visible);
                Assert.False(Ui.Get<Button>(home, "YiFenPingButton").Enabled);
                Assert.False(Ui.Get<Button>(home, "ErFenPingButton").Enabled);
                Assert.False(Ui.Get<Button>(home, "SanFenPingButton").Enabled);
                // Screen and camera recording don't need PowerPoint, so they stay enabled.
                Assert.True(Ui.Get<Button>(home, "RecordScreenbutton").Enabled);
                Assert.True(Ui.Get<Button>(home, "WebCamButton").Enabled);
            }
        }

        [Fact]
        public void HelpOpensAMenuUnderTheButtonThatClosesWhenItLosesFocus()
        {
            MainForm home = null;
            Ui.Run(() => { home = new MainForm(); home.Show(); }, Script);

            IEnumerable<object> Script()
            {
                yield return (Func<bool>)(() => home.Visible);
                Button help = Ui.Get<Button>(home, "HelpButton");
                Ui.Click(home, "HelpButton");
                CustomMenu menu = Ui.Open<CustomMenu>();
                yield return (Func<bool>)(() => menu.Visible);
                // The menu's top-left corner is the help button's bottom-left corner in screen
                // coordinates, raised 2 pixels so that it overlaps the button's bottom edge.
                Assert.Equal(home.PointToScreen(new Point(help.Left, help.Bottom - 2)), menu.Location);
                Ui.Call(menu, "OnDeactivate", EventArgs.Empty);
                // The menu is disposed as soon as it is deactivated, with no wait in between.
                Assert.True(menu.IsDisposed);

                // A settings dialog opens it while the dialog runs modally, as the home window runs it.
                Ui.Post(() => Ui.Click(home, "RecordScreenbutton"));
                yield return (Func<bool>)(() => Ui.Open<ScreenSetting>() != null && Ui.Open<ScreenSetting>().Visible);
                ScreenSetting dialog = Ui.Open<ScreenSetting>();
                Ui.Click(dialog, "HelpButton");
                menu = Ui.Open<CustomMenu>();
                // The menu must be the active form first, or moving the pointer away would not
                // deactivate it.
                yield return (Func<bool>)(() => Form.ActiveForm == menu);
                // The pointer goes into the popup and back into the dialog, which the window
                // manager then gives the focus.
                Cursor.Position = menu.PointToScreen(new Point(10, 10));
                yield return 300;
                Cursor.Position = dialog.PointToScreen(new Point(100, 400));
                yield return (Func<bool>)(() => Form.ActiveForm == dialog);
                // The extra 300 ms gives the menu time to close after the dialog has taken the
                // focus.
                yield return 300;
                Assert.True(menu.IsDisposed);
            }
        }
    }
}
