/*
 * Drives the running program end to end with xUnit. xUnit builds a new JobTests for every test, so
 * each test gets its own App from the constructor, which is disposed through IDisposable when that
 * test ends. The helpers reach the form's controls and fields by name and perform source picks,
 * menu clicks, grid double-clicks and clicks on drawn bar items on the UI thread. The tests then
 * assert on grid rows, labels, the clipboard, saved settings, files written and launched commands.
 * The expected ids and names are the ones the music service returns for each query.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using DSkin.Controls;
using DSkin.DirectUI;
using MiviVio.Music;
using MiviVio.Properties;
using Xunit;

namespace MiviVio.Tests
{
    /// <summary>
    ///     One test for each job of the program, each on the program started afresh.
    /// </summary>
    public class JobTests : IDisposable
    {
        private readonly App _app;

        public JobTests()
        {
            _app = App.Start();
        }

        public void Dispose()
        {
            _app.Dispose();
        }

        /// <summary>
        /// Read anew on each use, so it always reflects the form's latest result list.
        /// </summary>
        private List<SongResult> Songs => _app.Field<List<SongResult>>("_srList");

        /// <summary>
        /// Some named fields hold drawn DuiBaseControl items rather than Controls, so the text is
        /// taken from whichever kind the field holds, on the UI thread.
        /// </summary>
        private string Text(string control) => _app.Ui(() => _app.Field<object>(control) is DuiBaseControl dui
            ? dui.Text
            : _app.Field<Control>(control).Text);

        /// <summary>
        ///     Opens the source menu by its button and clicks the source with that code.
        /// </summary>
        private void Source(string code)
        {
            // The menu is opened through its button handler, as a user would open it. The click
            // then lands 5 px inside the item whose Tag equals code; First throws if no item has
            // that code.
            _app.Call("cmbSelect_Click", null, EventArgs.Empty);
            _app.Ui(() =>
            {
                ToolStripItem item = _app.Field<ToolStrip>("musicMenu").Items.Cast<ToolStripItem>().First(i => (string)i.Tag == code);
                App.Click(item.Owner, item.Bounds.X + 5, item.Bounds.Y + 5);
            });
        }

        /// <summary>
        ///     Clicks a menu item and waits for the search it starts.
        /// </summary>
        private void MenuSearch(string text)
        {
            // The list held before the click is passed to WaitForResults, which waits for the
            // search the item starts.
            object before = Songs;
            _app.Menu("gridMenu", text);
            _app.WaitForResults(before);
        }

        private void DoubleClickRow(int row)
        {
            // Raises the grid's cell double-click for column 1 of the row directly, without mouse
            // hit-testing.
            _app.Ui(() => App.Raise(_app.Field<Control>("mySearchGrid"), "OnCellDoubleClick", new DataGridViewCellEventArgs(1, row)));
        }

        /// <summary>
        ///     Clicks a button of the bottom bar where it is drawn.
        /// </summary>
        private void ClickBar(string button)
        {
            _app.Ui(() =>
            {
                DuiBaseControl dui = _app.Field<DuiBaseControl>(button);
                // Bar buttons are drawn items inside panelBtm, not child controls, so the panel is
                // clicked at the centre of the item's bounds in panel coordinates.
                App.Click(_app.Field<Control>("panelBtm"), dui.Location.X + dui.Size.Width / 2, dui.Location.Y + dui.Size.Height / 2);
            });
        }

        private string NewFolder(string name)
        {
            // Only sets the download base text box to a path under App.Home; the folder itself is
            // not created here.
            string folder = Path.Combine(App.Home, name);
            _app.Ui(() => _app.Field<Control>("txtDownBase").Text = folder);
            return folder;
        }

        private void Check(string control, bool value)
        {
            _app.Ui(() =>
            {
                Control box = _app.Field<Control>(control);
                // Setting Checked in code raises CheckedChanged when the value changes, so the
                // form's handlers run as on a click. A control that is neither a RadioButton nor a
                // CheckBox makes the cast throw.
                if (box is RadioButton radio) radio.Checked = value;
                else ((CheckBox)box).Checked = value;
            });
        }

        [Fact]
        public void KeywordSearchOnEverySourceOfTheMenu()
        {
            // The menu's Tags, in order, are the source codes, so this fails if a source is added,
            // removed or reordered.
            string[] codes = _app.Ui(() => _app.Field<ToolStrip>("musicMenu").Items.Cast<ToolStripItem>().Select(i => (string)i.Tag).ToArray());
            Assert.Equal(new[] { "wy", "dx", "qq", "xm", "tt", "bd", "kw", "kg", "dm", "echo", "fs", "bdy", "lr" }, codes);
            foreach (string code in codes)
            {
                Source(code);
                _app.Search("月光");
                // Each source must answer with its own code in Type and a first row that contains
                // the keyword in some cell.
                Assert.Equal(code, Songs[0].Type);
                Assert.Contains("月光", string.Join("|", _app.Row("mySearchGrid", 0)));
            }
            _app.Search("没有这首歌");
            // An unknown keyword yields one placeholder row of six cells: the no-result message
            // and a hint in place of song data.
            Assert.Equal(new[] { "", "没有搜索到任何结果！", "请更换关键词", "", "", "" }, _app.Row("mySearchGrid", 0));
        }

        [Fact]
        public void PastedLinksOfKnownSitesFindTheirSongsAndAnUnknownSiteNothing()
        {
            // Each pasted link maps to the ids the service returns for it, space-separated and in
            // order. Album, artist and list links give several songs; song and video links give
            // one.
            var links = new Dictionary<string, string>
            {
                { "http://music.163.com/#/album?id=34001", "186001 186002 186003" },
                { "http://www.xiami.com/artist/3100001", "1770001 1770002 1770003" },
                { "http://music.baidu.com/songlist/5500001", "8800001 8800003 8800004" },
                { "http://y.qq.com/#type=song&id=002TuV8wXyZ1aB", "002TuV8wXyZ1aB" },
                { "http://v.yinyuetai.com/video/2340001", "2340001" },
                { "http://www.kugou.com/song/32100001.html", "32100001" },
            };
            foreach (var link in links)
            {
                _app.Search(link.Key);
                Assert.Equal(link.Value, string.Join(" ", Songs.Select(s => s.SongId)));
                // The third cell of the first row shows the song name.
                Assert.Equal(Songs[0].SongName, _app.Row("mySearchGrid", 0)[2]);
            }
            // A link from a site the program does not recognise ends in the no-result row.
            _app.Search("http://www.example.com/album/1");
            Assert.Equal("没有搜索到任何结果！", _app.Row("mySearchGrid", 0)[1]);
        }

        [Fact]
        public void PagingMovesThroughKeywordResultsAndEchoChannels()
        {
            // With nothing found, or before any search, there is no next page.
            _app.Menu("gridMenu", "下一页");
            _app.Search("没有这首歌");
            _app.Menu("gridMenu", "下一页");
            // Neither next-page click moved the page, so _pageIndex is still 1.
            Assert.Equal(1, _app.Field<int>("_pageIndex"));

            Source("wy");
            _app.Search("love");
            // This keyword's first page holds five rows and the second only id 186006. Going back
            // to the first page restores the five rows.
            Assert.Equal(5, _app.RowCount("mySearchGrid"));
            MenuSearch("下一页");
            Assert.Equal("186006", string.Join(" ", Songs.Select(s => s.SongId)));
            MenuSearch("上一页");
            Assert.Equal(5, _app.RowCount("mySearchGrid"));

            _app.Search("http://www.app-echo.com/channel/42");
            Assert.Equal(5, Songs.Count);
            MenuSearch("下一页");
            // Paging a channel link appends "?&page=2" to the link itself, and that string becomes
            // _searchText. Page 2 holds ids 1200006 and 1200007, after the five songs of page 1.
            Assert.Equal("http://www.app-echo.com/channel/42?&page=2", _app.Field<string>("_searchText"));
            Assert.Equal("1200006 1200007", string.Join(" ", Songs.Select(s => s.SongId)));
        }

        [Fact]
        public void DoubleClickPlaysARowOrOpensItInTheBrowser()
        {
            Source("wy");
            _app.Search("love");
            DoubleClickRow(0);
            // Waits until the clock shows one to nine seconds played of a song four seconds long.
            App.WaitFor(() => Regex.IsMatch(Text("labTime"), "^00:0[1-9]/00:04$"), "the time label to count");
            Assert.True(_app.Ui(() => _app.Field<DSkinTrackBar>("timeProgress").Value) > 0);
            Assert.Equal("林晓月 - 月光下的Love Song", Text("labSongName"));
            // The cover box loads the first song's PicUrl.
            Assert.Equal(Songs[0].PicUrl, _app.Ui(() => _app.Field<PictureBox>("picSong").ImageLocation));

            Source("bdy");
            _app.Search("月光");
            // For source bdy, a double-click opens SqUrl through a launched command instead of
            // playing it. The launch recorder is taken before the click and then polled.
            var launches = App.Launches();
            DoubleClickRow(0);
            App.WaitFor(() => launches().Contains("xdg-open " + Songs[0].SqUrl), "the browser");
        }

        [Fact]
        public void PlayerControlsPauseSkipCycleModesSeekAndSetTheVolume()
        {
            // Before any search, Next has no song to play in any mode.
            while (Text("labPlayMode") != "随机播放")
            {
                ClickBar("btnChangeMode");
            }
            ClickBar("btnNext");
            // Next did nothing, so the song label keeps its welcome text.
            Assert.Equal("欢迎使用音乐间谍", Text("labSongName"));
            Source("wy");
            _app.Search("love");
            // Sequential mode makes Next and Previous step one row at a time, which makes the
            // names and indexes below predictable.
            while (Text("labPlayMode") != "顺序播放")
            {
                ClickBar("btnChangeMode");
            }
            DoubleClickRow(0);
            App.WaitFor(() => Text("labTime").StartsWith("00:01"), "playing");
            // btnPlay toggles pause. After 2.1 s paused the time label must not have moved, and a
            // second click lets it run again.
            ClickBar("btnPlay");
            string paused = Text("labTime");
            Thread.Sleep(2100);
            Assert.Equal(paused, Text("labTime"));
            ClickBar("btnPlay");
            App.WaitFor(() => Text("labTime") != paused, "playing again");

            // Each click waits a moment, as a user does, so the cover of one song loads before the next.
            ClickBar("btnNext");
            // Next from row 0 in sequential order plays row 1.
            Assert.Equal("林晓月 - Lovely Day", Text("labSongName"));
            Thread.Sleep(500);
            ClickBar("btnPriv");
            Thread.Sleep(500);
            ClickBar("btnPriv");
            // Worked trace of index wrapping: Previous from row 1 gives 0, and Previous again
            // wraps to the last of five rows, 4. The grid's current cell follows the playing row.
            Assert.Equal(4, _app.Field<int>("_currentPlayIndex"));
            Assert.Equal(4, _app.Ui(() => _app.Field<DataGridView>("mySearchGrid").CurrentCell.RowIndex));

            // From sequential mode, three clicks go to random, then single-track loop, then back
            // to sequential. The saved mode 0 then stands for sequential.
            foreach (string mode in new[] { "随机播放", "单曲循环", "顺序播放" })
            {
                ClickBar("btnChangeMode");
                Assert.Equal(mode, Text("labPlayMode"));
            }
            Assert.Equal(0, Settings.Default.LastPlayMode);

            // Dragging the slider near its end seeks there; the song ends and the next one plays.
            int current = _app.Field<int>("_currentPlayIndex");
            // The mouse events are raised on the slider itself: down at the middle, then move and
            // up two pixels from the right end. Value follows the mouse to near the maximum.
            _app.Ui(() =>
            {
                DSkinTrackBar bar = _app.Field<DSkinTrackBar>("timeProgress");
                App.Mouse(bar, "OnMouseDown", bar.Width / 2, 5);
                App.Mouse(bar, "OnMouseMove", bar.Width - 2, 5);
                App.Mouse(bar, "OnMouseUp", bar.Width - 2, 5);
            });
            // The next index wraps with % 5; for example, from 4 the expected index is 0.
            App.WaitFor(() => _app.Field<int>("_currentPlayIndex") == (current + 1) % 5, "the next song after the end", 6);

            _app.Ui(() =>
            {
                DSkinTrackBar volume = _app.Field<DSkinTrackBar>("trackVolume");
                // A click at the middle of the volume slider must give a level between 30 and 70.
                App.Click(volume, volume.Width / 2, 5);
            });
            int level = _app.Ui(() => _app.Field<DSkinTrackBar>("trackVolume").Value);
            Assert.InRange(level, 30, 70);
            // Mute drops the slider to 0. Unmuting restores the earlier level, which
            // _currentVolume also holds.
            ClickBar("btnVolume");
            Assert.Equal(0, _app.Ui(() => _app.Field<DSkinTrackBar>("trackVolume").Value));
            ClickBar("btnVolume");
            Assert.Equal(level, _app.Ui(() => _app.Field<DSkinTrackBar>("trackVolume").Value));
            Assert.Equal(level, _app.Field<int>("_currentVolume"));
        }

        [Fact]
        public void NothingLiesOverTheModeAndMuteButtonsOrTheSongNameBesideTheCover()
        {
            _app.Ui(() =>
            {
                Control bar = _app.Field<Control>("panelBtm");
                foreach (string button in new[] { "btnChangeMode", "btnVolume" })
                {
                    DuiBaseControl dui = _app.Field<DuiBaseControl>(button);
                    // The item's centre is moved from panel to form coordinates by adding the
                    // panel's Left and Top. The form's child at that point must be the panel
                    // itself, not anything laid over it.
                    Point centre = new Point(bar.Left + dui.Location.X + dui.Size.Width / 2, bar.Top + dui.Location.Y + dui.Size.Height / 2);
                    Assert.Same(bar, _app.Form.GetChildAtPoint(centre));
                }
                DuiBaseControl label = _app.Field<DuiBaseControl>("labSongName");
                Rectangle name = new Rectangle(bar.Left + label.Location.X, bar.Top + label.Location.Y, label.Size.Width, label.Size.Height);
                // The cover picture's bounds, in the same form coordinates, must not overlap the
                // song-name label.
                Assert.False(_app.Field<Control>("picSong").Bounds.IntersectsWith(name));
            });
        }

        [Fact]
        public void CopyPutsTheChosenNameOrLinkOnTheClipboard()
        {
            _app.Search("没有这首歌");
            _app.Select("mySearchGrid", 0);
            // With only the no-result row selected, copying the full name must leave the clipboard
            // text as it was.
            _app.Ui(() => Clipboard.SetText("之前的文字"));
            _app.Menu("gridMenu", "复制全名");
            Assert.Equal("之前的文字", _app.Ui(() => Clipboard.GetText()));

            Source("wy");
            _app.Search("love");
            _app.Select("mySearchGrid", 0);
            _app.Menu("gridMenu", "复制全名");
            // The full name is the artist and the song name joined by " - ".
            Assert.Equal("林晓月 - 月光下的Love Song", _app.Ui(() => Clipboard.GetText()));
            _app.Menu("gridMenu", "Flac地址");
            Assert.Equal(Songs[0].FlacUrl, _app.Ui(() => Clipboard.GetText()));

            _app.Select("mySearchGrid", 2);
            // Row 2 has no picture address, so copying it shows a modal message. Post queues the
            // menu click so the test thread can press OK, and Answer returns the message text.
            _app.Post(() => _app.Menu("gridMenu", "图片地址"));
            Assert.Equal("地址不存在", App.Answer(DialogResult.OK));

            // Clicking the song-name label copies whatever text it shows, set here by hand.
            _app.Ui(() => _app.Field<DuiLabel>("labSongName").Text = "歌手 - 歌名");
            ClickBar("labSongName");
            Assert.Equal("歌手 - 歌名", _app.Ui(() => Clipboard.GetText()));
        }

        [Fact]
        public void SearchTheArtistOrTheAlbumOfTheSelectedRow()
        {
            _app.Search("没有这首歌");
            _app.Select("mySearchGrid", 0);
            _app.Menu("gridMenu", "搜索艺术家");
            _app.Menu("gridMenu", "搜索这张专辑");
            // On the no-result row both searches do nothing, so _searchText keeps the last
            // keyword.
            Assert.Equal("没有这首歌", _app.Field<string>("_searchText"));

            Source("wy");
            _app.Search("love");
            _app.Select("mySearchGrid", 0);
            MenuSearch("搜索艺术家");
            // The artist search takes the selected row's Artist as the new keyword, and every
            // result then lists that artist.
            Assert.Equal("林晓月", _app.Field<string>("_searchText"));
            Assert.All(Songs, s => Assert.Contains("林晓月", s.Artist));

            _app.Select("mySearchGrid", 0);
            MenuSearch("搜索这张专辑");
            // The album search lists the album's songs by id, in order.
            Assert.Equal("186001 186002 186003", string.Join(" ", Songs.Select(s => s.SongId)));

            _app.Search("http://www.app-echo.com/channel/42");
            _app.Select("mySearchGrid", 0);
            MenuSearch("搜索艺术家");
            // For a channel result, the artist search becomes a user-page link built from the row,
            // not a name.
            Assert.Equal("http://www.app-echo.com/user/7001", _app.Field<string>("_searchText"));
            Assert.Equal("1200001 1200002 1200003", string.Join(" ", Songs.Select(s => s.SongId)));
        }

        [Fact]
        public void QuickDownloadLandsRenamedAndTaggedWithCoverLyricsAndHistory()
        {
            string folder = NewFolder("mixtapes");
            Check("rdbDownBase", true);
            Check("rdbNameAuto", true);
            Check("rdbDown320", true);
            Check("chbDownPic", true);
            Check("chbDownLrc", true);
            // The no-results row queues nothing, whichever way it is downloaded.
            _app.Search("没有这首歌");
            _app.Select("mySearchGrid", 0);
            _app.Menu("gridMenu", "128K优先");
            _app.Menu("gridMenu", "低品质128K");
            // Neither download item adds a row to the queue.
            Assert.Equal(0, _app.RowCount("myDowngrid"));

            Source("wy");
            _app.Search("love");
            int history = _app.RowCount("myDownHistory");
            _app.Select("mySearchGrid", 0);
            _app.Menu("gridMenu", "快速下载");
            // The new queue row shows "artist-name", zero speed and the queued state before any
            // transfer starts.
            Assert.Equal(new[] { "林晓月-月光下的Love Song", "0 KB/s", "排队中" }, _app.Row("myDowngrid", 0));

            // With automatic naming, the file name is the two-digit track number and the song
            // name, for example "01 - " + name.
            string lrc = Path.Combine(folder, "01 - 月光下的Love Song.lrc");
            App.WaitFor(() => File.Exists(lrc), "the lyrics file");
            // Once the lyrics file exists, the queue must be empty. The history row at the old row
            // count holds name, artist, album and the target folder.
            Assert.Equal(0, _app.RowCount("myDowngrid"));
            Assert.Equal(new[] { "月光下的Love Song", "林晓月", "月光集", folder }, _app.Row("myDownHistory", history));
            // The cover is saved under the album name, not under the song id.
            Assert.True(File.Exists(Path.Combine(folder, "月光集.jpg")));
            Assert.False(File.Exists(Path.Combine(folder, "186001.jpg")));
            // TagLib reads the tags back: 320 kbps as chosen, title, performer, album, track 1,
            // one embedded picture, and lyrics equal to the .lrc file's text.
            using (TagLib.File song = TagLib.File.Create(Path.Combine(folder, "01 - 月光下的Love Song.mp3")))
            {
                Assert.Equal(320, song.Properties.AudioBitrate);
                Assert.Equal("月光下的Love Song", song.Tag.Title);
                Assert.Equal(new[] { "林晓月" }, song.Tag.Performers);
                Assert.Equal("月光集", song.Tag.Album);
                Assert.Equal(1u, song.Tag.Track);
                Assert.Equal(2008u, song.Tag.Year);
                Assert.Single(song.Tag.Pictures);
                Assert.Equal(File.ReadAllText(lrc), song.Tag.Lyrics);
            }
        }

        [Fact]
        public void QueueMenuPausesResumesAndDeletesTasks()
        {
            string folder = NewFolder("queue");
            Check("rdbDownBase", true);
            Check("rdbNameAuto", true);
            Source("wy");
            _app.Search("love");
            // Run together on the UI thread: queue every row with 128K priority, tick the download
            // timer once by hand, pause row 0 and delete row 1.
            _app.Ui(() =>
            {
                _app.Menu("gridMenu", "128K优先");
                _app.Call("timerDown_Tick", null, EventArgs.Empty);
                _app.Select("myDowngrid", 0);
                _app.Menu("downMenu", "暂停下载");
                _app.Select("myDowngrid", 1);
                _app.Menu("downMenu", "删除任务");
            });
            // The paused row remains alone while the others finish; the third song is checked by
            // its file.
            App.WaitFor(() => _app.RowCount("myDowngrid") == 1 && File.Exists(Path.Combine(folder, "02 - Beloved.mp3")), "the other tasks");
            Assert.Equal(new[] { "林晓月-月光下的Love Song", "0 KB/s", "用户暂停" }, _app.Row("myDowngrid", 0));
            // _list also ends with a single task, the paused one.
            Assert.Single(_app.Field<List<TaskInfo>>("_list"));

            _app.Select("myDowngrid", 0);
            // Resuming the paused task lets it finish and empties the queue.
            _app.Menu("downMenu", "开始下载");
            App.WaitFor(() => File.Exists(Path.Combine(folder, "01 - 月光下的Love Song.mp3")), "the resumed task");
            App.WaitFor(() => _app.RowCount("myDowngrid") == 0, "an empty queue");
            // The deleted task, row 1, never writes its file.
            Assert.False(File.Exists(Path.Combine(folder, "02 - Lovely Day.mp3")));
        }

        [Fact]
        public void HistoryDoubleClickOpensTheSongsFolder()
        {
            string folder = NewFolder("history");
            Check("rdbDownBase", true);
            // A single-song link gives exactly one row to download.
            _app.Search("http://y.qq.com/#type=song&id=003kZ7m41aQyEt");
            int history = _app.RowCount("myDownHistory");
            _app.Select("mySearchGrid", 0);
            _app.Menu("gridMenu", "快速下载");
            App.WaitFor(() => _app.RowCount("myDownHistory") > history, "the history row");
            var launches = App.Launches();
            // Double-clicking column 0 of the new history row must launch the file manager on the
            // download folder.
            _app.Ui(() => App.Raise(_app.Field<Control>("myDownHistory"), "OnCellMouseDoubleClick",
                new DataGridViewCellMouseEventArgs(0, history, 1, 1, new MouseEventArgs(MouseButtons.Left, 2, 1, 1, 0))));
            App.WaitFor(() => launches().Contains("Explorer.exe " + folder), "Explorer");
        }

        [Fact]
        public void DownloadSettingsChooseTheFolderPathNameQualityAndExtras()
        {
            string folder = Path.Combine(App.Home, "settings");
            // The folder exists before any download, so the later GetFiles call cannot fail for
            // lack of it.
            Directory.CreateDirectory(folder);
            _app.Ui(() =>
            {
                DuiBaseControl tab = _app.Field<DuiBaseControl>("tabDownSetting");
                // Switches to the download-settings tab by clicking the tab bar where that item is
                // drawn.
                App.Click(_app.Field<Control>("dSkinTabBar1"), tab.Location.X + 5, tab.Location.Y + 5);
            });
            // Post lets the modal folder dialog open while the test thread answers it, choosing
            // the folder and pressing OK.
            _app.Post(() => _app.Field<Button>("btnChangePath").PerformClick());
            App.AnswerDialog("OK", (form, dialog) => ((FolderBrowserDialog)dialog).SelectedPath = folder);
            App.WaitFor(() => Text("txtDownBase") == folder, "the chosen folder");
            _app.Ui(() =>
            {
                // User patterns: the folder is artist/album and the file is "artist - name"; the
                // user radio buttons below make them apply.
                _app.Field<Control>("txtPathType").Text = "%ARTIST%/%ALBUM%";
                _app.Field<Control>("txtNameType").Text = "%ARTIST% - %NAME%";
            });
            Check("rdbDownUser", true);
            Check("rdbNameUser", true);
            Check("rdbDown192", true);
            // With picture and lyrics off, the song must be the only file anywhere under the
            // folder.
            Check("chbDownPic", false);
            Check("chbDownLrc", false);
            Source("wy");
            _app.Search("love");
            _app.Select("mySearchGrid", 0);
            _app.Menu("gridMenu", "快速下载");

            // Worked path: %ARTIST%/%ALBUM% and %ARTIST% - %NAME% give folder/artist/album/artist
            // - name.mp3.
            string song = Path.Combine(folder, "林晓月", "月光集", "林晓月 - 月光下的Love Song.mp3");
            App.WaitFor(() => Directory.GetFiles(folder, "*", SearchOption.AllDirectories).SequenceEqual(new[] { song }), "the song alone in its folder");
            using (TagLib.File file = TagLib.File.Create(song))
            {
                // The 192 kbps bitrate follows rdbDown192.
                Assert.Equal(192, file.Properties.AudioBitrate);
            }
        }

        [Fact]
        public void SkinImageColourModesAndOpacityRepaintAndAreSaved()
        {
            // The test image is 100×200: red in the top 60 rows, blue in the bottom 60, and green
            // in the 80 between them. The colour modes take their colours from these bands.
            string image = Path.Combine(App.Home, "skin.png");
            using (Bitmap bitmap = new Bitmap(100, 200))
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                g.Clear(Color.Lime);
                g.FillRectangle(Brushes.Red, 0, 0, 100, 60);
                g.FillRectangle(Brushes.Blue, 0, 140, 100, 60);
                bitmap.Save(image, ImageFormat.Png);
            }
            Check("rdbColorUser", true);
            _app.SetField("_isShowed", false);
            _app.Post(() =>
            {
                var button = _app.Form.SystemButtons.First(b => b.Name == "btnSkin");
                App.Click(_app.Form, button.Location.X + 5, button.Location.Y + 5);
            });
            // The open dialog gets the image path typed into its first combo box whose text does
            // not start with "(". The colour dialog then returns 10,200,30.
            App.AnswerDialog("Open", (form, dialog) => form.Controls.OfType<ComboBox>().First(c => !c.Text.StartsWith("(")).Text = image);
            App.AnswerDialog("OK", (form, dialog) => ((ColorDialog)dialog).Color = Color.FromArgb(10, 200, 30));
            App.WaitFor(() => Settings.Default.BackImagePath == image, "the saved background");
            Assert.Equal("10,200,30", Settings.Default.UserColor);
            Color Bar() => _app.Ui(() => _app.Field<Control>("panelBtm").BackColor);
            // The bar shows the user colour at alpha 150.
            Assert.Equal(Color.FromArgb(150, 10, 200, 30), Bar());

            Check("rdbColorPicHeader", true);
            // Header mode takes the top band's red, and bottom mode the bottom band's blue.
            Assert.Equal(Color.FromArgb(150, 255, 0, 0), Bar());
            Assert.Equal(2, Settings.Default.MainColorMode);
            Check("rdbColorPicBtm", true);
            Assert.Equal(Color.FromArgb(150, 0, 0, 255), Bar());
            Check("rdbColorPic", true);
            Assert.Equal(1, Settings.Default.MainColorMode);
            // Whole-image average: red is 255·60/200 = 76.5, green 255·80/200 = 102 and blue 76.5,
            // so rounding either way lands in these ranges.
            int[] average = Settings.Default.UserColor.Split(',').Select(int.Parse).ToArray();
            Assert.InRange(average[0], 76, 77);
            Assert.InRange(average[1], 101, 102);
            Assert.InRange(average[2], 76, 77);

            _app.Ui(() =>
            {
                DSkinTrackBar opacity = _app.Field<DSkinTrackBar>("trackColorOpacity");
                // A click at the middle of the opacity slider sets the saved alpha. The bar and
                // tab bar use it, and the tab hover colour is 50 more opaque.
                App.Click(opacity, opacity.Width / 2, 5);
            });
            int alpha = Settings.Default.ColorOpacity;
            Assert.InRange(alpha, 50, 110);
            Assert.Equal(Color.FromArgb(alpha, average[0], average[1], average[2]), Bar());
            Assert.Equal(alpha, _app.Ui(() => _app.Field<Control>("dSkinTabBar1").BackColor.A));
            Assert.Equal(alpha + 50, _app.Ui(() => _app.Field<DSkinTabItem>("tabSearch").HoverColor.A));
        }

        [Fact]
        public void LogoOpensTheWebsiteAndTheCoverOpensTheSongsPicture()
        {
            var launches = App.Launches();
            // picLogo is a Button, so PerformClick runs its click handler, which must launch the
            // website.
            _app.Ui(() => _app.Field<Button>("picLogo").PerformClick());
            App.WaitFor(() => launches().Contains("xdg-open http://music-home.example"), "the website");

            Source("wy");
            _app.Search("love");
            DoubleClickRow(0);
            // Raises the cover's click directly; it must open the playing song's PicUrl.
            _app.Ui(() => App.Raise(_app.Field<Control>("picSong"), "OnClick", EventArgs.Empty));
            App.WaitFor(() => launches().Contains("xdg-open " + Songs[0].PicUrl), "the picture");
        }

        [Fact]
        public void ErrorsGoToTheDaysLogBesideTheProgram()
        {
            // The log is named by the day, in a log folder beside the program. Lines already there
            // are skipped by count.
            string log = Path.Combine(Application.StartupPath, "log", DateTime.Now.ToString("yyyy_MM_dd") + ".log");
            int before = File.Exists(log) ? File.ReadAllLines(log).Length : 0;
            _app.Search("http://y.qq.com/#type=song&id=002TuV8wXyZ1aB");
            DoubleClickRow(0);
            // Playing this row must fail to open its file, and a new line stamped with date and
            // time must carry that BASS error.
            Assert.Contains(File.ReadAllLines(log).Skip(before),
                line => Regex.IsMatch(line, @"^\d{4}-\d\d-\d\d \d\d:\d\d:\d\d Error=BASS_ERROR_FILEOPEN$"));
        }
    }
}
