/*
 * Handles the main window's events for playback, search, the result grid and its menus, downloads
 * and settings, and all of them share the form's fields. A search puts its text in _searchText and
 * its page in _pageIndex. Seach then runs on a thread-pool thread: it turns a pasted URL into a
 * source code, kind and id through GetSearhParams, or sends keywords with _type, and fills
 * mySearchGrid from _srList through ControlThreadSafe. Grid rows are numbered from 1, and the menu
 * handlers turn that number back into an _srList index. Play and AddDownTask choose a URL by
 * quality through GetSongUrl.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Un4seen.Bass;
using MiviVio.Music;
using System.IO;
using DSkin.Forms;
using System.Net;
using System.Text.RegularExpressions;
using MiviVio.Properties;
using Application = System.Windows.Forms.Application;
namespace MiviVio
{
    public partial class MainFrm : DSkinForm
    {
        #region "事件"
        #region "播放部分"
        /// <summary>
        ///     移动进度条
        /// </summary>
        private void timeProgress_MouseUp(object sender, MouseEventArgs e)
        {
            // The drag flag is cleared before the seek, so the drag state ends even if one of the
            // Bass calls below fails.
            _isDrag = false;
            int postion = timeProgress.Value;
            // The channel length is in bytes and is converted to seconds, so the slider fraction
            // can be turned into a time position.
            long length = Bass.BASS_ChannelGetLength(_stream);
            double totalSeconds = Bass.BASS_ChannelBytes2Seconds(_stream, length);
            // Maps the slider's share of its range onto the track length. For example, Value 250
            // with Maximum 1000 on a 200-second track gives 250 * 200 / 1000 = 50 seconds.
            var seconds = postion * totalSeconds / timeProgress.Maximum;
            Bass.BASS_ChannelSetPosition(_stream, seconds);
        }
        /// <summary>
        ///     调节音量
        /// </summary>
        private void trackVolume_ValueChanged(object sender, EventArgs e)
        {
            // While muted, slider changes are ignored. Muting sets trackVolume.Value to 0, which
            // raises this handler, and the early return keeps _currentVolume at the volume from
            // before the mute.
            if (_isSlient) return;
            int volume = trackVolume.Value;
            try
            {
                // Bass takes volume as a float, and the slider value is divided by 100, so a value
                // of 75 becomes 0.75.
                if (Bass.BASS_ChannelSetAttribute(_stream, BASSAttribute.BASS_ATTRIB_VOL, volume / 100f))
                {
                    // _currentVolume changes only when Bass accepts the new volume. It is the
                    // value that unmuting restores and that is saved on close.
                    _currentVolume = volume;
                }
            }
            catch (Exception ex)
            {
                AddLog(ex.ToString());
            }
        }
        /// <summary>
        ///     设置是否静音
        /// </summary>
        private void btnVolume_MouseClick(object sender, DSkin.DirectUI.DuiMouseEventArgs e)
        {
            // The mute toggle only changes state and icons when Bass accepts the new volume, so a
            // failed call leaves the button as it was.
            if (!_isSlient)
            {
                if (Bass.BASS_ChannelSetAttribute(_stream, BASSAttribute.BASS_ATTRIB_VOL, 0f))
                {
                    // _isSlient is set before the slider is moved to 0, so the ValueChanged
                    // handler returns early and does not overwrite _currentVolume with 0.
                    _isSlient = true;
                    trackVolume.Value = 0;
                    btnVolume.NormalImage = Resources.sound_2;
                    btnVolume.HoverImage = Resources.sound_2hover;
                    // The pressed image shows the icon of the opposite state, as a preview of what
                    // the click will switch to.
                    btnVolume.PressedImage = Resources.soundhover;
                }
            }
            else
            {
                // Unmuting sets the channel back to the volume saved before the mute, scaled by
                // 100 in the same way as the slider handler.
                if (Bass.BASS_ChannelSetAttribute(_stream, BASSAttribute.BASS_ATTRIB_VOL, _currentVolume / 100f))
                {
                    // The flag is cleared before the slider is moved, so the ValueChanged handler
                    // runs normally and applies the same volume again.
                    _isSlient = false;
                    trackVolume.Value = _currentVolume;
                    btnVolume.NormalImage = Resources.sound;
                    btnVolume.HoverImage = Resources.soundhover;
                    btnVolume.PressedImage = Resources.sound_2hover;
                }
            }
        }
        /// <summary>
        ///     官网
        /// </summary>
        private void picLogo_Click(object sender, EventArgs e)
        {
            // Opens a fixed address in the default browser, using the browser path from
            // CommonHelper.
            Process.Start(CommonHelper.GetDefaultWebBrowserFilePath(), "http://music-home.example");

        }
        #endregion
        #region "搜索部分"
        /// <summary>
        ///  搜索
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            // The trimmed text is kept in _searchText and the box is emptied. Seach writes
            // _searchText back into the box when the search finishes.
            string searchStr = txtSearch.Text.Trim();
            txtSearch.Text = "";
            _searchText = searchStr;
            // A new search always starts from the first page, and the Seach call below uses this
            // page number for keyword searches.
            _pageIndex = 1;
            // Switches to the first tab so the result grid is visible while the background search
            // runs.
            myMainTab.SelectedIndex = 0;
            Seach();
        }
        /// <summary>
        ///     搜索方法
        /// </summary>
        private void Seach()
        {

            // The search runs on a thread-pool thread so the window keeps responding, and every
            // control access inside goes through ControlThreadSafe.
            ThreadPool.QueueUserWorkItem(delegate
             {
                 // Search button, grid and text box are disabled for the whole search, which
                 // blocks a second search or row clicks on a list that is being replaced.
                 ControlThreadSafe(txtSearch, () => btnSearch.Enabled = mySearchGrid.Enabled = txtSearch.Enabled = false);
                 // Any text containing "http" is treated as a link. It is parsed into a source
                 // code, kind and id, and the page number is not sent.
                 if (_searchText.Contains("http"))
                 {
                     string type;
                     string id;
                     string subTitle;
                     GetSearhParams(out type, out id, out subTitle);
                     _srList = SearchAction.Search(id, type, subTitle);
                 }
                 else
                 {
                     // A keyword search needs a source. With none chosen in the menu, "wy" is
                     // used, and because _type itself is set, the default persists.
                     if (string.IsNullOrEmpty(_type))
                         _type = "wy";//网易云音乐
                     _srList = SearchAction.Search(_searchText, _pageIndex, _type);
                 }
                 // _srList has already been replaced here, so the grid is rebuilt from the new
                 // results, or shows a no-results row if the search returned nothing.
                 LoadResultsToDgv();
                 ControlThreadSafe(txtSearch, () =>
                     {
                         txtSearch.Text = _searchText;
                         btnSearch.Enabled = mySearchGrid.Enabled = txtSearch.Enabled = true;
                     });
                 // The play index is reset because it pointed into the old result list.
                 // picSong_Click uses it to find the current song.
                 _currentPlayIndex = 0;
             });
        }
        /// <summary>
        /// Finds which source a pasted link belongs to by testing host substrings in order, so the
        /// first match wins. Each branch sets type to a source code, subTitle to one of album,
        /// artist, collect or song, and id from the link. Regex.Match(...).Value is an empty string
        /// when nothing matches, so a link without the expected pattern gives an empty id instead
        /// of an exception.
        /// </summary>
        private void GetSearhParams(out string type, out string id, out string subTitle)
        {
            if (_searchText.Contains("xiami.com"))
            {
                type = "xm";
                // Path words are tested from album down to song. A link such as ".../album/123"
                // gives subTitle "album" and id "123". A link matching none of the words is
                // treated as a song.
                if (_searchText.Contains("album"))
                {
                    subTitle = "album";
                    id = Regex.Match(_searchText, @"(?<=album/)\d+").Value;
                }
                else if (_searchText.Contains("artist"))
                {
                    subTitle = "artist";
                    id = Regex.Match(_searchText, @"(?<=artist/)\d+").Value;
                }
                else if (_searchText.Contains("collect"))
                {
                    subTitle = "collect";
                    id = Regex.Match(_searchText, @"(?<=collect/)\d+").Value;
                }
                else
                {
                    subTitle = "song";
                    id = Regex.Match(_searchText, @"(?<=song/)\d+").Value;
                }
            }
            else if (_searchText.Contains("music.163"))
            {
                type = "wy";
                if (_searchText.Contains("album")) subTitle = "album";
                else if (_searchText.Contains("artist")) subTitle = "artist";
                else if (_searchText.Contains("playlist")) subTitle = "collect";
                else subTitle = "song";
                // In this branch the id always comes from the "id=" query parameter, whatever the
                // kind, and "playlist" links are mapped to "collect".
                id = Regex.Match(_searchText, "(?<=id=)\\d+").Value;
            }
            else if (_searchText.Contains("music.baidu.com/"))
            {
                type = "bd";
                if (_searchText.Contains("album"))
                {
                    subTitle = "album";
                    id = Regex.Match(_searchText, @"(?<=album/)\d+").Value;
                }
                else if (_searchText.Contains("artist"))
                {
                    subTitle = "artist";
                    id = Regex.Match(_searchText, @"(?<=artist/)\d+").Value;
                }
                else if (_searchText.Contains("songlist"))
                {
                    subTitle = "collect";
                    id = Regex.Match(_searchText, @"(?<=songlist/)\d+").Value;
                }
                else
                {
                    subTitle = "song";
                    id = Regex.Match(_searchText, @"(?<=song/)\d+").Value;
                }
            }
            else if (_searchText.Contains("y.qq.com/"))
            {
                type = "qq";
                // Here the id pattern is \w+, not \d+, so letters are also accepted, and it is
                // taken before the kind is known.
                id = Regex.Match(_searchText, "(?<=id=)\\w+").Value;
                if (_searchText.Contains("album")) subTitle = "album";
                else if (_searchText.Contains("singer")) subTitle = "artist";
                else if (_searchText.Contains("taoge")) subTitle = "collect";
                else subTitle = "song";
            }
            else if (_searchText.Contains("kuwo.cn/"))
            {
                type = "kw";
                if (_searchText.Contains("album"))
                {
                    subTitle = "album";
                    id = Regex.Match(_searchText, "(?<=album/)\\d+").Value;
                }
                else if (_searchText.Contains("mingxing"))
                {
                    subTitle = "artist";
                    // Artist ids in this branch may contain letters (\w+), while collect ids are
                    // the digits after "pl_" and song ids the digits after "yinyue/".
                    id = Regex.Match(_searchText, "(?<=mingxing/)\\w+").Value;
                }
                else if (_searchText.Contains("fang"))
                {
                    subTitle = "collect";
                    id = Regex.Match(_searchText, "(?<=pl_)\\d+").Value;
                }
                else
                {
                    subTitle = "song";
                    id = Regex.Match(_searchText, "(?<=yinyue/)\\d+").Value;
                }
            }
            else if (_searchText.Contains("kugou.com/"))
            {
                type = "kg";
                if (_searchText.Contains("album"))
                {
                    subTitle = "album";
                    // Each kind has its own path prefix here, for example "album/single/" before
                    // the id digits.
                    id = Regex.Match(_searchText, "(?<=album/single/)\\d+").Value;
                }
                else if (_searchText.Contains("singer"))
                {
                    subTitle = "artist";
                    id = Regex.Match(_searchText, "(?<=singer/home/)\\d+").Value;
                }
                else if (_searchText.Contains("special"))
                {
                    subTitle = "collect";
                    id = Regex.Match(_searchText, "(?<=special/single/)\\d+").Value;
                }
                else
                {
                    subTitle = "song";
                    id = Regex.Match(_searchText, "(?<=song/)\\d+").Value;
                }
            }
            else if (_searchText.Contains("duomi.com/"))
            {
                type = "dm";
                id = Regex.Match(_searchText, "(?<=id=)\\d+").Value;
                if (_searchText.Contains("album")) subTitle = "album";
                else if (_searchText.Contains("singer")) subTitle = "artist";
                else if (_searchText.Contains("taoge")) subTitle = "collect";
                else subTitle = "song";
            }
            else if (_searchText.Contains("app-echo.com/"))
            {
                type = "echo";
                if (_searchText.Contains("channel"))
                {
                    subTitle = "album";
                    // Group 1 is the channel number. Group 2 is an optional page taken from
                    // "page=" after any non-word characters. "channel/123?&page=3" gives id
                    // "123_3", and "channel/123" with no page gives "123_1".
                    Match m = Regex.Match(_searchText, @"(?<=channel/)(\d+)(?:\W*page=(\d+))?");
                    if (string.IsNullOrEmpty(m.Groups[2].Value))
                        id = m.Groups[1].Value + "_1";
                    else id = m.Groups[1].Value + "_" + m.Groups[2].Value;
                }
                else if (_searchText.Contains("user"))
                {
                    subTitle = "artist";
                    id = Regex.Match(_searchText, "(?<=user/)\\d+").Value;
                }
                else if (_searchText.Contains("special"))
                {
                    subTitle = "collect";
                    id = Regex.Match(_searchText, "(?<=special/single/)\\d+").Value;
                }
                else
                {
                    subTitle = "song";
                    id = Regex.Match(_searchText, "(?<=sound/)\\d+").Value;
                }
            }
            else if (_searchText.Contains("yinyuetai.com/"))
            {
                // Only one kind is recognised for this host. The id is the digits after "video/",
                // and these results are later opened in a browser instead of being played.
                type = "yyt";
                subTitle = "song";
                id = Regex.Match(_searchText, "(?<=video/)\\d+").Value;
            }

            else
            {
                // An unrecognised link gives empty strings for all three values, and
                // SearchAction.Search is then called with them.
                type = "";
                subTitle = "";
                id = "";
            }
        }
        /// <summary>
        ///  加载结果到表格中
        /// </summary>
        private void LoadResultsToDgv()
        {

            // A null list and an empty list get the same placeholder row. Its first cell is empty,
            // and the menu handlers check for that to skip it.
            if (_srList == null)
            {
                ControlThreadSafe(mySearchGrid, () =>
                {
                    mySearchGrid.Rows.Clear();
                    mySearchGrid.Rows.Add("", "没有搜索到任何结果！", "请更换关键词", "", "", "");
                });
                return;
            }
            if (_srList.Count <= 0)
            {
                ControlThreadSafe(mySearchGrid, () =>
                {
                    mySearchGrid.Rows.Clear();
                    mySearchGrid.Rows.Add("", "没有搜索到任何结果！", "请更换关键词", "", "", "");
                });
                return;
            }
            // The grid is rebuilt on the UI thread in a single Invoke, so the clear and all the
            // adds run together.
            ControlThreadSafe(mySearchGrid, () =>
            {
                mySearchGrid.Rows.Clear();
                // The first column holds a 1-based number, and the menu handlers subtract 1 from
                // it to get the _srList index.
                int i = 1;
                foreach (SongResult sr in _srList)
                {
                    if (sr != null)
                    {
                        // Column use depends on the result type. "fs" shows AlbumArtist and
                        // SubTitle; "bdy" puts SubTitle in the second column and Year in the
                        // fourth; "yyt" shows Size and TrackNum with no MV marker; every other
                        // type shows Album and TrackNum. "--MV" is added to the bit rate when
                        // MvUrl is set.
                        if (sr.Type == "fs")
                            mySearchGrid.Rows.Add(i, sr.Artist, sr.SongName, sr.AlbumArtist, sr.SubTitle,
                                sr.BitRate + (string.IsNullOrEmpty(sr.MvUrl) ? "" : "--MV"));
                        else if (sr.Type == "bdy")
                            mySearchGrid.Rows.Add(i, sr.SubTitle, sr.SongName, sr.Year, sr.SubTitle,
                            sr.BitRate + (string.IsNullOrEmpty(sr.MvUrl) ? "" : "--MV"));
                        else if (sr.Type == "yyt")
                            mySearchGrid.Rows.Add(i, sr.Artist, sr.SongName, sr.Size, sr.TrackNum,
                                sr.BitRate);

                        else mySearchGrid.Rows.Add(i, sr.Artist, sr.SongName, sr.Album, sr.TrackNum,
                                sr.BitRate + (string.IsNullOrEmpty(sr.MvUrl) ? "" : "--MV"));
                    }
                    // The counter also goes up for null entries, which get no row, so a displayed
                    // number minus 1 is still that song's _srList index.
                    i++;
                }
            });
        }
        /// <summary>
        ///     回车搜索事件
        /// </summary>
        private void txtSearch_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyData must equal Enter exactly, so Enter combined with a modifier key does not
            // start a search.
            if (e.KeyData == Keys.Enter)
            {
                // The EventArgs are passed as null. btnSearch_Click does not read them.
                btnSearch_Click(btnSearch, null);
            }
        }
        /// <summary>
        ///  控件线程安全
        /// </summary>
        private void ControlThreadSafe(Control control, MethodInvoker function)
        {
            // A null delegate or control is a no-op. Any exception, including one thrown by the
            // delegate, is written to the console and never reaches the caller.
            try
            {
                if (function == null || control == null) return;
                // Invoke is synchronous, so a background caller waits until the UI thread has run
                // the delegate. Seach's order of disable, load and re-enable depends on this.
                if (control.InvokeRequired)
                {
                    control.Invoke(function);
                }
                else
                {
                    function();
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
        }
        /// <summary>
        /// The row index is used directly as the _srList index. The bounds check rejects header
        /// clicks (RowIndex -1) and rows beyond the list.
        /// </summary>
        private void mySearchGrid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            int index = e.RowIndex;
            if (_srList == null || _srList.Count <= index || index < 0)
                return;
            // "bdy" and "yyt" results are not played. Their SqUrl is opened in the default
            // browser.
            if (_srList[index].Type == "bdy" || _srList[index].Type == "yyt")
            {
                Process.Start(CommonHelper.GetDefaultWebBrowserFilePath(), _srList[index].SqUrl);
            }
            else Play(index);
        }
        /// <summary>
        ///     播放指定序号的mp3
        /// </summary>
        private void Play(int index)
        {
            // The index is stored first so picSong_Click and other users of _currentPlayIndex
            // refer to the song now playing.
            _currentPlayIndex = index;
            SongResult result = _srList[index];
            // "sq" is the default when no listen-quality radio is checked. Each later check
            // overrides the earlier ones.
            string type = "sq";
            if (rdbListen128.Checked)
                type = "lq";
            if (rdbListen192.Checked)
                type = "hq";
            if (rdbListen320.Checked)
                type = "sq";
            if (rdbListenws.Checked)
                type = "ws";
            string songUrl = GetSongUrl(result, type);
            // If the chosen URL contains "ape", it is fetched again with the "sq" preference,
            // which never looks at FlacUrl or AacUrl.
            if (songUrl.Contains("ape"))
            {
                songUrl = GetSongUrl(result, "sq");
            }
            PlaySong(songUrl);
            // The cover, song label and play-button icons are updated after PlaySong is called,
            // from the same result.
            picSong.ImageLocation = result.PicUrl;
            labSongName.Text = result.Artist + " - " + result.SongName;
            btnPlay.NormalImage = Resources.zan;
            btnPlay.HoverImage = Resources.zanhover;
            btnPlay.PressedImage = Resources.playhover;
        }
        /// <summary>
        ///  获取当前选择下载的音质歌曲下载链接
        /// </summary>
        private string GetSongUrl(SongResult srResult, string type)
        {
            // "quick" means use the download-quality radios instead of a fixed quality. For
            // example, with rdbDown192 checked it becomes "hq", and with none of ws, 320 or 192
            // checked it becomes "lq".
            if (type == "quick")
            {
                if (rdbDownws.Checked)
                    type = "ws";
                else if (rdbDown320.Checked)
                    type = "sq";
                else if (rdbDown192.Checked)
                    type = "hq";
                else type = "lq";
            }
            // An "all" prefix from the download-all menu tags is removed before matching, so
            // "allsq" selects the same chain as "sq".
            switch (type.Replace("all", ""))
            {
                case "ws":
                case "flac":
                    // Each case walks down to the best URL that is not empty. For "ws"/"flac" the
                    // order is Flac, Aac, Sq, Hq, Lq, so with no FlacUrl but an AacUrl the AacUrl
                    // is returned. The last step returns LqUrl even if it is empty.
                    return string.IsNullOrEmpty(srResult.FlacUrl) ? string.IsNullOrEmpty(srResult.AacUrl) ? string.IsNullOrEmpty(srResult.SqUrl) ? string.IsNullOrEmpty(srResult.HqUrl) ? srResult.LqUrl : srResult.HqUrl : srResult.SqUrl : srResult.AacUrl : srResult.FlacUrl;
                case "ape":
                    // "ape" uses the same chain with AacUrl tried before FlacUrl.
                    return string.IsNullOrEmpty(srResult.AacUrl) ? string.IsNullOrEmpty(srResult.FlacUrl) ? string.IsNullOrEmpty(srResult.SqUrl) ? string.IsNullOrEmpty(srResult.HqUrl) ? srResult.LqUrl : srResult.HqUrl : srResult.SqUrl : srResult.FlacUrl : srResult.AacUrl;
                case "sq":
                    return string.IsNullOrEmpty(srResult.SqUrl) ? string.IsNullOrEmpty(srResult.HqUrl) ? srResult.LqUrl : srResult.HqUrl : srResult.SqUrl;
                case "hq":
                    return string.IsNullOrEmpty(srResult.HqUrl) ? srResult.LqUrl : srResult.HqUrl;
                case "lq":
                    return srResult.LqUrl;
                // Any other quality string falls back to the low-quality URL.
                default:
                    return srResult.LqUrl;
            }
        }
        #endregion
        #region "设置部分"
        /// <summary>
        ///     更换皮肤
        /// </summary>
        private void MainFrm_SystemButtonMouseClick(object sender, SystemButtonMouseClickEventArgs e)
        {
            if (e.Button.Name == "btnSkin")
            {
                // The dialog lists only the image extensions named in the filter.
                OpenFileDialog ofd = new OpenFileDialog {Filter = @"(*.jpg,*.png,*.jpeg,*.bmp|*.jpg;*.png;*.jpeg;*.bmp"};
                if (ofd.ShowDialog() == DialogResult.OK)
                {
                    BackgroundImage = Image.FromFile(ofd.FileName);
                    // The chosen image path is saved straight away, so the skin is kept even if
                    // the window is not closed normally.
                    Settings.Default.BackImagePath = ofd.FileName;
                    Settings.Default.Save();
                }
            }
            else if (e.Button.Name == "btnSetting")
            {
                Point loaction = PointToScreen(e.Button.Location);
                loaction.Y = loaction.Y + e.Button.Size.Height + 1;
            }
        }
        #endregion
        /// <summary>
        ///     设置默认的搜索源
        /// </summary>
        private void musicMeun_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Each source menu item carries its source code in Tag. It becomes _type, which Seach
            // uses for keyword searches, and is saved on close as SearchType.
            ToolStripItem item = e.ClickedItem;
            labSelect.Text = item.Text;
            _type = item.Tag.ToString();
        }
        /// <summary>
        ///     切换播放模式
        /// </summary>
        private void btnChangeMode_MouseClick(object sender, DSkin.DirectUI.DuiMouseEventArgs e)
        {
            // Cycles through the modes 0 → 1 → 2 → 0. Any value other than 0 or 1 also goes back
            // to 0.
            if (_playMode == 0)
            {
                _playMode = 1;
            }
            else if (_playMode == 1)
            {
                _playMode = 2;
            }
            else
            {
                _playMode = 0;
            }
            // The icons are refreshed before the mode is saved, so the UI matches the new mode
            // even if saving fails.
            InitPlayMode();
            Settings.Default.LastPlayMode = _playMode;
            Settings.Default.Save();
        }
        /// <summary>
        /// 设置播放模式
        /// </summary>
        private void InitPlayMode()
        {
            // 1 is shuffle, 2 is single-track repeat, and every other value is sequential. Each
            // pressed image is the hover icon of the next mode in the cycle, as a preview of what
            // a click switches to.
            if (_playMode == 1)
            {
                labPlayMode.Text = @"随机播放";
                btnChangeMode.NormalImage = Resources.suiji;
                btnChangeMode.HoverImage = Resources.suijihover;
                btnChangeMode.PressedImage = Resources.xunhuanhover;
            }
            else if (_playMode == 2)
            {
                labPlayMode.Text = @"单曲循环";
                btnChangeMode.NormalImage = Resources.xunhuan;
                btnChangeMode.HoverImage = Resources.xunhuanhover;
                btnChangeMode.PressedImage = Resources.shunxunhover;
            }
            else
            {
                labPlayMode.Text = @"顺序播放";
                btnChangeMode.NormalImage = Resources.shunxu;
                btnChangeMode.HoverImage = Resources.shunxunhover;
                btnChangeMode.PressedImage = Resources.suijihover;
            }
        }
        /// <summary>
        ///     获取歌曲详细信息图片地址
        /// </summary>
        private void picSong_Click(object sender, EventArgs e)
        {
            // The null-conditional makes a null list compare false, so nothing opens before the
            // first search.
            if (_srList?.Count > 0)
            {
                // _currentPlayIndex was reset to 0 by Seach, so after a new search this refers to
                // the first result, not the one still playing.
                if (_srList[_currentPlayIndex] != null && !string.IsNullOrEmpty(_srList[_currentPlayIndex].PicUrl))
                {
                    Process.Start(CommonHelper.GetDefaultWebBrowserFilePath(), _srList[_currentPlayIndex].PicUrl);
                }
            }
        }
        /// <summary>
        ///     复制歌曲名
        /// </summary>
        private void labSongName_MouseClick(object sender, DSkin.DirectUI.DuiMouseEventArgs e)
        {
            // Copies the "artist - song" text shown in the label, as set by Play.
            Clipboard.SetText(labSongName.Text);
        }
        //退出程序时保存设置
        private void MainFrm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Every download, naming, proxy and quality option is written back to Settings and
            // saved once at the end.
            Settings.Default.DownBase = txtDownBase.Text;
            Settings.Default.DownInfo = chbDownInfo.Checked;
            Settings.Default.DownLrc = chbDownLrc.Checked;
            Settings.Default.DownMax = (int) txtDownMax.Value;
            Settings.Default.DownPic = chbDownPic.Checked;
            Settings.Default.LastVolume = _currentVolume;
            // Radio groups are stored as numbers: the user-defined naming option is 1, otherwise
            // 0.
            Settings.Default.NameChoose = rdbNameUser.Checked ? 1 : 0;
            Settings.Default.NameType = txtNameType.Text.Trim();
            // Path choice: rdbDownBase is 0, rdbDownAuto is 1, and anything else is 2.
            Settings.Default.PathChoose = rdbDownBase.Checked ? 0 : rdbDownAuto.Checked ? 1 : 2;
            Settings.Default.PathType = txtPathType.Text.Trim();
            Settings.Default.UseProxy = chbProxy.Checked;
            Settings.Default.ProxyIp = txtIp.Text.Trim();
            Settings.Default.ProxyPort = txtPort.Text.Trim();
            Settings.Default.ProxyName = txtUserName.Text.Trim();
            Settings.Default.ProxyPwd = txtPwd.Text.Trim();
            // Quality radios map 128 to 0, 192 to 1 and 320 to 2. Any other choice, including none
            // checked, is saved as 3.
            Settings.Default.DownQuality = rdbDown128.Checked ? 0 : rdbDown192.Checked ? 1 : rdbDown320.Checked ? 2 : 3;
            Settings.Default.ListenQuality = rdbListen128.Checked ? 0 : rdbListen192.Checked ? 1 : rdbListen320.Checked ? 2 : 3;
            Settings.Default.SearchType = _type;
            Settings.Default.CopySetting = chbCopy.Checked;
            Settings.Default.UpdateSetting = chbUpdate.Checked;
            Settings.Default.Save();
        }
        #region "菜单中的功能"
        /// <summary>
        ///  右击表格中的项目时弹出菜单
        /// </summary>
        private void mySearchGrid_MouseDown(object sender, MouseEventArgs e)
        {
            // Only the right button opens the menu, shown at the click point inside the grid.
            if (e.Button == MouseButtons.Right)
            {
                gridMenu.Show(mySearchGrid, e.X, e.Y); 
            }
        }
        /// <summary>
        ///  查看上一页结果
        /// </summary>
        private void privPageMenuItem_Click(object sender, EventArgs e)
        {
            // Page 1 is the lowest page, so going back from it does nothing.
            if (_pageIndex <= 1) return;
            _pageIndex--;
            // For channel links the page is carried in the URL, which is rebuilt with "page=" so
            // GetSearhParams puts the new page into the id suffix. Other links ignore _pageIndex.
            if (_searchText.Contains(".app-echo.com/channel"))
                _searchText = "http://www.app-echo.com/channel/" +
                              Regex.Match(_searchText, @"(?<=channel/)\d+").Value + "?&page=" + _pageIndex;
            Seach();
        }
        /// <summary>
        ///  查看下一页
        /// </summary>
        private void nextPageMenuItem_Click(object sender, EventArgs e)
        {
            // The next page is only requested while the current page has results, so an empty page
            // stops further paging.
            if (_srList == null || _srList.Count <= 0) return;
            _pageIndex++;
            if (_searchText.Contains(".app-echo.com/channel"))
                _searchText = "http://www.app-echo.com/channel/" +
                              Regex.Match(_searchText, @"(?<=channel/)\d+").Value + "?&page=" + _pageIndex;
            Seach();
        }
        /// <summary>
        /// 复制。。。地址到剪切板
        /// </summary>
        private void copyNameMenuItem_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem item = (ToolStripMenuItem)sender;
            // The placeholder row has an empty number cell, and copying from it does nothing. Only
            // the first selected row is used.
            if (Convert.ToString(mySearchGrid.SelectedRows[0].Cells[0].Value) == "") return;
            // The displayed number is 1-based, so number 3 gives _srList index 2.
            int index = Convert.ToInt32(mySearchGrid.SelectedRows[0].Cells[0].Value) - 1;
            SongResult sr = _srList[index];
            if (sr == null) return;
            string url;
            // The menu item's Tag picks which field to copy. "copyApe" copies AacUrl, and any
            // unlisted tag copies CopyUrl.
            switch (item.Tag.ToString())
            {
                case "copyName":
                    url = sr.Artist + " - " + sr.SongName;
                    break;
                case "copyFlac":
                    url = sr.FlacUrl;
                    break;
                case "copyApe":
                    url = sr.AacUrl;
                    break;
                case "copySq":
                    url = sr.SqUrl;
                    break;
                case "copyHq":
                    url = sr.HqUrl;
                    break;
                case "copyLq":
                    url = sr.LqUrl;
                    break;
                case "copyPic":
                    url = sr.PicUrl;
                    break;
                case "copyLrc":
                    url = sr.LrcUrl;
                    break;
                case "copyFlv":
                    url = sr.MvUrl;
                    break;
                case "copyMp4":
                    url = sr.VideoUrl;
                    break;
                default:
                    url = sr.CopyUrl;
                    break;
            }
            // An empty field shows a "does not exist" message instead of putting an empty string
            // on the clipboard.
            if (string.IsNullOrEmpty(url))
            {
                MessageBox.Show(@"地址不存在");
                return;
            }
            Clipboard.SetText(url);

        }
        /// <summary>
        ///  下载选择项目为指定的ss
        /// </summary>
        private void downQuickMenuItem_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem item = (ToolStripMenuItem)sender;
            // Tags starting with "all" queue every row in the grid, and other tags queue only the
            // selected rows. The tag itself is passed on as the quality, and GetSongUrl removes
            // the "all" prefix.
            if (item.Tag.ToString().StartsWith("all"))
            {
                foreach (DataGridViewRow row in mySearchGrid.Rows)
                {
                    // The no-results row has an empty first cell and no song behind it.
                    if (Convert.ToString(row.Cells[0].Value) == "") continue;
                    // The 1-based number cell is turned back into the zero-based _srList index.
                    int index = Convert.ToInt32(row.Cells[0].Value) - 1;
                    // A "bdy" or "yyt" row returns from the handler, so no later row in the loop
                    // is queued.
                    if (_srList[index].Type == "bdy" || _srList[index].Type == "yyt")
                    {
                        return;
                    }
                    if (AddDownTask(_srList[index], item.Tag.ToString())) continue;
                    // A failed queue is logged with the zero-based index and the song name, and
                    // the loop moves on to the next row.
                    AddLog("第" + index + "号添加任务失败：" + _srList[index].SongName);
                }
            }
            else
            {
                foreach (DataGridViewRow row in mySearchGrid.SelectedRows)
                {
                    if (Convert.ToString(row.Cells[0].Value) == "") continue;
                    int index = Convert.ToInt32(row.Cells[0].Value) - 1;
                    if (_srList[index].Type == "bdy" || _srList[index].Type == "yyt")
                    {
                        return;
                    }
                    if (AddDownTask(_srList[index], item.Tag.ToString())) continue;
                    AddLog("第" + index + "号添加任务失败：" + _srList[index].SongName);
                }
            }

        }
        /// <summary>
        ///  搜索选择项目的歌手的其它歌曲
        /// </summary>
        private void searchArtistMenuItem_Click(object sender, EventArgs e)
        {
            // The artist search reuses Seach, so the grid and controls behave as for a typed
            // search, with the artist name as the new _searchText.
            if (Convert.ToString(mySearchGrid.SelectedRows[0].Cells[0].Value) == "") return;
            int index = Convert.ToInt32(mySearchGrid.SelectedRows[0].Cells[0].Value) - 1;
            SongResult sr = _srList[index];
            if (sr == null) return;
            _searchText = sr.Artist;
            // For "echo" results, Artist is put into a user link so GetSearhParams reads it as an
            // artist id (the digits after "user/").
            if (sr.Type == "echo")
            {
                _searchText = "http://www.app-echo.com/user/" + sr.Artist;
            }
            Seach();

        }
        /// <summary>
        ///  搜索选择歌曲的专辑
        /// </summary>
        private void searchAlbumMenuItem_Click(object sender, EventArgs e)
        {
            if (Convert.ToString(mySearchGrid.SelectedRows[0].Cells[0].Value) == "") return;
            int index = Convert.ToInt32(mySearchGrid.SelectedRows[0].Cells[0].Value) - 1;
            SongResult srResult = _srList[index];
            // An empty or "0" AlbumId means there is no album to look up, and the null-conditional
            // also covers a null entry.
            if (string.IsNullOrEmpty(srResult?.AlbumId) || srResult.AlbumId == "0") return;
            if (srResult.Type == "echo")
            {
                // Channel albums go through Seach as a link, so paging keeps working. With no page
                // in the link, GetSearhParams adds "_1".
                _searchText = "http://www.app-echo.com/channel/" + srResult.AlbumId;
                Seach();
            }
            else
            {
                // Other sources run the album query directly on a thread-pool thread, without
                // disabling controls or changing _searchText.
                ThreadPool.QueueUserWorkItem(delegate
                {
                    List<SongResult> list = SearchAction.Search(srResult.AlbumId, srResult.Type, "album");
                    // An empty or failed album lookup returns before _srList is touched, so the
                    // current results stay on screen.
                    if (list == null || list.Count <= 0) return;
                    _srList = list;
                    LoadResultsToDgv();
                });
            }
        }
        #endregion
        /// <summary>
        ///     将下载请求加入下载列表
        /// </summary>
        private bool AddDownTask(SongResult srResult, string type)
        {
            try
            {
                // The row is added to the download grid with a zero speed and a queued status.
                myDowngrid.Rows.Add(srResult.Artist + "-" + srResult.SongName, "0 KB/s", "排队中");
                // The target folder comes from GetDownPath and is created if it does not exist.
                // mydir refers to it either way.
                string folderpath = GetDownPath(srResult);
                DirectoryInfo mydir = !Directory.Exists(folderpath)
                    ? Directory.CreateDirectory(folderpath)
                    : new DirectoryInfo(folderpath);

                // The URL is picked by GetSongUrl with the menu's quality tag. szSavePath is set
                // to an "ErrorSongs" folder under the program's startup path, while the target
                // folder is kept separately in OriginalFolder.
                var taskparam = new Xl.DownTaskParam
                {
                    szTaskUrl = GetSongUrl(srResult, type),
                    szSavePath = Path.Combine(Application.StartupPath, "ErrorSongs"),
                };
                // The file name is the SongId, or the SongName when there is no id, plus an
                // extension guessed from the URL. Song id "123" with a URL containing "flac" gives
                // "123.flac".
                taskparam.szFilename = (string.IsNullOrEmpty(srResult.SongId) ? srResult.SongName : srResult.SongId) +
                                       GetFormatType(taskparam.szTaskUrl);
                // The TaskInfo keeps the result, the parameters, the value returned by
                // Xl.XL_CreateTask and the target folder.
                var taskinfo = new TaskInfo
                {
                    DwDownTaskInfo = new Xl.DownTaskInfo(),
                    SrResult = srResult,
                    TaskParam = taskparam,
                    TaskIntPtr = Xl.XL_CreateTask(taskparam),
                    OriginalFolder = mydir.FullName
                };
                _list.Add(taskinfo);
                // The timer is started only when it is not already running, so many queued tasks
                // share one timer.
                if (!timerDown.Enabled) timerDown.Start();
                try
                {
                    // The cover is saved in the target folder under the song file's name with
                    // ".jpg", and is skipped if that file already exists.
                    if (!string.IsNullOrEmpty(srResult.PicUrl))
                    {
                        string filename = Path.Combine(mydir.FullName, Path.ChangeExtension(taskparam.szFilename, ".jpg"));
                        if (!File.Exists(filename))
                        {
                            using (WebClient webClient = new WebClient()) webClient.DownloadFile(srResult.PicUrl, filename);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // A cover download failure is only logged. The inner catch keeps it from
                    // turning a task that was already queued into a reported failure.
                    AddLog(ex.ToString());
                }
                return true;
            }
            catch (Exception ex)
            {
                // Any earlier failure, such as creating the folder or the task, is logged and
                // returns false, and the caller then logs which song failed.
                AddLog(ex.ToString());
                return false;
            }
        }
        /// <summary>
        ///  获取文件的后缀名
        /// </summary>
        private string GetFormatType(string szTaskUrl)
        {
            // 获取后缀名
            if (szTaskUrl.ToLower().Contains("flac"))
            {
                // The checks are lower-case and run in a fixed order, so a URL containing both
                // "flac" and "aac" gets ".flac".
                return ".flac";
            }
            if (szTaskUrl.ToLower().Contains("aac"))
            {
                return ".aac";
            }
            if (szTaskUrl.ToLower().Contains("ape"))
            {
                return ".ape";
            }
            if (szTaskUrl.ToLower().Contains("ogg"))
            {
                return ".ogg";
            }
            // A URL containing none of the checked format names gets ".mp3".
            return ".mp3";
        }
        #endregion
    }
}
