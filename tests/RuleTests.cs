/*
 * Checks each rule of the main form by calling its private methods on a running program through
 * App. xUnit makes a new instance of this class per test, so each test gets its own program,
 * started in the constructor and closed in Dispose. Check and Type set radios and text boxes on
 * the UI thread before a call. The rules cover splitting a link into source, kind and id; choosing
 * a song URL by quality; building file names and folders; guessing an extension; play modes; tag
 * writing; empty search answers; the proxy switch; and download retries. Files go under App.Home,
 * and fetched URLs are read back from App.Requests.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using DSkin.DirectUI;
using MiviVio.Music;
using TagLib;
using TagLib.Id3v2;
using Xunit;
using File = System.IO.File;
using Tag = TagLib.Id3v2.Tag;

namespace MiviVio.Tests
{
    /// <summary>
    ///     The rules the jobs rest on, through the running program's own methods.
    /// </summary>
    public class RuleTests : IDisposable
    {
        /// <summary>
        /// The program for the current test; every helper and test below acts on it.
        /// </summary>
        private readonly App _app;

        public RuleTests()
        {
            _app = App.Start();
        }

        public void Dispose()
        {
            _app.Dispose();
        }

        /// <summary>
        /// Checking one radio unchecks the others in its group, so this picks one mode of that
        /// group. It runs on the UI thread, which owns the form's controls.
        /// </summary>
        private void Check(string radio)
        {
            _app.Ui(() => _app.Field<RadioButton>(radio).Checked = true);
        }

        /// <summary>
        /// Sets the Text of any control through the base Control type, on the UI thread like Check.
        /// </summary>
        private void Type(string box, string text)
        {
            _app.Ui(() => _app.Field<Control>(box).Text = text);
        }

        [Fact]
        public void GetSearhParamsCutsTheSourceKindAndIdFromEveryLinkKind()
        {
            // Each link maps to the expected source, kind and id. A channel link without a page
            // gets id 42_1, and page=3 gives 42_3. A query after an xm album id is dropped. An
            // unknown host leaves all three empty, so the joined text is just two spaces.
            var links = new Dictionary<string, string>
            {
                { "http://www.xiami.com/album/2100001", "xm album 2100001" },
                { "http://www.xiami.com/artist/3100001", "xm artist 3100001" },
                { "http://www.xiami.com/collect/4100001", "xm collect 4100001" },
                { "http://www.xiami.com/song/1770001", "xm song 1770001" },
                { "http://music.163.com/#/album?id=34001", "wy album 34001" },
                { "http://music.163.com/#/artist?id=12001", "wy artist 12001" },
                { "http://music.163.com/#/playlist?id=5001", "wy collect 5001" },
                { "http://music.163.com/#/song?id=186001", "wy song 186001" },
                { "http://music.baidu.com/album/7700001", "bd album 7700001" },
                { "http://music.baidu.com/artist/6600001", "bd artist 6600001" },
                { "http://music.baidu.com/songlist/5500001", "bd collect 5500001" },
                { "http://music.baidu.com/song/8800004", "bd song 8800004" },
                { "http://y.qq.com/#type=album&id=001RmH5kT8JpQw", "qq album 001RmH5kT8JpQw" },
                { "http://y.qq.com/#type=singer&id=0025NhlN2yWrP4", "qq artist 0025NhlN2yWrP4" },
                { "http://y.qq.com/#type=taoge&id=3512008", "qq collect 3512008" },
                { "http://y.qq.com/#type=song&id=002TuV8wXyZ1aB", "qq song 002TuV8wXyZ1aB" },
                { "http://www.kuwo.cn/album/560001/", "kw album 560001" },
                { "http://www.kuwo.cn/mingxing/xiaoman/", "kw artist xiaoman" },
                { "http://www.kuwo.cn/fang/pl_2300001", "kw collect 2300001" },
                { "http://www.kuwo.cn/yinyue/7149001/", "kw song 7149001" },
                { "http://www.kugou.com/yy/album/single/536001.html", "kg album 536001" },
                { "http://www.kugou.com/yy/singer/home/3520.html", "kg artist 3520" },
                { "http://www.kugou.com/yy/special/single/108001.html", "kg collect 108001" },
                { "http://www.kugou.com/song/32100001.html", "kg song 32100001" },
                { "http://www.duomi.com/album?id=9200001", "dm album 9200001" },
                { "http://www.duomi.com/singer?id=9300001", "dm artist 9300001" },
                { "http://www.duomi.com/taoge?id=9400001", "dm collect 9400001" },
                { "http://www.duomi.com/track?id=9100001", "dm song 9100001" },
                { "http://www.app-echo.com/channel/42", "echo album 42_1" },
                { "http://www.app-echo.com/channel/42?&page=3", "echo album 42_3" },
                { "http://www.app-echo.com/user/7001", "echo artist 7001" },
                { "http://www.app-echo.com/special/single/88", "echo collect 88" },
                { "http://www.app-echo.com/sound/1200001", "echo song 1200001" },
                { "http://v.yinyuetai.com/video/2340001", "yyt song 2340001" },
                { "http://www.xiami.com/album/2100001?artist=1", "xm album 2100001" },
                { "http://www.example.com/album/1", "  " },
            };
            foreach (var link in links)
            {
                // The link goes straight into the _searchText field, which is where GetSearhParams
                // finds it.
                _app.SetField("_searchText", link.Key);
                // The method has three out parameters. Reflection writes their values back into
                // the argument array, so this array is both the input and the place to read
                // results from.
                object[] found = new object[3];
                typeof(MainFrm).GetMethod("GetSearhParams", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .Invoke(_app.Form, found);
                // The slots come back as source, id, kind, so they are reordered here to match the
                // expected source kind id text.
                Assert.Equal(link.Value, found[0] + " " + found[2] + " " + found[1]);
            }
        }

        [Fact]
        public void GetSongUrlFallsBackAlongEachQualityChain()
        {
            // Each letter in kinds turns on one URL: F flac, A aac, S sq, H hq. LqUrl is always L.
            // A missing flac or sq is null, but a missing aac or hq is an empty string, so the
            // fallback must treat both as absent.
            SongResult Song(string kinds) => new SongResult
            {
                FlacUrl = kinds.Contains('F') ? "F" : null, AacUrl = kinds.Contains('A') ? "A" : "",
                SqUrl = kinds.Contains('S') ? "S" : null, HqUrl = kinds.Contains('H') ? "H" : "", LqUrl = "L",
            };
            string Url(string kinds, string type) => (string)_app.Call("GetSongUrl", Song(kinds), type);

            // Worked chains from these asserts: ws and flac try F, then A, and end at L. allws
            // reaches S when F and A are missing. ape tries A before F, and allape falls to F
            // without A. sq falls to H, hq falls to L, and lq or an unknown type gives L.
            Assert.Equal("F", Url("FASH", "ws"));
            Assert.Equal("A", Url("ASH", "flac"));
            Assert.Equal("S", Url("SH", "allws"));
            Assert.Equal("L", Url("", "flac"));
            Assert.Equal("A", Url("FASH", "ape"));
            Assert.Equal("F", Url("FSH", "allape"));
            Assert.Equal("H", Url("FAH", "sq"));
            Assert.Equal("L", Url("FAS", "hq"));
            Assert.Equal("L", Url("FASH", "lq"));
            Assert.Equal("L", Url("FASH", "unknown"));
            // quick takes its quality from the checked download radio. On the same full song, ws
            // gives F, 320 gives S, 192 gives H and 128 gives L.
            Check("rdbDownws");
            Assert.Equal("F", Url("FASH", "quick"));
            Check("rdbDown320");
            Assert.Equal("S", Url("FASH", "quick"));
            Check("rdbDown192");
            Assert.Equal("H", Url("FASH", "quick"));
            Check("rdbDown128");
            Assert.Equal("L", Url("FASH", "quick"));
        }

        [Fact]
        public void GetSongNameFillsTheAutomaticOrTheUsersTemplate()
        {
            _app.SetField("_searchText", "http://music.163.com/#/album?id=34001");
            string Name(string track, string file) =>
                (string)_app.Call("GetSongName", new SongResult { Artist = "AC/DC", SongName = "Back: In Black?", TrackNum = track }, file);

            // txtNameType holds a template, but rdbNameAuto does not use it. Track 3 is padded to
            // 03 and joined to the title. The colon and question mark are removed, and the
            // extension comes from after the last dot, so x.y.flac gives .flac. An empty track
            // leaves only the title.
            Type("txtNameType", "%NAME%");
            Check("rdbNameAuto");
            Assert.Equal("03 - Back In Black.mp3", Name("3", "1.mp3"));
            Assert.Equal("Back In Black.flac", Name("", "x.y.flac"));
            // With rdbNameUser, the template is trimmed and filled. %ARTIST% becomes ACDC with the
            // slash removed, and %INDEX% keeps 112 as given, so the result is ACDC - 112. Back In
            // Black.mp3.
            Check("rdbNameUser");
            Type("txtNameType", " %ARTIST% - %INDEX%. %NAME% ");
            Assert.Equal("ACDC - 112. Back In Black.mp3", Name("112", "1.mp3"));
        }

        [Fact]
        public void GetDownPathFollowsEachPathModeAndPlaceholder()
        {
            // The values hold a slash, a trailing dot and a star, so each path below shows these
            // removed: ACDC, Back in Black, Atlantic.
            var song = new SongResult
            {
                Artist = "AC/DC", Album = "Back in Black.", CollectName = "", Year = "1980-07-25", Disc = "2", Company = "Atlantic*",
            };
            string Path(string search)
            {
                _app.SetField("_searchText", search);
                return (string)_app.Call("GetDownPath", song);
            }

            // Under rdbDownBase, the 程序根目录 prefix is replaced by Application.StartupPath, and no
            // other folder is added.
            Type("txtDownBase", "程序根目录/Music");
            Check("rdbDownBase");
            Assert.Equal(Application.StartupPath + "/Music", Path("http://music.163.com/#/album?id=1"));
            Type("txtDownBase", "/base");
            // rdbDownAuto adds one folder chosen by the link kind. It uses the album for an album
            // link, the artist for an artist link and CollectName for a collect link. Plain search
            // words add nothing. An empty CollectName becomes 默认精选集 followed by one or two digits.
            Check("rdbDownAuto");
            Assert.Equal("/base/Back in Black", Path("http://music.163.com/#/album?id=1"));
            Assert.Equal("/base/ACDC", Path("http://y.qq.com/#type=singer&id=1"));
            Assert.Matches("^/base/默认精选集\\d{1,2}$", Path("http://www.duomi.com/taoge?id=1"));
            song.CollectName = "夜/曲";
            Assert.Equal("/base/夜曲", Path("http://music.baidu.com/songlist/1"));
            Assert.Equal("/base", Path("Back in Black"));

            Check("rdbDownUser");
            // Backslashes and doubled slashes collapse to single separators. %YEAR% keeps only
            // 1980 of the Year value, while %DATE% keeps the full 1980-07-25.
            Type("txtPathType", "%ARTIST%\\%YEAR%//%ALBUM%/Disc %DISC%/%COMP%/%DATE%/mp3");
            Assert.Equal("/base/ACDC/1980/Back in Black/Disc 2/Atlantic/1980-07-25/mp3", Path("love"));
            // An empty Album and a null Company drop their folders entirely, so Disc 2 follows
            // 1980 directly with no empty segment.
            song.Album = "";
            song.Company = null;
            Assert.Equal("/base/ACDC/1980/Disc 2/1980-07-25/mp3", Path("love"));
        }

        [Fact]
        public void GetFormatTypeGuessesTheExtensionFromTheUrl()
        {
            // A .flac ending matches in any case. flac anywhere in the URL wins over a later .aac
            // ending, and a URL with no known ending gives .mp3.
            var urls = new Dictionary<string, string>
            {
                { "http://m.example/a.FLAC", ".flac" }, { "http://m.example/flac/a.aac", ".flac" }, { "http://m.example/a.aac", ".aac" },
                { "http://m.example/a.ape", ".ape" }, { "http://m.example/a.ogg", ".ogg" }, { "http://m.example/a.mp3", ".mp3" },
                { "http://m.example/a", ".mp3" },
            };
            Assert.All(urls, url => Assert.Equal(url.Value, _app.Call("GetFormatType", url.Key)));
        }

        [Fact]
        public void PlayModesOutsideTheCycleShowAsSequentialAndRandomPlayReachesEveryRow()
        {
            // 7 is outside the play-mode cycle, and InitPlayMode shows it with the sequential-play
            // label.
            _app.SetField("_playMode", 7);
            _app.Call("InitPlayMode");
            Assert.Equal("顺序播放", _app.Ui(() => _app.Field<DuiLabel>("labPlayMode").Text));

            // Page 2 of this channel gives exactly two rows, so random play has only indexes 0 and
            // 1 to reach.
            _app.Search("http://www.app-echo.com/channel/42?&page=2");
            Assert.Equal(2, _app.RowCount("mySearchGrid"));
            _app.SetField("_playMode", 1);
            var played = new HashSet<int>();
            // Each next click in mode 1 picks a random row, and over twelve clicks both indexes
            // must appear in the set.
            for (int i = 0; i < 12; i++)
            {
                _app.Call("btnNext_MouseClick", null, null);
                played.Add(_app.Field<int>("_currentPlayIndex"));
                Thread.Sleep(137);
            }
            _app.SetField("_playMode", 0);
            Assert.Equal(new[] { 0, 1 }, played.OrderBy(i => i));
        }

        [Fact]
        public void ChangeId3MovesTheSongAndWritesEveryTagToMp3AndFlac()
        {
            // Plain search words with rdbNameAuto give the 03 - title file name. The lyric and
            // picture boxes are off, yet the written tag must still carry the lyrics and one front
            // cover.
            _app.SetField("_searchText", "love");
            Check("rdbNameAuto");
            _app.Ui(() => _app.Field<CheckBox>("chbDownLrc").Checked = _app.Field<CheckBox>("chbDownPic").Checked = false);
            string temp = System.IO.Path.Combine(App.Home, "id3-temp");
            Directory.CreateDirectory(temp);
            // The test runs once for an mp3 and once for a flac file, each with its own target
            // folder named after the extension.
            foreach (string url in new[] { "http://media.example/wy/186001_192.mp3", "http://media.example/wy/186001.flac" })
            {
                string extension = System.IO.Path.GetExtension(url);
                string folder = System.IO.Path.Combine(App.Home, "id3" + extension);
                Directory.CreateDirectory(folder);
                var song = new SongResult
                {
                    SongId = "186001", SongName = "月光下的Love Song", Artist = "林晓月;陈默;", Album = "月光集", AlbumArtist = "林晓月",
                    TrackNum = "3", Year = "2008-05-01", Company = "晓月唱片", Language = "国语", Length = "4000", SubTitle = "电影插曲",
                    LrcUrl = "http://media.example/wy/186001.lrc",
                };
                string lyrics;
                using (WebClient web = new WebClient { Encoding = System.Text.Encoding.UTF8 })
                {
                    // The song goes into temp under the task's file name, and the cover goes into
                    // the target folder as 186001.jpg. The lyrics text is kept to compare with the
                    // tag.
                    web.DownloadFile(url, System.IO.Path.Combine(temp, "186001" + extension));
                    web.DownloadFile("http://media.example/wy/186001.jpg", System.IO.Path.Combine(folder, "186001.jpg"));
                    lyrics = web.DownloadString(song.LrcUrl);
                }
                // ChangeId3 takes the file from the task's szSavePath and szFilename and moves it
                // to OriginalFolder under the automatic name. Afterwards that folder holds only
                // the renamed song, so the cover file is gone as well.
                _app.Call("ChangeId3", new TaskInfo
                {
                    SrResult = song, OriginalFolder = folder,
                    TaskParam = new Xl.DownTaskParam { szSavePath = temp, szFilename = "186001" + extension },
                });

                Assert.Equal(new[] { System.IO.Path.Combine(folder, "03 - 月光下的Love Song" + extension) }, Directory.GetFiles(folder));
                using (TagLib.File file = TagLib.File.Create(Directory.GetFiles(folder)[0]))
                {
                    Tag tag = (Tag)file.GetTag(TagTypes.Id3v2);
                    Assert.Equal(3, tag.Version);
                    Assert.Equal("月光下的Love Song", tag.Title);
                    Assert.Equal(new[] { "林晓月", "陈默" }, tag.Performers);
                    Assert.Equal(new[] { "林晓月" }, tag.AlbumArtists);
                    Assert.Equal("月光集", tag.Album);
                    Assert.Equal(3u, tag.Track);
                    Assert.Equal(2008u, tag.Year);
                    Assert.Equal("示例电台", tag.Copyright);
                    Assert.Equal(lyrics, tag.Lyrics);
                    Assert.Equal(PictureType.FrontCover, tag.Pictures.Single().Type);
                    // Each entry is a frame id and its expected text, split on the space and read
                    // as a raw text frame.
                    foreach (var frame in new[] { "TPUB 晓月唱片", "TLAN 国语", "TLEN 4000", "TIT3 电影插曲" })
                    {
                        Assert.Equal(frame.Split(' ')[1], TextInformationFrame.Get(tag, frame.Split(' ')[0], false).Text.Single());
                    }
                }
            }
        }

        [Fact]
        public void SearchActionGivesAnEmptyListForAnEmptyOrAFailedAnswer()
        {
            // No hits, an empty source and kind, and kind lyric all give an empty list. The same
            // id with kind song gives exactly one result.
            Assert.Empty(SearchAction.Search("没有这首歌", 1, "wy"));
            Assert.Empty(SearchAction.Search("1", "", ""));
            Assert.Empty(SearchAction.Search("186001", "wy", "lyric"));
            Assert.Single(SearchAction.Search("186001", "wy", "song"));
        }

        [Fact]
        public void AProxyThatCannotBeUsedGivesNoResultsAndTurningItOffUsesTheDefault()
        {
            Type("txtIp", "127.0.0.1");
            // A port that is not a number makes the proxy unusable. The search then ends in the
            // no-results row rather than going around the proxy. Unchecking chbProxy goes back to
            // the default proxy, and the song is found again.
            Type("txtPort", "不是端口");
            _app.Ui(() => _app.Field<CheckBox>("chbProxy").Checked = true);
            _app.Search("月光");
            Assert.Equal("没有搜索到任何结果！", _app.Row("mySearchGrid", 0)[1]);
            _app.Ui(() => _app.Field<CheckBox>("chbProxy").Checked = false);
            _app.Search("月光");
            Assert.Contains("月光", string.Join("|", _app.Row("mySearchGrid", 0)));
        }

        [Fact]
        public void AFailedDownloadIsRetriedOnceWithCopyUrlThenDropped()
        {
            string folder = System.IO.Path.Combine(App.Home, "retry");
            Type("txtDownBase", folder);
            Check("rdbDownBase");
            // The LqUrl of this found song fails. A quick download must request it, then CopyUrl,
            // and end with one mp3 and an empty download grid.
            _app.Search("http://y.qq.com/#type=song&id=002TuV8wXyZ1aB");
            SongResult broken = _app.Field<List<SongResult>>("_srList")[0];
            _app.Select("mySearchGrid", 0);
            _app.Menu("gridMenu", "快速下载");
            App.WaitFor(() => Directory.GetFiles(folder, "*.mp3").Length == 1 && _app.RowCount("myDowngrid") == 0, "the song from CopyUrl");
            Assert.Contains(broken.LqUrl, App.Requests);
            Assert.Contains(broken.CopyUrl, App.Requests);

            // Both URLs of this song fail, so after its one CopyUrl try the task must leave both
            // myDowngrid and _list.
            var lost = new SongResult
            {
                SongId = "404", SongName = "无处可寻", Artist = "无名",
                LqUrl = "http://media.example/lost/404.mp3", CopyUrl = "http://media.example/lost/404-copy.mp3",
            };
            // Today's log is a yyyy_MM_dd.log file in the log folder under the startup path. The
            // lines already there are counted so that only new lines are searched for one ending
            // in 404.
            string log = System.IO.Path.Combine(Application.StartupPath, "log", DateTime.Now.ToString("yyyy_MM_dd") + ".log");
            int before = File.Exists(log) ? File.ReadAllLines(log).Length : 0;
            Assert.True((bool)_app.Call("AddDownTask", lost, "lq"));
            App.WaitFor(() => _app.RowCount("myDowngrid") == 0 && _app.Field<List<TaskInfo>>("_list").Count == 0, "the task to be dropped");
            Assert.Contains(lost.CopyUrl, App.Requests);
            // The mp3 from the earlier song is still the only file, because the lost song writes
            // none.
            Assert.Single(Directory.GetFiles(folder, "*.mp3"));
            Assert.Contains(File.ReadAllLines(log).Skip(before), line => line.EndsWith(" 404"));
        }
    }
}
