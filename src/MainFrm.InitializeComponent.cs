/*
 * Builds the main player window's controls, styling and event handlers.
 */
namespace MiviVio
{
    public partial class MainFrm : DSkin.Forms.DSkinForm
    {
        /// <summary>
        /// Creates the controls and suspends their layouts, then hands setup to Part2, Part3 and
        /// Part4 in that order, partway through dSkinLabel9.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panelBtm = new DSkin.Controls.DSkinBaseControl();
            this.btnVolume = new DSkin.DirectUI.DuiButton();
            this.labPlayMode = new DSkin.DirectUI.DuiLabel();
            this.btnChangeMode = new DSkin.DirectUI.DuiButton();
            this.labTime = new DSkin.DirectUI.DuiLabel();
            this.labSongName = new DSkin.DirectUI.DuiLabel();
            this.btnNext = new DSkin.DirectUI.DuiButton();
            this.btnPlay = new DSkin.DirectUI.DuiButton();
            this.btnPriv = new DSkin.DirectUI.DuiButton();
            this.timeProgress = new DSkin.Controls.DSkinTrackBar();
            this.trackVolume = new DSkin.Controls.DSkinTrackBar();
            this.dSkinDragBar = new DSkin.Controls.DSkinDragBar();
            this.myMainTab = new DSkin.Controls.DSkinTabControl();
            this.mySearchPage = new DSkin.Controls.DSkinTabPage();
            this.searchHost = new DSkin.Controls.ControlHost();
            this.mySearchGrid = new DSkin.Controls.DSkinDataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dSkinTabPage6 = new DSkin.Controls.DSkinTabPage();
            this.dSkinPanel5 = new DSkin.Controls.DSkinPanel();
            this.dSkinLabel7 = new DSkin.Controls.DSkinLabel();
            this.txtNameType = new DSkin.Controls.DSkinTextBox();
            this.rdbNameUser = new DSkin.Controls.DSkinRadioButton();
            this.dSkinLabel8 = new DSkin.Controls.DSkinLabel();
            this.rdbNameAuto = new DSkin.Controls.DSkinRadioButton();
            this.dSkinLabel9 = new DSkin.Controls.DSkinLabel();
            this.dSkinPanel4 = new DSkin.Controls.DSkinPanel();
            this.dSkinLabel6 = new DSkin.Controls.DSkinLabel();
            this.txtPathType = new DSkin.Controls.DSkinTextBox();
            this.rdbDownUser = new DSkin.Controls.DSkinRadioButton();
            this.dSkinLabel5 = new DSkin.Controls.DSkinLabel();
            this.rdbDownAuto = new DSkin.Controls.DSkinRadioButton();
            this.rdbDownBase = new DSkin.Controls.DSkinRadioButton();
            this.dSkinLabel4 = new DSkin.Controls.DSkinLabel();
            this.dSkinPanel3 = new DSkin.Controls.DSkinPanel();
            this.rdbDownws = new DSkin.Controls.DSkinRadioButton();
            this.rdbDown320 = new DSkin.Controls.DSkinRadioButton();
            this.rdbDown192 = new DSkin.Controls.DSkinRadioButton();
            this.rdbDown128 = new DSkin.Controls.DSkinRadioButton();
            this.dSkinLabel3 = new DSkin.Controls.DSkinLabel();
            this.dSkinPanel2 = new DSkin.Controls.DSkinPanel();
            this.chbDownInfo = new DSkin.Controls.DSkinCheckBox();
            this.chbDownPic = new DSkin.Controls.DSkinCheckBox();
            this.chbDownLrc = new DSkin.Controls.DSkinCheckBox();
            this.txtDownMax = new DSkin.Controls.DSkinNumericUpDown();
            this.dSkinLabel2 = new DSkin.Controls.DSkinLabel();
            this.dSkinPanel1 = new DSkin.Controls.DSkinPanel();
            this.btnChangePath = new DSkin.Controls.DSkinButton();
            this.txtDownBase = new DSkin.Controls.DSkinTextBox();
            this.dSkinLabel1 = new DSkin.Controls.DSkinLabel();
            this.dSkinTabPage5 = new DSkin.Controls.DSkinTabPage();
            this.controlHost2 = new DSkin.Controls.ControlHost();
            this.myDowngrid = new DSkin.Controls.DSkinDataGridView();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.controlHost1 = new DSkin.Controls.ControlHost();
            this.myDownHistory = new DSkin.Controls.DSkinDataGridView();
            this.Column8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dSkinTabPage8 = new DSkin.Controls.DSkinTabPage();
            this.dSkinPanel7 = new DSkin.Controls.DSkinPanel();
            this.rdbColorUser = new DSkin.Controls.DSkinRadioButton();
            this.rdbColorPicBtm = new DSkin.Controls.DSkinRadioButton();
            this.rdbColorPicHeader = new DSkin.Controls.DSkinRadioButton();
            this.dSkinLabel12 = new DSkin.Controls.DSkinLabel();
            this.trackColorOpacity = new DSkin.Controls.DSkinTrackBar();
            this.rdbColorPic = new DSkin.Controls.DSkinRadioButton();
            this.dSkinLabel11 = new DSkin.Controls.DSkinLabel();
            this.dSkinTabPage2 = new DSkin.Controls.DSkinTabPage();
            this.dSkinTabPage3 = new DSkin.Controls.DSkinTabPage();
            this.dSkinTabPage4 = new DSkin.Controls.DSkinTabPage();
            this.dSkinTabPage7 = new DSkin.Controls.DSkinTabPage();
            this.dSkinPanel8 = new DSkin.Controls.DSkinPanel();
            this.txtPwd = new DSkin.Controls.DSkinTextBox();
            this.dSkinLabel16 = new DSkin.Controls.DSkinLabel();
            this.txtUserName = new DSkin.Controls.DSkinTextBox();
            this.dSkinLabel17 = new DSkin.Controls.DSkinLabel();
            this.txtPort = new DSkin.Controls.DSkinTextBox();
            this.dSkinLabel14 = new DSkin.Controls.DSkinLabel();
            this.txtIp = new DSkin.Controls.DSkinTextBox();
            this.dSkinLabel13 = new DSkin.Controls.DSkinLabel();
            this.chbProxy = new DSkin.Controls.DSkinCheckBox();
            this.dSkinLabel15 = new DSkin.Controls.DSkinLabel();
            this.dSkinPanel6 = new DSkin.Controls.DSkinPanel();
            this.rdbListenws = new DSkin.Controls.DSkinRadioButton();
            this.rdbListen320 = new DSkin.Controls.DSkinRadioButton();
            this.rdbListen192 = new DSkin.Controls.DSkinRadioButton();
            this.rdbListen128 = new DSkin.Controls.DSkinRadioButton();
            this.dSkinLabel10 = new DSkin.Controls.DSkinLabel();
            this.dSkinPanel10 = new DSkin.Controls.DSkinPanel();
            this.chbUpdate = new DSkin.Controls.DSkinCheckBox();
            this.dSkinLabel19 = new DSkin.Controls.DSkinLabel();
            this.chbCopy = new DSkin.Controls.DSkinCheckBox();
            this.dSkinLabel18 = new DSkin.Controls.DSkinLabel();
            this.dSkinTabBar1 = new DSkin.Controls.DSkinTabBar();
            this.dSkinTabItem1 = new DSkin.Controls.DSkinTabItem();
            this.tabSearch = new DSkin.Controls.DSkinTabItem();
            this.tabFm = new DSkin.Controls.DSkinTabItem();
            this.tabSuggest = new DSkin.Controls.DSkinTabItem();
            this.tabPlay = new DSkin.Controls.DSkinTabItem();
            this.dSkinTabItem2 = new DSkin.Controls.DSkinTabItem();
            this.tabDown = new DSkin.Controls.DSkinTabItem();
            this.tabDownSetting = new DSkin.Controls.DSkinTabItem();
            this.dSkinTabItem3 = new DSkin.Controls.DSkinTabItem();
            this.tabSkinSetting = new DSkin.Controls.DSkinTabItem();
            this.tabSetting = new DSkin.Controls.DSkinTabItem();
            this.btnSearch = new DSkin.Controls.DSkinButton();
            this.picSong = new System.Windows.Forms.PictureBox();
            this.musicMenu = new DSkin.Controls.DSkinContextMenuStrip();
            this.toolMenuWy = new System.Windows.Forms.ToolStripMenuItem();
            this.toolMenuDx = new System.Windows.Forms.ToolStripMenuItem();
            this.toolMenuQq = new System.Windows.Forms.ToolStripMenuItem();
            this.toolMenuXm = new System.Windows.Forms.ToolStripMenuItem();
            this.toolMenuTt = new System.Windows.Forms.ToolStripMenuItem();
            this.toolMenuBd = new System.Windows.Forms.ToolStripMenuItem();
            this.toolMenuKw = new System.Windows.Forms.ToolStripMenuItem();
            this.toolMenuKg = new System.Windows.Forms.ToolStripMenuItem();
            this.toolMenuDm = new System.Windows.Forms.ToolStripMenuItem();
            this.toolMenuFs = new System.Windows.Forms.ToolStripMenuItem();
            this.toolMenuPan = new System.Windows.Forms.ToolStripMenuItem();
            this.toolMenuLr = new System.Windows.Forms.ToolStripMenuItem();
            this.toolMenuEcho = new System.Windows.Forms.ToolStripMenuItem();
            this.gridMenu = new DSkin.Controls.DSkinContextMenuStrip();
            this.privPageMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.nextPageMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.downQuickMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyNameMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.qQ空间专用地址ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.flac链接ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ape链接ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.k链接ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.k链接ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.k链接ToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.图片链接ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lRC地址ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.高品质视频ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.高清MVToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.downMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.无损ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.无损品质ApeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.超品质320KToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.高品质192KToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.低品质128KToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.downAllMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.优先FlacToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ape优先ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.优先320KToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.优先192KToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.优先128KToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.searchArtistMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.searchAlbumMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.timerDown = new System.Windows.Forms.Timer(this.components);
            this.downMenu = new DSkin.Controls.DSkinContextMenuStrip();
            this.pauseTaskMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.resumeTaskMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteTaskMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.picLogo = new DSkin.Controls.DSkinButton();
            this.panelSearch = new DSkin.Controls.DSkinPanel();
            this.txtSearch = new DSkin.Controls.DSkinTextBox();
            this.dSkinPanel9 = new DSkin.Controls.DSkinPanel();
            this.cmbSelect = new DSkin.Controls.DSkinButton();
            this.labSelect = new DSkin.Controls.DSkinLabel();
            this.myMainTab.SuspendLayout();
            this.mySearchPage.SuspendLayout();
            this.searchHost.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mySearchGrid)).BeginInit();
            this.dSkinTabPage6.SuspendLayout();
            this.dSkinPanel5.SuspendLayout();
            this.dSkinPanel4.SuspendLayout();
            this.dSkinPanel3.SuspendLayout();
            this.dSkinPanel2.SuspendLayout();
            this.dSkinPanel1.SuspendLayout();
            this.dSkinTabPage5.SuspendLayout();
            this.controlHost2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.myDowngrid)).BeginInit();
            this.controlHost1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.myDownHistory)).BeginInit();
            this.dSkinTabPage8.SuspendLayout();
            this.dSkinPanel7.SuspendLayout();
            this.dSkinTabPage7.SuspendLayout();
            this.dSkinPanel8.SuspendLayout();
            this.dSkinPanel6.SuspendLayout();
            this.dSkinPanel10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picSong)).BeginInit();
            this.musicMenu.SuspendLayout();
            this.gridMenu.SuspendLayout();
            this.downMenu.SuspendLayout();
            this.panelSearch.SuspendLayout();
            this.dSkinPanel9.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelBtm
            // 
            this.panelBtm.BackColor = System.Drawing.Color.FromArgb(0, 153, 255);
            this.panelBtm.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panelBtm.Borders.AllColor = System.Drawing.Color.FromArgb(42, 137, 232);
            this.panelBtm.Borders.AllWidth = 0;
            this.panelBtm.Borders.BottomColor = System.Drawing.Color.FromArgb(42, 137, 232);
            this.panelBtm.Borders.BottomWidth = 0;
            this.panelBtm.Borders.LeftColor = System.Drawing.Color.FromArgb(42, 137, 232);
            this.panelBtm.Borders.LeftWidth = 0;
            this.panelBtm.Borders.RightColor = System.Drawing.Color.FromArgb(42, 137, 232);
            this.panelBtm.Borders.RightWidth = 0;
            this.panelBtm.Borders.TopColor = System.Drawing.Color.FromArgb(42, 137, 232);
            this.panelBtm.Borders.TopWidth = 0;
            this.panelBtm.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelBtm.DUIControls.AddRange(new DSkin.DirectUI.DuiBaseControl[] {
            this.btnVolume,
            this.labPlayMode,
            this.btnChangeMode,
            this.labTime,
            this.labSongName,
            this.btnNext,
            this.btnPlay,
            this.btnPriv});
            this.panelBtm.ForeColor = System.Drawing.Color.White;
            this.panelBtm.Location = new System.Drawing.Point(0, 556);
            this.panelBtm.Name = "panelBtm";
            this.panelBtm.Size = new System.Drawing.Size(960, 64);
            this.panelBtm.TabIndex = 5;
            this.panelBtm.Text = "dSkinBaseControl1";
            // 
            // btnVolume
            // 
            this.btnVolume.AdaptImage = true;
            this.btnVolume.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnVolume.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnVolume.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnVolume.HoverColor = System.Drawing.Color.Empty;
            this.btnVolume.HoverImage = global::MiviVio.Properties.Resources.soundhover;
            this.btnVolume.Location = new System.Drawing.Point(808, 28);
            this.btnVolume.Name = "btnVolume";
            this.btnVolume.NormalImage = global::MiviVio.Properties.Resources.sound;
            this.btnVolume.PressColor = System.Drawing.Color.Empty;
            this.btnVolume.PressedImage = global::MiviVio.Properties.Resources.sound_2hover;
            this.btnVolume.Size = new System.Drawing.Size(19, 16);
            this.btnVolume.Text = null;
            this.btnVolume.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnVolume.MouseClick += new System.EventHandler<DSkin.DirectUI.DuiMouseEventArgs>(this.btnVolume_MouseClick);
            // 
            // labPlayMode
            // 
            this.labPlayMode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.labPlayMode.AutoSize = true;
            this.labPlayMode.DesignModeCanResize = false;
            this.labPlayMode.Font = new System.Drawing.Font("Microsoft YaHei", 10F);
            this.labPlayMode.ForeColor = System.Drawing.Color.White;
            this.labPlayMode.Location = new System.Drawing.Point(733, 26);
            this.labPlayMode.Name = "labPlayMode";
            this.labPlayMode.Size = new System.Drawing.Size(60, 20);
            this.labPlayMode.Text = "顺序播放";
            // 
            // btnChangeMode
            // 
            this.btnChangeMode.AdaptImage = true;
            this.btnChangeMode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnChangeMode.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnChangeMode.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnChangeMode.HoverColor = System.Drawing.Color.Empty;
            this.btnChangeMode.HoverImage = global::MiviVio.Properties.Resources.shunxunhover;
            this.btnChangeMode.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnChangeMode.Location = new System.Drawing.Point(709, 29);
            this.btnChangeMode.Name = "btnChangeMode";
            this.btnChangeMode.NormalImage = global::MiviVio.Properties.Resources.shunxu;
            this.btnChangeMode.PressColor = System.Drawing.Color.Empty;
            this.btnChangeMode.PressedImage = global::MiviVio.Properties.Resources.suijihover;
            this.btnChangeMode.Size = new System.Drawing.Size(14, 15);
            this.btnChangeMode.Text = null;
            this.btnChangeMode.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnChangeMode.MouseClick += new System.EventHandler<DSkin.DirectUI.DuiMouseEventArgs>(this.btnChangeMode_MouseClick);
            // 
            // labTime
            // 
            this.labTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labTime.AutoSize = true;
            this.labTime.DesignModeCanResize = false;
            this.labTime.Font = new System.Drawing.Font("Microsoft YaHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labTime.ForeColor = System.Drawing.Color.White;
            this.labTime.Location = new System.Drawing.Point(610, 18);
            this.labTime.Name = "labTime";
            this.labTime.Size = new System.Drawing.Size(74, 18);
            this.labTime.Text = "00:00/00:00";
            // 
            // labSongName
            // 
            this.labSongName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labSongName.Font = new System.Drawing.Font("Microsoft YaHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labSongName.ForeColor = System.Drawing.Color.White;
            this.labSongName.Location = new System.Drawing.Point(253, 18);
            this.labSongName.Name = "labSongName";
            this.labSongName.Size = new System.Drawing.Size(320, 18);
            this.labSongName.Text = "欢迎使用音乐间谍";
            this.labSongName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labSongName.MouseClick += new System.EventHandler<DSkin.DirectUI.DuiMouseEventArgs>(this.labSongName_MouseClick);
            // 
            // btnNext
            // 
            this.btnNext.AdaptImage = true;
            this.btnNext.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNext.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnNext.HoverColor = System.Drawing.Color.Empty;
            this.btnNext.HoverImage = global::MiviVio.Properties.Resources.nexthover;
            this.btnNext.Location = new System.Drawing.Point(128, 19);
            this.btnNext.Name = "btnNext";
            this.btnNext.NormalImage = global::MiviVio.Properties.Resources.next;
            this.btnNext.PressColor = System.Drawing.Color.Empty;
            this.btnNext.PressedImage = global::MiviVio.Properties.Resources.nextdown;
            this.btnNext.Size = new System.Drawing.Size(32, 34);
            this.btnNext.Text = null;
            this.btnNext.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnNext.MouseClick += new System.EventHandler<DSkin.DirectUI.DuiMouseEventArgs>(this.btnNext_MouseClick);
            // 
            // btnPlay
            // 
            this.btnPlay.AdaptImage = true;
            this.btnPlay.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPlay.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnPlay.HoverColor = System.Drawing.Color.Empty;
            this.btnPlay.HoverImage = global::MiviVio.Properties.Resources.playhover;
            this.btnPlay.Location = new System.Drawing.Point(62, 11);
            this.btnPlay.Name = "btnPlay";
            this.btnPlay.NormalImage = global::MiviVio.Properties.Resources.play;
            this.btnPlay.PressColor = System.Drawing.Color.Empty;
            this.btnPlay.PressedImage = global::MiviVio.Properties.Resources.zanhover;
            this.btnPlay.Size = new System.Drawing.Size(46, 48);
            this.btnPlay.Text = null;
            this.btnPlay.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnPlay.MouseClick += new System.EventHandler<DSkin.DirectUI.DuiMouseEventArgs>(this.btnPlay_MouseClick);
            // 
            // btnPriv
            // 
            this.btnPriv.AdaptImage = true;
            this.btnPriv.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPriv.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnPriv.HoverColor = System.Drawing.Color.Empty;
            this.btnPriv.HoverImage = global::MiviVio.Properties.Resources.prevhover;
            this.btnPriv.Location = new System.Drawing.Point(10, 19);
            this.btnPriv.Name = "btnPriv";
            this.btnPriv.NormalImage = global::MiviVio.Properties.Resources.prev;
            this.btnPriv.PressColor = System.Drawing.Color.Empty;
            this.btnPriv.PressedImage = global::MiviVio.Properties.Resources.prevdown;
            this.btnPriv.Size = new System.Drawing.Size(32, 34);
            this.btnPriv.Text = null;
            this.btnPriv.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnPriv.MouseClick += new System.EventHandler<DSkin.DirectUI.DuiMouseEventArgs>(this.btnPriv_MouseClick);
            // 
            // timeProgress
            // 
            this.timeProgress.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.timeProgress.BackColor = System.Drawing.Color.FromArgb(0, 153, 255);
            this.timeProgress.Cursor = System.Windows.Forms.Cursors.Hand;
            this.timeProgress.InnerPadding = 8;
            this.timeProgress.IsEllipsePointButton = true;
            this.timeProgress.Location = new System.Drawing.Point(247, 593);
            this.timeProgress.MainLineBorderColor = System.Drawing.Color.White;
            this.timeProgress.MainLineBorderWidth = 0;
            this.timeProgress.MainLineColorDown = System.Drawing.Color.White;
            this.timeProgress.MainLineColorUp = System.Drawing.Color.Orange;
            this.timeProgress.MainLineWidth = 4;
            this.timeProgress.Maximum = 1000;
            this.timeProgress.Minimum = -6;
            this.timeProgress.Name = "timeProgress";
            this.timeProgress.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.timeProgress.PointButtonBorderColor = System.Drawing.Color.Transparent;
            this.timeProgress.PointButtonBorderWidth = 0;
            this.timeProgress.PointButtonHoverColor = System.Drawing.Color.White;
            this.timeProgress.PointButtonHoverImage = global::MiviVio.Properties.Resources.play_progress_btn_click;
            this.timeProgress.PointButtonNormalColor = System.Drawing.Color.FromArgb(200, 200, 200);
            this.timeProgress.PointButtonNormalImage = global::MiviVio.Properties.Resources.scheduleBtn;
            this.timeProgress.PointButtonPressColor = System.Drawing.Color.FromArgb(100, 100, 100);
            this.timeProgress.PointButtonPressImage = global::MiviVio.Properties.Resources.scheduleBtnhover;
            this.timeProgress.PointButtonSize = new System.Drawing.Size(10, 10);
            this.timeProgress.Size = new System.Drawing.Size(442, 12);
            this.timeProgress.TabIndex = 6;
            this.timeProgress.Value = -6;
            this.timeProgress.MouseDown += new System.Windows.Forms.MouseEventHandler(this.timeProgress_MouseDown);
            this.timeProgress.MouseMove += new System.Windows.Forms.MouseEventHandler(this.timeProgress_MouseMove);
            this.timeProgress.MouseUp += new System.Windows.Forms.MouseEventHandler(this.timeProgress_MouseUp);
            // 
            // trackVolume
            // 
            this.trackVolume.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.trackVolume.BackColor = System.Drawing.Color.FromArgb(0, 153, 255);
            this.trackVolume.Cursor = System.Windows.Forms.Cursors.Hand;
            this.trackVolume.InnerPadding = 8;
            this.trackVolume.IsEllipsePointButton = true;
            this.trackVolume.Location = new System.Drawing.Point(832, 585);
            this.trackVolume.MainLineBorderColor = System.Drawing.Color.White;
            this.trackVolume.MainLineBorderWidth = 0;
            this.trackVolume.MainLineColorDown = System.Drawing.Color.White;
            this.trackVolume.MainLineColorUp = System.Drawing.Color.Orange;
            this.trackVolume.MainLineWidth = 4;
            this.trackVolume.Maximum = 100;
            this.trackVolume.Minimum = 0;
            this.trackVolume.Name = "trackVolume";
            this.trackVolume.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.trackVolume.PointButtonBorderColor = System.Drawing.Color.Transparent;
            this.trackVolume.PointButtonBorderWidth = 0;
            this.trackVolume.PointButtonHoverColor = System.Drawing.Color.White;
            this.trackVolume.PointButtonHoverImage = global::MiviVio.Properties.Resources.play_progress_btn_click;
            this.trackVolume.PointButtonNormalColor = System.Drawing.Color.FromArgb(200, 200, 200);
            this.trackVolume.PointButtonNormalImage = global::MiviVio.Properties.Resources.scheduleBtn;
            this.trackVolume.PointButtonPressColor = System.Drawing.Color.FromArgb(100, 100, 100);
            this.trackVolume.PointButtonPressImage = global::MiviVio.Properties.Resources.scheduleBtnhover;
            this.trackVolume.PointButtonSize = new System.Drawing.Size(10, 10);
            this.trackVolume.Size = new System.Drawing.Size(111, 12);
            this.trackVolume.TabIndex = 7;
            this.trackVolume.Value = 80;
            this.trackVolume.ValueChanged += new System.EventHandler(this.trackVolume_ValueChanged);
            // 
            // dSkinDragBar
            // 
            this.dSkinDragBar.AccessibleName = "拖拽控件，可调节窗口大小";
            this.dSkinDragBar.AdaptImage = true;
            this.dSkinDragBar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.dSkinDragBar.BackColor = System.Drawing.Color.FromArgb(0, 153, 255);
            this.dSkinDragBar.BaseColor = System.Drawing.Color.FromArgb(133, 186, 233);
            this.dSkinDragBar.Borders.AllColor = System.Drawing.Color.Transparent;
            this.dSkinDragBar.Borders.BottomColor = System.Drawing.Color.Transparent;
            this.dSkinDragBar.Borders.LeftColor = System.Drawing.Color.Transparent;
            this.dSkinDragBar.Borders.RightColor = System.Drawing.Color.Transparent;
            this.dSkinDragBar.Borders.TopColor = System.Drawing.Color.Transparent;
            this.dSkinDragBar.ButtonBorderColor = System.Drawing.Color.Transparent;
            this.dSkinDragBar.ButtonBorderWidth = 0;
            this.dSkinDragBar.Cursor = System.Windows.Forms.Cursors.SizeNWSE;
            this.dSkinDragBar.DialogResult = System.Windows.Forms.DialogResult.None;
            this.dSkinDragBar.DragBarPosition = DSkin.Controls.DragBarPositions.BottomRight;
            this.dSkinDragBar.DrawButtonSudokuPadding = new System.Windows.Forms.Padding(4);
            this.dSkinDragBar.DrawDragBar = true;
            this.dSkinDragBar.ForeColor = System.Drawing.Color.White;
            this.dSkinDragBar.HoverColor = System.Drawing.Color.Empty;
            this.dSkinDragBar.HoverImage = null;
            this.dSkinDragBar.IsPureColor = false;
            this.dSkinDragBar.Location = new System.Drawing.Point(950, 610);
            this.dSkinDragBar.Name = "dSkinDragBar";
            this.dSkinDragBar.NormalImage = null;
            this.dSkinDragBar.PressColor = System.Drawing.Color.Empty;
            this.dSkinDragBar.PressedImage = null;
            this.dSkinDragBar.Radius = 10;
            this.dSkinDragBar.ShowButtonBorder = true;
            this.dSkinDragBar.Size = new System.Drawing.Size(10, 10);
            this.dSkinDragBar.TabIndex = 10;
            this.dSkinDragBar.Text = null;
            this.dSkinDragBar.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.dSkinDragBar.TextPadding = 0;
            this.dSkinDragBar.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            // 
            // myMainTab
            // 
            this.myMainTab.Alignment = System.Windows.Forms.TabAlignment.Left;
            this.myMainTab.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.myMainTab.BackColor = System.Drawing.Color.FromArgb(20, 77, 77, 77);
            this.myMainTab.BitmapCache = false;
            this.myMainTab.Controls.Add(this.mySearchPage);
            this.myMainTab.Controls.Add(this.dSkinTabPage6);
            this.myMainTab.Controls.Add(this.dSkinTabPage5);
            this.myMainTab.Controls.Add(this.dSkinTabPage8);
            this.myMainTab.Controls.Add(this.dSkinTabPage2);
            this.myMainTab.Controls.Add(this.dSkinTabPage3);
            this.myMainTab.Controls.Add(this.dSkinTabPage4);
            this.myMainTab.Controls.Add(this.dSkinTabPage7);
            this.myMainTab.Font = new System.Drawing.Font("Microsoft YaHei", 11F, System.Drawing.FontStyle.Bold);
            this.myMainTab.ForeColor = System.Drawing.Color.Black;
            this.myMainTab.HoverBackColors = new System.Drawing.Color[] {
        System.Drawing.Color.FromArgb(100, 230, 230, 230)};
            this.myMainTab.ImgSize = new System.Drawing.Size(1, 1);
            this.myMainTab.ImgTxtOffset = new System.Drawing.Point(0, 0);
            this.myMainTab.ImgTxtSpace = 0;
            this.myMainTab.ItemBackgroundImage = null;
            this.myMainTab.ItemBackgroundImageHover = null;
            this.myMainTab.ItemBackgroundImageSelected = null;
            this.myMainTab.ItemSize = new System.Drawing.Size(40, 1);
            this.myMainTab.Location = new System.Drawing.Point(180, 48);
            this.myMainTab.Multiline = true;
            this.myMainTab.Name = "myMainTab";
            this.myMainTab.NormalBackColors = new System.Drawing.Color[] {
        System.Drawing.Color.FromArgb(100, 240, 240, 240)};
            this.myMainTab.PageDownTxtColor = System.Drawing.Color.White;
            this.myMainTab.PageHoverTxtColor = System.Drawing.Color.DarkGray;
            this.myMainTab.PageImagePosition = DSkin.Controls.ePageImagePosition.Left;
            this.myMainTab.PageNormlTxtColor = System.Drawing.Color.Gray;
            this.myMainTab.PageTextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.myMainTab.SelectedBackColors = new System.Drawing.Color[] {
        System.Drawing.Color.FromArgb(100, 255, 255, 255)};
            this.myMainTab.SelectedIndex = 7;
            this.myMainTab.Size = new System.Drawing.Size(780, 508);
            this.myMainTab.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.myMainTab.TabIndex = 7;
            this.myMainTab.UpdownBtnArrowNormalColor = System.Drawing.Color.Black;
            this.myMainTab.UpdownBtnArrowPressColor = System.Drawing.Color.Gray;
            this.myMainTab.UpdownBtnBackColor = System.Drawing.Color.White;
            this.myMainTab.UpdownBtnBorderColor = System.Drawing.Color.Black;
            // 
            // mySearchPage
            // 
            this.mySearchPage.AccessibleName = "搜索结果选项卡，按上下箭头切换选项卡";
            this.mySearchPage.BackColor = System.Drawing.Color.Transparent;
            this.mySearchPage.Controls.Add(this.searchHost);
            this.mySearchPage.Location = new System.Drawing.Point(1, 0);
            this.mySearchPage.Name = "mySearchPage";
            this.mySearchPage.Size = new System.Drawing.Size(779, 508);
            this.mySearchPage.TabIndex = 0;
            this.mySearchPage.TabItemImage = null;
            this.mySearchPage.Text = "搜索";
            // 
            // searchHost
            // 
            this.searchHost.Controls.Add(this.mySearchGrid);
            this.searchHost.Dock = System.Windows.Forms.DockStyle.Fill;
            this.searchHost.Location = new System.Drawing.Point(0, 0);
            this.searchHost.Name = "searchHost";
            this.searchHost.Size = new System.Drawing.Size(779, 508);
            this.searchHost.TabIndex = 0;
            this.searchHost.Text = "controlHost1";
            this.searchHost.TransparencyKey = System.Drawing.Color.Empty;
            // 
            // mySearchGrid
            // 
            this.mySearchGrid.AccessibleName = "";
            this.mySearchGrid.AllowUserToAddRows = false;
            this.mySearchGrid.AllowUserToDeleteRows = false;
            this.mySearchGrid.AllowUserToResizeRows = false;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(231, 246, 253);
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft YaHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            this.mySearchGrid.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle2;
            this.mySearchGrid.BackgroundColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.mySearchGrid.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.mySearchGrid.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            this.mySearchGrid.ColumnFont = new System.Drawing.Font("Microsoft YaHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.mySearchGrid.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(247, 246, 239);
            dataGridViewCellStyle1.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.MenuText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.mySearchGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.mySearchGrid.ColumnHeadersHeight = 28;
            this.mySearchGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.mySearchGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3,
            this.Column4,
            this.Column5,
            this.Column6});
            this.mySearchGrid.ColumnSelectForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(59, 188, 240);
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.mySearchGrid.DefaultCellStyle = dataGridViewCellStyle3;
            this.mySearchGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mySearchGrid.EnableHeadersVisualStyles = false;
            this.mySearchGrid.GridColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.mySearchGrid.HeadFont = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.mySearchGrid.HeadForeColor = System.Drawing.SystemColors.MenuText;
            this.mySearchGrid.HeadSelectForeColor = System.Drawing.SystemColors.HighlightText;
            this.mySearchGrid.LineNumber = false;
            this.mySearchGrid.Location = new System.Drawing.Point(0, 0);
            this.mySearchGrid.MouseCellBackColor = System.Drawing.Color.Honeydew;
            this.mySearchGrid.Name = "mySearchGrid";
            this.mySearchGrid.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.mySearchGrid.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.mySearchGrid.RowHeadersVisible = false;
            this.mySearchGrid.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Microsoft YaHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.mySearchGrid.RowsDefaultCellStyle = dataGridViewCellStyle5;
            this.mySearchGrid.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.mySearchGrid.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Microsoft YaHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.mySearchGrid.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
            this.mySearchGrid.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            this.mySearchGrid.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.White;
            this.mySearchGrid.RowTemplate.Height = 23;
            this.mySearchGrid.RowTemplate.ReadOnly = true;
            this.mySearchGrid.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.mySearchGrid.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.mySearchGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.mySearchGrid.Size = new System.Drawing.Size(779, 508);
            this.mySearchGrid.TabIndex = 0;
            this.mySearchGrid.TitleBack = null;
            this.mySearchGrid.TitleBackColorBegin = System.Drawing.Color.GhostWhite;
            this.mySearchGrid.TitleBackColorEnd = System.Drawing.Color.GhostWhite;
            this.mySearchGrid.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.mySearchGrid_CellDoubleClick);
            this.mySearchGrid.MouseDown += new System.Windows.Forms.MouseEventHandler(this.mySearchGrid_MouseDown);
            // 
            // Column1
            // 
            this.Column1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Column1.HeaderText = "Id";
            this.Column1.MinimumWidth = 50;
            this.Column1.Name = "Column1";
            this.Column1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column1.Width = 50;
            // 
            // Column2
            // 
            this.Column2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Column2.HeaderText = "艺术家";
            this.Column2.MinimumWidth = 100;
            this.Column2.Name = "Column2";
            this.Column2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column3
            // 
            this.Column3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Column3.FillWeight = 150F;
            this.Column3.HeaderText = "曲名";
            this.Column3.MinimumWidth = 150;
            this.Column3.Name = "Column3";
            this.Column3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column4
            // 
            this.Column4.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Column4.HeaderText = "专辑";
            this.Column4.MinimumWidth = 100;
            this.Column4.Name = "Column4";
            this.Column4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column5
            // 
            this.Column5.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Column5.HeaderText = "编号";
            this.Column5.MinimumWidth = 50;
            this.Column5.Name = "Column5";
            this.Column5.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column5.Width = 60;
            // 
            // Column6
            // 
            this.Column6.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Column6.HeaderText = "音质";
            this.Column6.MinimumWidth = 120;
            this.Column6.Name = "Column6";
            this.Column6.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column6.Width = 120;
            // 
            // dSkinTabPage6
            // 
            this.dSkinTabPage6.AccessibleName = "下载设置选项卡";
            this.dSkinTabPage6.BackColor = System.Drawing.Color.FromArgb(170, 250, 250, 250);
            this.dSkinTabPage6.Controls.Add(this.dSkinPanel5);
            this.dSkinTabPage6.Controls.Add(this.dSkinPanel4);
            this.dSkinTabPage6.Controls.Add(this.dSkinPanel3);
            this.dSkinTabPage6.Controls.Add(this.dSkinPanel2);
            this.dSkinTabPage6.Controls.Add(this.dSkinPanel1);
            this.dSkinTabPage6.ForeColor = System.Drawing.Color.FromArgb(20, 20, 20);
            this.dSkinTabPage6.Location = new System.Drawing.Point(1, 0);
            this.dSkinTabPage6.Name = "dSkinTabPage6";
            this.dSkinTabPage6.Size = new System.Drawing.Size(779, 508);
            this.dSkinTabPage6.TabIndex = 5;
            this.dSkinTabPage6.TabItemImage = null;
            this.dSkinTabPage6.Text = "dSkinTabPage6";
            // 
            // dSkinPanel5
            // 
            this.dSkinPanel5.BackColor = System.Drawing.Color.Transparent;
            this.dSkinPanel5.Controls.Add(this.dSkinLabel7);
            this.dSkinPanel5.Controls.Add(this.txtNameType);
            this.dSkinPanel5.Controls.Add(this.rdbNameUser);
            this.dSkinPanel5.Controls.Add(this.dSkinLabel8);
            this.dSkinPanel5.Controls.Add(this.rdbNameAuto);
            this.dSkinPanel5.Controls.Add(this.dSkinLabel9);
            this.dSkinPanel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.dSkinPanel5.Location = new System.Drawing.Point(0, 315);
            this.dSkinPanel5.Name = "dSkinPanel5";
            this.dSkinPanel5.Size = new System.Drawing.Size(779, 140);
            this.dSkinPanel5.TabIndex = 0;
            this.dSkinPanel5.Text = "dSkinPanel5";
            // 
            // dSkinLabel7
            // 
            this.dSkinLabel7.Font = new System.Drawing.Font("Microsoft YaHei", 10F);
            this.dSkinLabel7.ForeColor = System.Drawing.Color.FromArgb(41, 41, 41);
            this.dSkinLabel7.Location = new System.Drawing.Point(208, 91);
            this.dSkinLabel7.Name = "dSkinLabel7";
            this.dSkinLabel7.Padding = new System.Windows.Forms.Padding(2);
            this.dSkinLabel7.Size = new System.Drawing.Size(414, 37);
            this.dSkinLabel7.TabIndex = 9;
            this.dSkinLabel7.Text = "%ALBUM%=专辑名    %ARTIST%=艺术家    %YEAR%=年份\r\n%DATE%=发行日期    %DISC%=碟片号       %C" +
    "OMP%=发行公司";
            // 
            // txtNameType
            // 
            this.txtNameType.BitmapCache = false;
            this.txtNameType.Font = new System.Drawing.Font("Microsoft YaHei", 10F);
            this.txtNameType.Location = new System.Drawing.Point(206, 60);
            this.txtNameType.Name = "txtNameType";
            this.txtNameType.Size = new System.Drawing.Size(303, 25);
            this.txtNameType.TabIndex = 8;
            this.txtNameType.Text = "%INDEX% - %NAME%";
            this.txtNameType.TransparencyKey = System.Drawing.Color.Empty;
            this.txtNameType.WaterFont = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtNameType.WaterText = "";
            this.txtNameType.WaterTextOffset = new System.Drawing.Point(0, 0);
            // 
            // rdbNameUser
            // 
            this.rdbNameUser.AutoCheck = true;
            this.rdbNameUser.CheckAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.rdbNameUser.Checked = false;
            this.rdbNameUser.CheckedHover = null;
            this.rdbNameUser.CheckedNormal = null;
            this.rdbNameUser.CheckedPressed = null;
            this.rdbNameUser.CheckFlagColor = System.Drawing.Color.FromArgb(93, 151, 2);
            this.rdbNameUser.CheckFlagColorDisabled = System.Drawing.Color.Gray;
            this.rdbNameUser.CheckRectBackColorDisabled = System.Drawing.Color.Silver;
            this.rdbNameUser.CheckRectBackColorHighLight = System.Drawing.Color.FromArgb(246, 239, 219);
            this.rdbNameUser.CheckRectBackColorNormal = System.Drawing.Color.White;
            this.rdbNameUser.CheckRectBackColorPressed = System.Drawing.Color.FromArgb(239, 226, 188);
            this.rdbNameUser.CheckRectColor = System.Drawing.Color.DodgerBlue;
            this.rdbNameUser.CheckRectColorDisabled = System.Drawing.Color.Gray;
            this.rdbNameUser.CheckRectWidth = 14;
            this.rdbNameUser.CheckState = System.Windows.Forms.CheckState.Unchecked;
            this.rdbNameUser.Font = new System.Drawing.Font("Microsoft YaHei", 10F);
            this.rdbNameUser.InnerPaddingWidth = 2;
            this.rdbNameUser.InnerRectInflate = 4;
            this.rdbNameUser.Location = new System.Drawing.Point(120, 61);
            this.rdbNameUser.Name = "rdbNameUser";
            this.rdbNameUser.Size = new System.Drawing.Size(67, 23);
            this.rdbNameUser.SpaceBetweenCheckMarkAndText = 3;
            this.rdbNameUser.TabIndex = 7;
            this.rdbNameUser.Text = "自定义";
            this.rdbNameUser.TextColorDisabled = System.Drawing.Color.Gray;
            this.rdbNameUser.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.rdbNameUser.UncheckedHover = null;
            this.rdbNameUser.UncheckedNormal = null;
            this.rdbNameUser.UncheckedPressed = null;
            // 
            // dSkinLabel8
            // 
            this.dSkinLabel8.Font = new System.Drawing.Font("Microsoft YaHei", 10F);
            this.dSkinLabel8.ForeColor = System.Drawing.Color.FromArgb(41, 41, 41);
            this.dSkinLabel8.Location = new System.Drawing.Point(204, 13);
            this.dSkinLabel8.Name = "dSkinLabel8";
            this.dSkinLabel8.Padding = new System.Windows.Forms.Padding(2);
            this.dSkinLabel8.Size = new System.Drawing.Size(258, 37);
            this.dSkinLabel8.TabIndex = 6;
            this.dSkinLabel8.Text = "下载单曲、精选集时：艺术家-曲名\r\n下载专辑、艺人热门歌曲时：音轨号-曲名";
            // 
            // rdbNameAuto
            // 
            this.rdbNameAuto.AutoCheck = true;
            this.rdbNameAuto.CheckAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.rdbNameAuto.Checked = false;
            this.rdbNameAuto.CheckedHover = null;
            this.rdbNameAuto.CheckedNormal = null;
            this.rdbNameAuto.CheckedPressed = null;
            this.rdbNameAuto.CheckFlagColor = System.Drawing.Color.FromArgb(93, 151, 2);
            this.rdbNameAuto.CheckFlagColorDisabled = System.Drawing.Color.Gray;
            this.rdbNameAuto.CheckRectBackColorDisabled = System.Drawing.Color.Silver;
            this.rdbNameAuto.CheckRectBackColorHighLight = System.Drawing.Color.FromArgb(246, 239, 219);
            this.rdbNameAuto.CheckRectBackColorNormal = System.Drawing.Color.White;
            this.rdbNameAuto.CheckRectBackColorPressed = System.Drawing.Color.FromArgb(239, 226, 188);
            this.rdbNameAuto.CheckRectColor = System.Drawing.Color.DodgerBlue;
            this.rdbNameAuto.CheckRectColorDisabled = System.Drawing.Color.Gray;
            this.rdbNameAuto.CheckRectWidth = 14;
            this.rdbNameAuto.CheckState = System.Windows.Forms.CheckState.Unchecked;
            this.rdbNameAuto.Font = new System.Drawing.Font("Microsoft YaHei", 10F);
            this.rdbNameAuto.InnerPaddingWidth = 2;
            this.rdbNameAuto.InnerRectInflate = 4;
            this.rdbNameAuto.Location = new System.Drawing.Point(119, 11);
            this.rdbNameAuto.Name = "rdbNameAuto";
            this.rdbNameAuto.Size = new System.Drawing.Size(81, 23);
            this.rdbNameAuto.SpaceBetweenCheckMarkAndText = 3;
            this.rdbNameAuto.TabIndex = 4;
            this.rdbNameAuto.Text = "智能命名";
            this.rdbNameAuto.TextColorDisabled = System.Drawing.Color.Gray;
            this.rdbNameAuto.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.rdbNameAuto.UncheckedHover = null;
            this.rdbNameAuto.UncheckedNormal = null;
            this.rdbNameAuto.UncheckedPressed = null;
            // 
            // dSkinLabel9
            // 
            this.dSkinLabel9.Font = new System.Drawing.Font("Microsoft YaHei", 11.75F);
            this.dSkinLabel9.ForeColor = System.Drawing.Color.FromArgb(44, 44, 44);
            this.InitializeComponentPart2();
            this.InitializeComponentPart3();
            this.InitializeComponentPart4();
        }
    }
}
