/*
 * Each test starts the program on chosen saved settings through App.Start. It then reads or sets
 * the form's controls by field name inside app.Ui and checks what the form shows. The first test
 * puts text on the clipboard before the start and expects the first-run notice. The second answers
 * the update prompt, plays a found song and switches the settings-tab proxy. The third edits
 * settings, closes the program by disposing it, and checks them again after App.Restart.
 * Settings.Default, WebRequest.DefaultWebProxy and CommonHelper.UseProxy are static, so tests put
 * back what they change.
 */
using System;
using System.Linq;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using DSkin.Controls;
using DSkin.DirectUI;
using MiviVio.Properties;
using Xunit;

namespace MiviVio.Tests
{
    /// <summary>
    ///     The jobs that rest on the settings saved before a start.
    /// </summary>
    public class RestartTests
    {
        /// <summary>
        /// Short form of app.Field used for every control lookup here. The constraint limits it to
        /// WinForms controls, so DirectUI items such as DuiLabel and DSkinTabItem are read through
        /// app.Field directly.
        /// </summary>
        private static T Control<T>(App app, string name) where T : Control
        {
            return app.Field<T>(name);
        }

        [Fact]
        public void StartShowsTheFirstRunNoticeTheSavedSettingsAndTheClipboardText()
        {
            // Clipboard calls need a single-threaded apartment, so the text is set on its own STA
            // thread. That thread is joined before the start, so the text is already there when
            // txtSearch is filled from it.
            Thread clipboard = new Thread(() => Clipboard.SetText("月光 剪切板"));
            clipboard.SetApartmentState(ApartmentState.STA);
            clipboard.Start();
            clipboard.Join();
            // Worked mapping checked below: CopySetting true brings the clipboard text into
            // txtSearch. SearchType kw shows as the 酷我音乐 source label. LastPlayMode 1 shows as
            // 随机播放. PathChoose 2 and ListenQuality 2 come back as the checked rdbDownUser and
            // rdbListen320.
            using (App app = App.Start(s =>
            {
                s.DownBase = "NorsaZo";
                s.CopySetting = true;
                s.SearchType = "kw";
                s.LastPlayMode = 1;
                s.LastVolume = 30;
                s.DownMax = 5;
                s.PathChoose = 2;
                s.ListenQuality = 2;
                s.NameType = "%ARTIST% - %NAME%";
            }, false))
            {
                // App.Answer closes the pending message box with OK and returns its message, which
                // must hold the first-run notice.
                Assert.Contains("本软件完全免费", App.Answer(DialogResult.OK));
                app.WaitLoaded();
                app.Ui(() =>
                {
                    // The saved DownBase is not shown as stored; the box holds the program-root
                    // Music text instead.
                    Assert.Equal("程序根目录\\Music", Control<Control>(app, "txtDownBase").Text);
                    Assert.Equal("月光 剪切板", Control<Control>(app, "txtSearch").Text);
                    Assert.Equal("酷我音乐", Control<Control>(app, "labSelect").Text);
                    Assert.Equal("随机播放", app.Field<DuiLabel>("labPlayMode").Text);
                    Assert.Equal(30, Control<DSkinTrackBar>(app, "trackVolume").Value);
                    Assert.Equal(5, Control<NumericUpDown>(app, "txtDownMax").Value);
                    Assert.True(Control<RadioButton>(app, "rdbDownUser").Checked);
                    Assert.True(Control<RadioButton>(app, "rdbListen320").Checked);
                    Assert.Equal("%ARTIST% - %NAME%", Control<Control>(app, "txtNameType").Text);
                    // The FM tab image is compared by reference with the shared resource, so it
                    // must be that same object, not a copy.
                    Assert.Same(MyPicture.IconFmNormal, app.Field<DSkinTabItem>("tabFm").Image);
                });
                // No error may have been recorded at any point of this start.
                Assert.Empty(App.Errors);
            }
        }

        [Fact]
        public void OtherSettingsListeningQualityProxyAndTheDailyUpdateCheck()
        {
            // launches is read later, inside WaitFor, to see which external commands the program
            // ran.
            var launches = App.Launches();
            // UpdateSetting with a LastCheck two days old makes this start check for a new
            // version. ListenQuality 3 makes a double-clicked row request the .flac URL.
            using (App app = App.Start(s =>
            {
                s.UpdateSetting = true;
                s.LastCheck = DateTime.Now.AddDays(-2);
                s.ListenQuality = 3;
            }))
            {
                // Answering Yes opens the download page through xdg-open and saves today as
                // LastCheck. Both happen after the prompt closes, so both are polled.
                Assert.StartsWith("发现新的版本，是否更新?", App.Answer(DialogResult.Yes));
                App.WaitFor(() => launches().Contains("xdg-open http://updates.example/download.html"), "the download page");
                App.WaitFor(() => Settings.Default.LastCheck.Date == DateTime.Today, "the saved check date");

                app.Search("love");
                // Column 1 of row 0 is double-clicked through the grid's protected handler, which
                // plays the first found song.
                app.Ui(() => App.Raise(Control<Control>(app, "mySearchGrid"), "OnCellDoubleClick", new DataGridViewCellEventArgs(1, 0)));
                Assert.Contains("http://media.example/wy/186001.flac", App.Requests);

                // With the default proxy gone, requests only get through the proxy of the settings tab.
                IWebProxy proxy = WebRequest.DefaultWebProxy;
                // Port 9 on localhost becomes the default proxy, so any request that does not use
                // the settings-tab proxy fails. The finally block restores the default, because it
                // is shared by every test in the process.
                WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", 9);
                try
                {
                    app.Ui(() =>
                    {
                        Control<Control>(app, "txtIp").Text = "127.0.0.1";
                        Control<Control>(app, "txtPort").Text = App.ProxyPort.ToString();
                        Control<CheckBox>(app, "chbProxy").Checked = true;
                    });
                    // With chbProxy on, the search goes through txtIp and App.ProxyPort and finds
                    // a 月光 row. With it off, the search falls back to the broken default and row 0
                    // holds only the no-results text.
                    app.Search("月光");
                    Assert.Contains("月光", app.Row("mySearchGrid", 0)[2]);
                    app.Ui(() => Control<CheckBox>(app, "chbProxy").Checked = false);
                    app.Search("月光");
                    Assert.Equal("没有搜索到任何结果！", app.Row("mySearchGrid", 0)[1]);
                }
                finally
                {
                    WebRequest.DefaultWebProxy = proxy;
                }
            }
        }

        [Fact]
        public void CloseSavesEverySettingAndTheNextStartShowsThem()
        {
            // Every listed box and radio is turned on and every text box filled, so after the
            // restart each one can be checked against the value set here.
            string[] boxes = { "chbDownLrc", "chbDownPic", "chbDownInfo", "chbProxy", "chbCopy", "chbUpdate" };
            string[] radios = { "rdbDownAuto", "rdbNameUser", "rdbDown192", "rdbListenws" };
            var texts = new[]
            {
                Tuple.Create("txtDownBase", "/tmp/歌曲"), Tuple.Create("txtPathType", "%YEAR%/%ALBUM%"),
                Tuple.Create("txtNameType", "%NAME%"), Tuple.Create("txtIp", "127.0.0.1"), Tuple.Create("txtPort", "3128"),
                Tuple.Create("txtUserName", "user"), Tuple.Create("txtPwd", "secret"),
            };
            // A LastCheck of now keeps this start from running the update check.
            using (App app = App.Start(s => s.LastCheck = DateTime.Now))
            {
                app.Ui(() =>
                {
                    foreach (string box in boxes) Control<CheckBox>(app, box).Checked = true;
                    foreach (string radio in radios) Control<RadioButton>(app, radio).Checked = true;
                    foreach (var text in texts) Control<Control>(app, text.Item1).Text = text.Item2;
                    Control<NumericUpDown>(app, "txtDownMax").Value = 4;
                    // Clicking toolMenuXm in the source menu picks the source that labSelect must
                    // show after the restart.
                    app.Call("musicMeun_ItemClicked", null, new ToolStripItemClickedEventArgs(app.Field<ToolStripItem>("toolMenuXm")));
                });
            }
            // Leaving the previous using block closed the program. App.Restart starts it again on
            // what that close saved, without seeding new settings.
            using (App app = App.Restart())
            {
                app.Ui(() =>
                {
                    Assert.All(boxes, box => Assert.True(Control<CheckBox>(app, box).Checked, box));
                    Assert.All(radios, radio => Assert.True(Control<RadioButton>(app, radio).Checked, radio));
                    Assert.All(texts, text => Assert.Equal(text.Item2, Control<Control>(app, text.Item1).Text));
                    Assert.Equal(4, Control<NumericUpDown>(app, "txtDownMax").Value);
                    Assert.Equal("虾米音乐", Control<Control>(app, "labSelect").Text);
                });
            }
            // chbProxy was saved as on, which leaves the static CommonHelper.UseProxy set. It is
            // cleared here so later tests in the process search without a proxy.
            CommonHelper.UseProxy = false;
        }
    }
}
