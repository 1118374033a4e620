/*
 * Runs the main window of a music player. On load it warns if .NET 4.5 is missing, starts the BASS
 * audio library and Xl, and fills the controls from saved settings; if update checks are on and
 * more than a day has passed, it also queues an update check on a pool thread. Playback state
 * lives in shared fields: _stream holds the current BASS channel, _srList the song results,
 * _currentPlayIndex the row in use and _playMode the advance rule. InitBass creates a one-second
 * BASSTimer and PlaySong starts it. Each tick moves the progress bar and, once the channel stops,
 * calls btnNext_MouseClick or Play to choose the next row. The bottom-bar buttons and the
 * progress-bar drag flag act on that same channel.
 */
using DSkin.Controls;
using DSkin.DirectUI;
using DSkin.Forms;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using Un4seen.Bass;
using MiviVio.Music;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;

namespace MiviVio {
    public partial class MainFrm : DSkinForm {
        private int _downNum;
        /// <summary>
        /// BASS channel handle for the current song; 0 means creation failed, and PlaySong frees
        /// the previous handle before storing a new one.
        /// </summary>
        private int _stream;
        /// <summary>
        /// Index into _srList of the row being played; next, previous, repeat and grid positioning
        /// are all computed from it.
        /// </summary>
        private int _currentPlayIndex;
        /// <summary>
        /// Restored from the LastVolume setting in InitControls and mirrored into trackVolume.
        /// </summary>
        private int _currentVolume;
        private bool _isSlient;
        /// <summary>
        /// Created once in InitBass with a 1000 ms interval, so the progress bar and auto-advance
        /// are checked once per second.
        /// </summary>
        private BASSTimer _updateTimer;
        private string _searchText;
        private int _pageIndex;
        private string _type;
        /// <summary>
        /// In timerUpdate_Tick, 0 steps to the next row, 1 picks a random row and any other value
        /// replays _currentPlayIndex; btnNext_MouseClick treats 1 as random and every other value
        /// as sequential.
        /// </summary>
        private int _playMode;
        /// <summary>
        /// Set by a mouse-down on the progress bar; while it is true the timer stops writing the
        /// slider and time label, so the user's drag position is not overwritten.
        /// </summary>
        private bool _isDrag;
        private bool _isShowed;
        private IContainer components;
        private DSkinBaseControl panelBtm;
        private DuiButton btnVolume;
        private DuiLabel labPlayMode;
        private DuiButton btnChangeMode;
        private DuiLabel labTime;
        private DuiLabel labSongName;
        private DuiButton btnNext;
        private DuiButton btnPlay;
        private DuiButton btnPriv;
        private DSkinTrackBar timeProgress;
        private DSkinTrackBar trackVolume;
        private DSkinDragBar dSkinDragBar;
        private DSkinTabControl myMainTab;
        private DSkinTabBar dSkinTabBar1;
        private DSkinTabItem tabSearch;
        private DSkinTabItem tabFm;
        private DSkinTabItem dSkinTabItem1;
        private DSkinTabItem tabSuggest;
        private DSkinTabItem tabPlay;
        private DSkinTabItem dSkinTabItem2;
        private DSkinTabItem tabDown;
        private DSkinTabItem tabDownSetting;
        private DSkinTabPage dSkinTabPage7;
        private DSkinTabPage dSkinTabPage8;
        private DSkinTabPage dSkinTabPage6;
        private DSkinTabPage dSkinTabPage4;
        private DSkinTabPage dSkinTabPage3;
        private DSkinTabPage dSkinTabPage2;
        private DSkinTabPage mySearchPage;
        private DSkinTabItem dSkinTabItem3;
        private DSkinTabItem tabSetting;
        private DSkinButton btnSearch;
        private ControlHost searchHost;
        private DSkinDataGridView mySearchGrid;
        private PictureBox picSong;
        private DSkinTabItem tabSkinSetting;
        private DSkinTabPage dSkinTabPage5;
        private DSkinContextMenuStrip musicMenu;
        private ToolStripMenuItem toolMenuWy;
        private ToolStripMenuItem toolMenuDx;
        private ToolStripMenuItem toolMenuQq;
        private ToolStripMenuItem toolMenuXm;
        private ToolStripMenuItem toolMenuTt;
        private ToolStripMenuItem toolMenuBd;
        private ToolStripMenuItem toolMenuKw;
        private ToolStripMenuItem toolMenuKg;
        private ToolStripMenuItem toolMenuDm;
        private ToolStripMenuItem toolMenuFs;
        private ToolStripMenuItem toolMenuPan;
        private ControlHost controlHost2;
        private DSkinDataGridView myDowngrid;
        private DSkinDataGridView myDownHistory;
        private ControlHost controlHost1;
        private DSkinPanel dSkinPanel1;
        private DSkinButton btnChangePath;
        private DSkinTextBox txtDownBase;
        private DSkinLabel dSkinLabel1;
        private DSkinPanel dSkinPanel2;
        private DSkinNumericUpDown txtDownMax;
        private DSkinLabel dSkinLabel2;
        private DSkinCheckBox chbDownInfo;
        private DSkinCheckBox chbDownPic;
        private DSkinCheckBox chbDownLrc;
        private DSkinPanel dSkinPanel3;
        private DSkinRadioButton rdbDown128;
        private DSkinLabel dSkinLabel3;
        private DSkinRadioButton rdbDownws;
        private DSkinRadioButton rdbDown320;
        private DSkinRadioButton rdbDown192;
        private DSkinPanel dSkinPanel4;
        private DSkinRadioButton rdbDownUser;
        private DSkinLabel dSkinLabel5;
        private DSkinRadioButton rdbDownAuto;
        private DSkinRadioButton rdbDownBase;
        private DSkinLabel dSkinLabel4;
        private DSkinLabel dSkinLabel6;
        private DSkinTextBox txtPathType;
        private DSkinPanel dSkinPanel5;
        private DSkinLabel dSkinLabel7;
        private DSkinTextBox txtNameType;
        private DSkinLabel dSkinLabel8;
        private DSkinRadioButton rdbNameAuto;
        private DSkinLabel dSkinLabel9;
        private DSkinRadioButton rdbNameUser;
        private DSkinContextMenuStrip gridMenu;
        private ToolStripMenuItem privPageMenuItem;
        private ToolStripMenuItem nextPageMenuItem;
        private ToolStripMenuItem downQuickMenuItem;
        private ToolStripMenuItem copyNameMenuItem;
        private ToolStripMenuItem copyMenuItem;
        private ToolStripMenuItem qQ空间专用地址ToolStripMenuItem;
        private ToolStripMenuItem flac链接ToolStripMenuItem;
        private ToolStripMenuItem ape链接ToolStripMenuItem;
        private ToolStripMenuItem k链接ToolStripMenuItem;
        private ToolStripMenuItem k链接ToolStripMenuItem1;
        private ToolStripMenuItem k链接ToolStripMenuItem2;
        private ToolStripMenuItem 图片链接ToolStripMenuItem;
        private ToolStripMenuItem lRC地址ToolStripMenuItem;
        private ToolStripMenuItem 高品质视频ToolStripMenuItem;
        private ToolStripMenuItem 高清MVToolStripMenuItem;
        private ToolStripMenuItem downMenuItem;
        private ToolStripMenuItem 无损ToolStripMenuItem;
        private ToolStripMenuItem 无损品质ApeToolStripMenuItem;
        private ToolStripMenuItem 超品质320KToolStripMenuItem;
        private ToolStripMenuItem 高品质192KToolStripMenuItem;
        private ToolStripMenuItem 低品质128KToolStripMenuItem;
        private ToolStripMenuItem downAllMenuItem;
        private ToolStripMenuItem 优先FlacToolStripMenuItem;
        private ToolStripMenuItem 优先320KToolStripMenuItem;
        private ToolStripMenuItem 优先192KToolStripMenuItem;
        private ToolStripMenuItem 优先128KToolStripMenuItem;
        private ToolStripMenuItem searchArtistMenuItem;
        private ToolStripMenuItem searchAlbumMenuItem;
        private System.Windows.Forms.Timer timerDown;
        private ToolStripMenuItem ape优先ToolStripMenuItem;
        private DSkinPanel dSkinPanel7;
        private DSkinRadioButton rdbColorUser;
        private DSkinRadioButton rdbColorPicBtm;
        private DSkinLabel dSkinLabel11;
        private DSkinRadioButton rdbColorPic;
        private DSkinTrackBar trackColorOpacity;
        private DSkinLabel dSkinLabel12;
        private DSkinRadioButton rdbColorPicHeader;
        private DataGridViewTextBoxColumn Column11;
        private DataGridViewTextBoxColumn Column10;
        private DataGridViewTextBoxColumn Column9;
        private DataGridViewTextBoxColumn Column8;
        private DSkinContextMenuStrip downMenu;
        private ToolStripMenuItem pauseTaskMenu;
        private ToolStripMenuItem resumeTaskMenu;
        private ToolStripMenuItem deleteTaskMenu;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn Column6;
        private DataGridViewTextBoxColumn Column5;
        private DataGridViewTextBoxColumn Column4;
        private DataGridViewTextBoxColumn Column3;
        private DataGridViewTextBoxColumn Column2;
        private DataGridViewTextBoxColumn Column1;
        private DSkinButton picLogo;
        private DSkinPanel panelSearch;
        private DSkinTextBox txtSearch;
        private DSkinPanel dSkinPanel9;
        private DSkinButton cmbSelect;
        private DSkinLabel labSelect;
        private DSkinPanel dSkinPanel10;
        private DSkinCheckBox chbCopy;
        private DSkinLabel dSkinLabel18;
        private DSkinLabel dSkinLabel10;
        private DSkinRadioButton rdbListen128;
        private DSkinRadioButton rdbListen192;
        private DSkinRadioButton rdbListen320;
        private DSkinRadioButton rdbListenws;
        private DSkinPanel dSkinPanel6;
        private DSkinLabel dSkinLabel15;
        private DSkinCheckBox chbProxy;
        private DSkinLabel dSkinLabel13;
        private DSkinTextBox txtIp;
        private DSkinLabel dSkinLabel14;
        private DSkinTextBox txtPort;
        private DSkinLabel dSkinLabel17;
        private DSkinTextBox txtUserName;
        private DSkinLabel dSkinLabel16;
        private DSkinTextBox txtPwd;
        private DSkinPanel dSkinPanel8;
        private DSkinCheckBox chbUpdate;
        private DSkinLabel dSkinLabel19;
        private ToolStripMenuItem toolMenuLr;
        private ToolStripMenuItem toolMenuEcho;
        private readonly List<TaskInfo> _list = new List<TaskInfo>();
        /// <summary>
        /// Songs the player steps through; when it is empty, next, previous and auto-advance all
        /// return without playing.
        /// </summary>
        private List<SongResult> _srList = new List<SongResult>();
        /// <summary>
        /// Stays true until InitControls finishes, so the background image set during startup does
        /// not run the colour handler before the settings are loaded.
        /// </summary>
        private bool _isInit = true;

        /// <summary>
        /// Only builds the designer controls; settings, audio and the update check wait for the
        /// Load event.
        /// </summary>
        public MainFrm() {
            InitializeComponent();
        }

        /// <summary>
        /// Startup order: the framework warning first, then BASS and the update timer, then Xl,
        /// then controls restored from settings; the update check is queued last so it sees the
        /// chbUpdate value that InitControls just restored.
        /// </summary>
        private void MainFrm_Load(object sender, EventArgs e) {
            if (!CommonHelper.Is45Install()) {
                MessageBox.Show("请安装.Net FrameWork 4.5，否则软件可以正常打开，但是搜索不到结果！");
            }
            InitBass();
            Xl.XL_Init();
            InitControls();
            //检查更新
            if (chbUpdate.Checked && DateTime.Now - Properties.Settings.Default.LastCheck> new TimeSpan(1,0,0,0)) {
                // LastCheck is written only after CheckUpdate returns; CheckUpdate catches its own
                // exceptions, so a failed check still counts. Example: a check 30 hours ago
                // exceeds one day and runs again, while one 20 hours ago is skipped.
                ThreadPool.QueueUserWorkItem(a => {
                    CheckUpdate();
                    Properties.Settings.Default.LastCheck = DateTime.Now;
                    Properties.Settings.Default.Save();
                });
            }
        }

        /// <summary>
        /// Opens the default output device (-1) at 44100 Hz, tied to this window's handle. If init
        /// fails, a message is shown but the timer is still created. Exceptions are written to the
        /// log instead of escaping.
        /// </summary>
        private void InitBass() {
            try {
                // Registration is done before BASS_Init so the library is set up before the device
                // opens.
                Un4seen.Bass.BassNet.Registration("user@mail.example", "YOUR_BASS_REGISTRATION_KEY");
                if (Bass.BASS_Init(-1, 44100, BASSInit.BASS_DEVICE_DEFAULT, Handle)) {
                    Bass.BASS_GetInfo(new BASS_INFO());
                } else {
                    MessageBox.Show("Bass_Init error!--请检查电脑的音频输出设备是否正常工作。");
                }

                // The null guard keeps a single timer with a single Tick handler if InitBass runs
                // more than once.
                if (_updateTimer == null) {
                    _updateTimer = new BASSTimer(1000);
                    _updateTimer.Tick += timerUpdate_Tick;
                }

            } catch (Exception ex) {
                AddLog(ex.ToString());
            }
        }

        /// <summary>
        /// Polls the current channel each second: a stopped channel resets the slider and play
        /// icons and may start another song, while a playing one updates the slider and time label.
        /// </summary>
        private void timerUpdate_Tick(object sender, EventArgs e) {
            switch (Bass.BASS_ChannelIsActive(_stream)) {
                case BASSActive.BASS_ACTIVE_STOPPED:
                    timeProgress.Value = 0;
                    btnPlay.NormalImage = Properties.Resources.play;
                    btnPlay.HoverImage = Properties.Resources.playhover;
                    btnPlay.PressedImage = Properties.Resources.zanhover;
                    // Auto-advance happens only when there are results; otherwise the player
                    // simply stays stopped.
                    if (_srList.Count > 0) {
                        switch (_playMode) {
                            case 0:
                                // Reuses the next-button handler with null arguments, so
                                // sequential play wraps from the last row back to row 0 and moves
                                // the grid selection too.
                                btnNext_MouseClick(btnNext, null);
                                break;

                            case 1:
                                // The upper bound of Next is exclusive, so every row can be picked.
                                Play(new Random(DateTime.Now.Millisecond).Next(0, _srList.Count));
                                break;

                            default:
                                // Any mode other than 0 or 1 replays the same row, giving
                                // single-song repeat.
                                Play(_currentPlayIndex);
                                break;
                        }
                    }
                    break;

                case BASSActive.BASS_ACTIVE_PLAYING:
                    long pos = Bass.BASS_ChannelGetPosition(_stream);
                    var len = Bass.BASS_ChannelGetLength(_stream);

                    // Scales the byte position onto the slider range. Example: with Maximum 1000,
                    // pos 2,000,000 and len 8,000,000 give 1000 * 2,000,000 / 8,000,000 = 250.
                    var sliderValue = timeProgress.Maximum * pos / len;
                    // While the user drags, the slider and label belong to the drag preview in
                    // timeProgress_MouseMove.
                    if (!_isDrag) {
                        timeProgress.Value = (int)sliderValue;

                        var totalSeconds = Bass.BASS_ChannelBytes2Seconds(_stream, len);
                        var playedSeconds = Bass.BASS_ChannelBytes2Seconds(_stream, pos);
                        // Shows played and total time, both converted from bytes to seconds and
                        // formatted as minutes and seconds.
                        labTime.Text = Utils.FixTimespan(playedSeconds, "MMSS") + "/" + Utils.FixTimespan(totalSeconds, "MMSS");
                    }

                    break;
            }
        }

        /// <summary>
        /// Replaces the current channel with a new stream from a URL and starts it. An empty URL
        /// leaves the current song alone. A URL without "http" frees the old stream and returns
        /// without creating a new one.
        /// </summary>
        private void PlaySong(string url)
        {
            if (string.IsNullOrEmpty(url))
                return;

            // BASS_Pause in btnPlay_MouseClick pauses the whole output, not only this channel, so
            // output is resumed here or the new stream would stay silent.
            if (Bass.BASS_ChannelIsActive(_stream) == BASSActive.BASS_ACTIVE_PAUSED)
                Bass.BASS_Start();

            // The previous channel is released before its handle is overwritten, so only one
            // stream is owned at a time.
            Bass.BASS_StreamFree(_stream);
            //播放音频
            if (url.Contains("http"))
            {
                // Streams over the network with default flags and no download callback.
                _stream = Bass.BASS_StreamCreateURL(url, 0, BASSFlag.BASS_DEFAULT, null, IntPtr.Zero);
            }
            else
            {
                return;
            }

            // Passing true restarts from the beginning. The timer starts only if the stream was
            // created and started; otherwise the BASS error code is logged.
            if (_stream != 0 && Bass.BASS_ChannelPlay(_stream, true)) {
                _updateTimer.Start();
            } else {
                AddLog(string.Format("Error={0}", Bass.BASS_ErrorGetCode()));
            }
        }

        private void CheckUpdate()
        {
            try
            {
                string html = CommonHelper.GetHtmlContent(@"http://updates.example/ver.html", Encoding.UTF8, "GET");
                if (string.IsNullOrEmpty(html))
                {
                    return;
                }
                JObject jsonObj = (JObject)JsonConvert.DeserializeObject(html);
                //如果在线版本号大于程序版本号则更新
                if (Convert.ToDouble(jsonObj["Verson"]) > Convert.ToDouble(Application.ProductVersion.Substring(0, 3)))
                {
                    // The check runs on a pool thread, so the prompt is shown on the form's own thread.
                    if ((DialogResult)Invoke(new Func<DialogResult>(() => MessageBox.Show(this, "发现新的版本，是否更新?\r\n\r\n" + jsonObj["Info"], @"提示", MessageBoxButtons.YesNo, MessageBoxIcon.Information))) == DialogResult.Yes)
                    {
                        Uri downUri;
                        // The download link is opened in the default browser only if it is an
                        // absolute http or https URI; any other value is ignored after the user
                        // answers Yes.
                        if (Uri.TryCreate(jsonObj["DownUrl"].ToString(), UriKind.Absolute, out downUri)
                            && (downUri.Scheme == Uri.UriSchemeHttp || downUri.Scheme == Uri.UriSchemeHttps))
                        {
                            Process.Start(CommonHelper.GetDefaultWebBrowserFilePath(), downUri.AbsoluteUri);
                        }
                    }
                }
            }
            catch (Exception)
            {
                // Any failure (no network, bad JSON, missing keys) ends the check quietly without
                // a message.
                Console.Write("");
            }
        }

        /// <summary>
        /// Sets tab icons, restores every saved setting into its control, applies the colour
        /// scheme, then clears _isInit. Each radio group is driven by one integer setting, so a
        /// value in range checks exactly one button in the group; a value out of range leaves the
        /// whole group unchecked.
        /// </summary>
        private void InitControls() {
            tabFm.Image = MyPicture.IconFmNormal;
            tabPlay.Image = MyPicture.IconPlayNormal;
            tabSuggest.Image = MyPicture.IconJxNormal;
            tabSearch.Image = MyPicture.IconMusicNormal;
            tabSetting.Image = MyPicture.IconSettingNormal;
            tabDown.Image = MyPicture.IconDownManagerNormal;
            tabSkinSetting.Image = MyPicture.IconSkinSettingNormal;
            tabDownSetting.Image = MyPicture.IconDownSettingNormal;

            //设置ContextMenuStrip子菜单的下拉菜单的背面条的左侧是否需要显示
            foreach (ToolStripMenuItem item in gridMenu.Items) {
                ((ToolStripDropDownMenu)item.DropDown).ShowImageMargin = false;
            }

            // A background image is loaded only when a path is stored and the file still exists.
            // Image.FromFile keeps the file locked while the image is in use.
            if (!string.IsNullOrEmpty(Properties.Settings.Default.BackImagePath)) {
                if (File.Exists(Properties.Settings.Default.BackImagePath)) {
                    BackgroundImage = Image.FromFile(Properties.Settings.Default.BackImagePath);
                }
            }
            _currentVolume = Properties.Settings.Default.LastVolume;
            trackVolume.Value = _currentVolume;
            _playMode = Properties.Settings.Default.LastPlayMode;
            InitPlayMode();
            _type = Properties.Settings.Default.SearchType;
            for (int i = 0; i < musicMenu.Items.Count; i++) {
                // Every musicMenu item needs a non-null Tag. If no Tag matches the saved search
                // type, labSelect keeps its designer text.
                if (musicMenu.Items[i].Tag.ToString() == _type) {
                    // The loop does not break, so if several Tags match, the last matching item's
                    // text is shown.
                    labSelect.Text = musicMenu.Items[i].Text;
                }
            }
            // While DownBase still holds "NorsaZo", the notice is shown and the box displays the
            // Music folder under the program directory instead of the stored value.
            if (Properties.Settings.Default.DownBase == "NorsaZo") {
                MessageBox.Show("本软件完全免费，没有许可任何人不得通过任何渠道出售或者收费。如果您从淘宝或者任何其他渠道购买的本软件，请立刻申请退款、打差评。\r\n                                                                             By Renvoza", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txtDownBase.Text = "程序根目录\\Music";
            } else {
                txtDownBase.Text = Properties.Settings.Default.DownBase;
            }
            txtDownMax.Value = Properties.Settings.Default.DownMax;
            chbDownLrc.Checked = Properties.Settings.Default.DownLrc;
            chbDownPic.Checked = Properties.Settings.Default.DownPic;
            chbDownInfo.Checked = Properties.Settings.Default.DownInfo;
            // PathChoose 0, 1 and 2 select the base, auto and user path radios.
            rdbDownBase.Checked = Properties.Settings.Default.PathChoose == 0;
            rdbDownAuto.Checked = Properties.Settings.Default.PathChoose == 1;
            rdbDownUser.Checked = Properties.Settings.Default.PathChoose == 2;
            txtPathType.Text = Properties.Settings.Default.PathType;
            // NameChoose 0 selects the automatic name pattern and 1 the user pattern in
            // txtNameType.
            rdbNameAuto.Checked = Properties.Settings.Default.NameChoose == 0;
            rdbNameUser.Checked = Properties.Settings.Default.NameChoose == 1;
            txtNameType.Text = Properties.Settings.Default.NameType;
            chbProxy.Checked = Properties.Settings.Default.UseProxy;
            txtIp.Text = Properties.Settings.Default.ProxyIp;
            txtPort.Text = Properties.Settings.Default.ProxyPort;
            txtUserName.Text = Properties.Settings.Default.ProxyName;
            txtPwd.Text = Properties.Settings.Default.ProxyPwd;
            //音质初始化
            rdbDown128.Checked = Properties.Settings.Default.DownQuality == 0;
            // DownQuality 0 to 3 map in order to rdbDown128, rdbDown192, rdbDown320 and rdbDownws;
            // ListenQuality below uses the same numbering for the rdbListen radios.
            rdbDown192.Checked = Properties.Settings.Default.DownQuality == 1;
            rdbDown320.Checked = Properties.Settings.Default.DownQuality == 2;
            rdbDownws.Checked = Properties.Settings.Default.DownQuality == 3;
            rdbListen128.Checked = Properties.Settings.Default.ListenQuality == 0;
            rdbListen192.Checked = Properties.Settings.Default.ListenQuality == 1;
            rdbListen320.Checked = Properties.Settings.Default.ListenQuality == 2;
            rdbListenws.Checked = Properties.Settings.Default.ListenQuality == 3;
            //皮肤设置
            rdbColorUser.Checked = Properties.Settings.Default.MainColorMode == 0;
            // MainColorMode 0 to 3 map in order to rdbColorUser, rdbColorPic, rdbColorPicHeader
            // and rdbColorPicBtm.
            rdbColorPic.Checked = Properties.Settings.Default.MainColorMode == 1;
            rdbColorPicHeader.Checked = Properties.Settings.Default.MainColorMode == 2;
            rdbColorPicBtm.Checked = Properties.Settings.Default.MainColorMode == 3;
            trackColorOpacity.Value = Properties.Settings.Default.ColorOpacity;
            //监视剪切板
            chbCopy.Checked = Properties.Settings.Default.CopySetting;
            //启动更新
            chbUpdate.Checked = Properties.Settings.Default.UpdateSetting;

            // The colour scheme is applied from settings before _isInit is cleared, so later
            // background changes are the only ones that go through the colour handler.
            ChangeBackColor();
            _isInit = false;
            if (chbCopy.Checked) {
                // With clipboard watching on, the clipboard text is placed in the search box at
                // startup.
                txtSearch.Text = Clipboard.GetText();
            }
            ActiveControl = txtSearch;
            txtSearch.Focus();
        }

        /// <summary>
        /// After startup, a new background image re-runs the colour mode handler so the colours can
        /// follow the new picture.
        /// </summary>
        private void MainFrm_BackgroundImageChanged(object sender, EventArgs e) {
            if (!_isInit) {
                rdbColorUser_CheckedChanged(rdbColorUser, null);
            }
        }

        /// <summary>
        /// 改变整体样式
        /// </summary>
        private void ChangeBackColor() {
            // UserColor is stored as "R,G,B", for example "64,128,255". Fewer than three parts or
            // non-numeric parts throw here.
            var arr = Properties.Settings.Default.UserColor.Split(',');
            Color bc = Color.FromArgb(Convert.ToInt32(arr[0]), Convert.ToInt32(arr[1]), Convert.ToInt32(arr[2]));

            trackVolume.BackColor = dSkinDragBar.BackColor = timeProgress.BackColor = Color.Transparent;
            // The saved opacity becomes the alpha of the bottom panel and tab bar, with the colour
            // taken from UserColor.
            panelBtm.BackColor = Color.FromArgb(Properties.Settings.Default.ColorOpacity, bc.R, bc.G, bc.B);
            dSkinTabBar1.BackColor = Color.FromArgb(Properties.Settings.Default.ColorOpacity, bc.R, bc.G, bc.B);

            foreach (var item in dSkinTabBar1.Items) {
                var t = item as DSkinTabItem;
                if (t != null) {
                    // Only tab items whose names start with "tab" get hover and press colours.
                    if (t.Name.StartsWith("tab")) {
                        // Hover and press are 50 and 100 more opaque than the bar. Example:
                        // ColorOpacity 100 gives alpha 150 and 200. Color.FromArgb accepts alpha
                        // only up to 255, so this works while ColorOpacity is at most 155.
                        t.HoverColor = Color.FromArgb(Properties.Settings.Default.ColorOpacity + 50, bc.R, bc.G, bc.B);
                        t.PressColor = Color.FromArgb(Properties.Settings.Default.ColorOpacity + 100, bc.R, bc.G, bc.B);
                    }
                }
            }
        }

        private void MainFrm_SizeChanged(object sender, EventArgs e)
        {
            // Fixed offsets keep the progress bar and tab bar sized to the window. Example: a
            // width of 1000 gives a progress bar 482 wide.
            timeProgress.Width = Width - 518;
            dSkinTabBar1.Height = Height - 102;
        }

        /// <summary>
        /// 写入到日志
        /// </summary>
        /// <param name="str"></param>
        public static void AddLog(string str) {
            // Each entry is prefixed with a timestamp and ends with a line break; entries go to
            // one file per day in the log folder under the program directory.
            str = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss ") + str + "\r\n";
            string path = Path.Combine(Application.StartupPath, "log");
            // With the folder present, text is appended to the day's file, creating it if needed,
            // in the system default ANSI encoding.
            if (Directory.Exists(path)) {
                File.AppendAllText(Path.Combine(path, DateTime.Now.ToString("yyyy_MM_dd") + ".log"), str, Encoding.Default);
            } else {
                // On first use the folder is created and the day's file is written with the same
                // encoding as the append branch.
                Directory.CreateDirectory(path);
                FileStream fs = File.Create(Path.Combine(path, DateTime.Now.ToString("yyyy_MM_dd") + ".log"));
                fs.Write(Encoding.Default.GetBytes(str), 0, Encoding.Default.GetBytes(str).Length);
                fs.Close();
            }
        }

        #region 底部控制条

        /// <summary>
        /// In random mode (1) this picks any row. Otherwise it moves one row on and wraps to 0
        /// after the last: with 5 songs and current index 4, nextSong is 5, which is not below 5,
        /// so row 0 plays. It then moves the grid's current cell to _currentPlayIndex through
        /// ControlThreadSafe, so grid rows must line up with _srList indices.
        /// </summary>
        private void btnNext_MouseClick(object sender, DuiMouseEventArgs e) {
            if (_srList.Count <= 0) {
                return;
            }
            if (_playMode == 1) {
                Play(new Random(DateTime.Now.Millisecond).Next(0, _srList.Count));
            } else {
                var nextSong = _currentPlayIndex + 1;
                if (_srList.Count > nextSong) {
                    Play(nextSong);
                } else {
                    if (_srList.Count > 0)
                        Play(0);
                }
            }
            //播放到下一行，则定位到下一行
            ControlThreadSafe(mySearchGrid, () => { mySearchGrid.CurrentCell = mySearchGrid.Rows[_currentPlayIndex].Cells[0]; });
        }

        /// <summary>
        /// Toggles pause with BASS_Pause and BASS_Start, which act on the whole output rather than
        /// on _stream alone, and swaps the three button images to match.
        /// </summary>
        private void btnPlay_MouseClick(object sender, DuiMouseEventArgs e) {
            if (Bass.BASS_ChannelIsActive(_stream) == BASSActive.BASS_ACTIVE_PLAYING) {
                Bass.BASS_Pause();
                btnPlay.NormalImage = Properties.Resources.play;
                btnPlay.HoverImage = Properties.Resources.playhover;
                btnPlay.PressedImage = Properties.Resources.zanhover;
            } else {
                Bass.BASS_Start();
                btnPlay.NormalImage = Properties.Resources.zan;
                btnPlay.HoverImage = Properties.Resources.zanhover;
                btnPlay.PressedImage = Properties.Resources.playhover;
            }
        }

        /// <summary>
        /// Steps back one row and wraps from row 0 to the last row. Example: with 5 songs and
        /// current index 0, prevSong is -1, so row 4 plays. The grid selection then follows
        /// _currentPlayIndex.
        /// </summary>
        private void btnPriv_MouseClick(object sender, DuiMouseEventArgs e) {
            var prevSong = _currentPlayIndex - 1;
            if (_srList.Count <= 0) {
                return;
            }
            // If the current index is beyond the list, for example after the results were replaced
            // by a shorter list, nothing is played.
            if (_srList.Count <= prevSong) {
                return;
            }
            if (prevSong < 0) {
                Play(_srList.Count - 1);
            } else {
                Play(prevSong);
            }
            ControlThreadSafe(mySearchGrid, () => { mySearchGrid.CurrentCell = mySearchGrid.Rows[_currentPlayIndex].Cells[0]; });
        }

        /// <summary>
        /// Starts a drag so the timer stops overwriting the slider until the flag is cleared.
        /// </summary>
        private void timeProgress_MouseDown(object sender, MouseEventArgs e) {
            _isDrag = true;
        }

        /// <summary>
        /// While dragging, previews the time under the slider without seeking. Example: len
        /// 8,000,000 bytes and Maximum 1000 give 8000 bytes per step, so a slider value of 250 maps
        /// to byte 2,000,000.
        /// </summary>
        private void timeProgress_MouseMove(object sender, MouseEventArgs e) {
            if (_isDrag) {
                var len = Bass.BASS_ChannelGetLength(_stream);

                var bytesPerStep = len / timeProgress.Maximum; //将长度分成1000分，看滑块的值对应的值是多少   
                var pos = timeProgress.Value * (int)bytesPerStep;

                var totalSeconds = Bass.BASS_ChannelBytes2Seconds(_stream, len);
                var playedSeconds = Bass.BASS_ChannelBytes2Seconds(_stream, pos);
                labTime.Text = Utils.FixTimespan(playedSeconds, "MMSS") + "/" + Utils.FixTimespan(totalSeconds, "MMSS");
            }
        }
        #endregion
    }
}
