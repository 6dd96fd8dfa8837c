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
                Ui.Run(() => { home = new MainForm(); home.Show(); }, Script);
            }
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
                Assert.Equal(left + 15, home.Left);

                var dialogs = new Dictionary<string, Type>
                {
                    { "RecordScreenbutton", typeof(ScreenSetting) },
                    { "WebCamButton", typeof(WebCamSetting) },
                    { "YiFenPingButton", typeof(YiFenPingSetting) },
                    { "ErFenPingButton", typeof(ErFenPingSetting) },
                    { "SanFenPingButton", typeof(SanFenPingSetting) }
                };
                foreach (var mode in dialogs)
                {
                    Ui.Post(() => Ui.Click(home, mode.Key));
                    yield return (Func<bool>)(() => Application.OpenForms.Cast<Form>().Any(f => f.GetType() == mode.Value && f.Visible));
                    Assert.False(home.Visible);
                    Application.OpenForms.Cast<Form>().Single(f => f.GetType() == mode.Value).Close();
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
            Assert.Equal(new[] { "请安装Powerpoint 2010 或 Powerpoint 2013,单屏讲义，双屏录制和三屏录制暂不可用" }, Ui.Messages);

            IEnumerable<object> Script()
            {
                yield return (Func<bool>)(() => home.Visible);
                Assert.False(Ui.Get<Button>(home, "YiFenPingButton").Enabled);
                Assert.False(Ui.Get<Button>(home, "ErFenPingButton").Enabled);
                Assert.False(Ui.Get<Button>(home, "SanFenPingButton").Enabled);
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
                Assert.Equal(home.PointToScreen(new Point(help.Left, help.Bottom - 2)), menu.Location);
                Ui.Call(menu, "OnDeactivate", EventArgs.Empty);
                Assert.True(menu.IsDisposed);
            }
        }
    }
}
