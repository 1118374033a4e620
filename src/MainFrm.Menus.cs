/*
 * Finishes building the main form: styles tabs, search bar, engine picker and context menus, wires
 * their handlers, then resumes layout.
 */
using DSkin.Forms;

namespace MiviVio
{
    public partial class MainFrm : DSkinForm
    {
        /// <summary>
        /// Only configures controls held in fields, so those fields must already hold constructed
        /// controls.
        /// </summary>
        private void InitializeComponentPart4()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainFrm));
            DSkin.Forms.SystemButton systemButton1 = new DSkin.Forms.SystemButton();
            DSkin.Forms.SystemButton systemButton2 = new DSkin.Forms.SystemButton();
            this.dSkinTabItem3.PressColor = System.Drawing.Color.Empty;
            this.dSkinTabItem3.Size = new System.Drawing.Size(180, 28);
            this.dSkinTabItem3.TabPage = null;
            this.dSkinTabItem3.Text = "设置";
            this.dSkinTabItem3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.dSkinTabItem3.TextInnerPadding = new System.Windows.Forms.Padding(14, 0, 0, 0);
            this.tabSkinSetting.ButtonBorderWidth = 0;
            this.tabSkinSetting.ButtonStyle = DSkin.DirectUI.ButtonStyles.BackgroundBox;
            this.tabSkinSetting.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tabSkinSetting.Font = new System.Drawing.Font("Microsoft YaHei", 9.75F);
            this.tabSkinSetting.ForeColor = System.Drawing.Color.White;
            this.tabSkinSetting.HoverColor = System.Drawing.Color.FromArgb(100, 77, 77, 77);
            this.tabSkinSetting.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tabSkinSetting.ImageOffset = new System.Drawing.Point(28, 0);
            this.tabSkinSetting.IsPureColor = true;
            this.tabSkinSetting.Location = new System.Drawing.Point(0, 275);
            this.tabSkinSetting.Name = "tabSkinSetting";
            this.tabSkinSetting.PressColor = System.Drawing.Color.FromArgb(150, 77, 77, 77);
            this.tabSkinSetting.Radius = 0;
            this.tabSkinSetting.Size = new System.Drawing.Size(180, 32);
            this.tabSkinSetting.TabPage = this.dSkinTabPage8;
            this.tabSkinSetting.Text = "个性化";
            this.tabSkinSetting.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tabSkinSetting.TextInnerPadding = new System.Windows.Forms.Padding(46, 2, 0, 0);
            this.tabSetting.ButtonBorderWidth = 0;
            this.tabSetting.ButtonStyle = DSkin.DirectUI.ButtonStyles.BackgroundBox;
            this.tabSetting.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tabSetting.Font = new System.Drawing.Font("Microsoft YaHei", 9.75F);
            this.tabSetting.ForeColor = System.Drawing.Color.White;
            this.tabSetting.HoverColor = System.Drawing.Color.FromArgb(100, 77, 77, 77);
            this.tabSetting.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tabSetting.ImageOffset = new System.Drawing.Point(28, 2);
            this.tabSetting.IsPureColor = true;
            this.tabSetting.Location = new System.Drawing.Point(0, 307);
            this.tabSetting.Name = "tabSetting";
            this.tabSetting.PressColor = System.Drawing.Color.FromArgb(150, 77, 77, 77);
            this.tabSetting.Radius = 0;
            this.tabSetting.Size = new System.Drawing.Size(180, 32);
            this.tabSetting.TabPage = this.dSkinTabPage7;
            this.tabSetting.Text = "其他设置";
            this.tabSetting.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tabSetting.TextInnerPadding = new System.Windows.Forms.Padding(46, 2, 0, 0);
            this.btnSearch.AccessibleName = "搜索按钮-点击可搜索";
            this.btnSearch.AdaptImage = false;
            this.btnSearch.BackColor = System.Drawing.Color.White;
            this.btnSearch.BaseColor = System.Drawing.Color.FromArgb(133, 186, 233);
            this.btnSearch.ButtonBorderColor = System.Drawing.Color.Gray;
            this.btnSearch.ButtonBorderWidth = 1;
            this.btnSearch.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSearch.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnSearch.HoverColor = System.Drawing.Color.White;
            this.btnSearch.HoverImage = global::MiviVio.Properties.Resources.search_hover;
            this.btnSearch.IsPureColor = false;
            this.btnSearch.Location = new System.Drawing.Point(364, 1);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.NormalImage = global::MiviVio.Properties.Resources.search_normal;
            this.btnSearch.PressColor = System.Drawing.Color.White;
            this.btnSearch.PressedImage = global::MiviVio.Properties.Resources.search_pressed;
            this.btnSearch.Radius = 10;
            this.btnSearch.ShowButtonBorder = true;
            this.btnSearch.Size = new System.Drawing.Size(22, 22);
            this.btnSearch.TabIndex = 2;
            this.btnSearch.Text = null;
            this.btnSearch.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSearch.TextPadding = 0;
            this.btnSearch.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            this.picSong.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.picSong.BackColor = System.Drawing.Color.Transparent;
            this.picSong.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.picSong.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picSong.ErrorImage = global::MiviVio.Properties.Resources.logo;
            this.picSong.Image = global::MiviVio.Properties.Resources.logo;
            this.picSong.InitialImage = null;
            this.picSong.Location = new System.Drawing.Point(181, 563);
            this.picSong.Name = "picSong";
            this.picSong.Size = new System.Drawing.Size(52, 52);
            this.picSong.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picSong.TabIndex = 17;
            this.picSong.TabStop = false;
            this.picSong.Click += new System.EventHandler(this.picSong_Click);
            this.musicMenu.AccessibleName = "搜索引擎选择菜单栏，按上下箭头进行切换";
            this.musicMenu.Arrow = System.Drawing.Color.Black;
            this.musicMenu.AutoSize = false;
            this.musicMenu.Back = System.Drawing.Color.White;
            this.musicMenu.BackRadius = 4;
            this.musicMenu.Base = System.Drawing.Color.DodgerBlue;
            this.musicMenu.DropDownImageSeparator = System.Drawing.Color.FromArgb(197, 197, 197);
            this.musicMenu.Fore = System.Drawing.Color.Black;
            this.musicMenu.HoverFore = System.Drawing.Color.White;
            this.musicMenu.ItemAnamorphosis = false;
            this.musicMenu.ItemBorder = System.Drawing.Color.FromArgb(60, 148, 212);
            this.musicMenu.ItemBorderShow = false;
            this.musicMenu.ItemHover = System.Drawing.SystemColors.Highlight;
            this.musicMenu.ItemPressed = System.Drawing.SystemColors.HotTrack;
            this.musicMenu.ItemRadius = 1;
            this.musicMenu.ItemRadiusStyle = DSkin.Common.RoundStyle.All;
            this.musicMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolMenuWy,
            this.toolMenuDx,
            this.toolMenuQq,
            this.toolMenuXm,
            this.toolMenuTt,
            this.toolMenuBd,
            this.toolMenuKw,
            this.toolMenuKg,
            this.toolMenuDm,
            this.toolMenuEcho,
            this.toolMenuFs,
            this.toolMenuPan,
            this.toolMenuLr});
            this.musicMenu.ItemSplitter = System.Drawing.Color.FromArgb(60, 148, 212);
            this.musicMenu.Name = "musicMenu";
            this.musicMenu.RadiusStyle = DSkin.Common.RoundStyle.All;
            this.musicMenu.Size = new System.Drawing.Size(110, 292);
            this.musicMenu.SkinAllColor = true;
            this.musicMenu.TitleAnamorphosis = true;
            this.musicMenu.TitleColor = System.Drawing.Color.FromArgb(209, 228, 236);
            this.musicMenu.TitleRadius = 4;
            this.musicMenu.TitleRadiusStyle = DSkin.Common.RoundStyle.All;
            this.musicMenu.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.musicMeun_ItemClicked);
            this.toolMenuWy.Image = global::MiviVio.Properties.Resources.wy;
            this.toolMenuWy.Name = "toolMenuWy";
            this.toolMenuWy.Size = new System.Drawing.Size(152, 22);
            this.toolMenuWy.Tag = "wy";
            this.toolMenuWy.Text = "网易云音乐";
            this.toolMenuDx.Image = global::MiviVio.Properties.Resources.dx;
            this.toolMenuDx.Name = "toolMenuDx";
            this.toolMenuDx.Size = new System.Drawing.Size(152, 22);
            this.toolMenuDx.Tag = "dx";
            this.toolMenuDx.Text = "电信爱音乐";
            this.toolMenuQq.Image = global::MiviVio.Properties.Resources.qq;
            this.toolMenuQq.Name = "toolMenuQq";
            this.toolMenuQq.Size = new System.Drawing.Size(152, 22);
            this.toolMenuQq.Tag = "qq";
            this.toolMenuQq.Text = "腾讯音乐";
            this.toolMenuXm.Image = global::MiviVio.Properties.Resources.xm;
            this.toolMenuXm.Name = "toolMenuXm";
            this.toolMenuXm.Size = new System.Drawing.Size(152, 22);
            this.toolMenuXm.Tag = "xm";
            this.toolMenuXm.Text = "虾米音乐";
            this.toolMenuTt.Image = global::MiviVio.Properties.Resources.tt;
            this.toolMenuTt.Name = "toolMenuTt";
            this.toolMenuTt.Size = new System.Drawing.Size(152, 22);
            this.toolMenuTt.Tag = "tt";
            this.toolMenuTt.Text = "天天动听";
            this.toolMenuBd.Image = global::MiviVio.Properties.Resources.bd;
            this.toolMenuBd.Name = "toolMenuBd";
            this.toolMenuBd.Size = new System.Drawing.Size(152, 22);
            this.toolMenuBd.Tag = "bd";
            this.toolMenuBd.Text = "百度音乐";
            this.toolMenuKw.Image = global::MiviVio.Properties.Resources.kw;
            this.toolMenuKw.Name = "toolMenuKw";
            this.toolMenuKw.Size = new System.Drawing.Size(152, 22);
            this.toolMenuKw.Tag = "kw";
            this.toolMenuKw.Text = "酷我音乐";
            this.toolMenuKg.Image = global::MiviVio.Properties.Resources.kg;
            this.toolMenuKg.Name = "toolMenuKg";
            this.toolMenuKg.Size = new System.Drawing.Size(152, 22);
            this.toolMenuKg.Tag = "kg";
            this.toolMenuKg.Text = "酷狗音乐";
            this.toolMenuDm.Image = global::MiviVio.Properties.Resources.dm;
            this.toolMenuDm.Name = "toolMenuDm";
            this.toolMenuDm.Size = new System.Drawing.Size(152, 22);
            this.toolMenuDm.Tag = "dm";
            this.toolMenuDm.Text = "多米音乐";
            this.toolMenuFs.Image = global::MiviVio.Properties.Resources.fs;
            this.toolMenuFs.Name = "toolMenuFs";
            this.toolMenuFs.Size = new System.Drawing.Size(152, 22);
            this.toolMenuFs.Tag = "fs";
            this.toolMenuFs.Text = "5Sing原创";
            this.toolMenuPan.Image = global::MiviVio.Properties.Resources.wp;
            this.toolMenuPan.Name = "toolMenuPan";
            this.toolMenuPan.Size = new System.Drawing.Size(152, 22);
            this.toolMenuPan.Tag = "bdy";
            this.toolMenuPan.Text = "网盘搜索";
            this.toolMenuLr.Image = global::MiviVio.Properties.Resources.lr;
            this.toolMenuLr.Name = "toolMenuLr";
            this.toolMenuLr.Size = new System.Drawing.Size(152, 22);
            this.toolMenuLr.Tag = "lr";
            this.toolMenuLr.Text = "懒人听书";
            this.toolMenuEcho.Image = global::MiviVio.Properties.Resources.echo;
            this.toolMenuEcho.Name = "toolMenuEcho";
            this.toolMenuEcho.Size = new System.Drawing.Size(152, 22);
            this.toolMenuEcho.Tag = "echo";
            this.toolMenuEcho.Text = "Echo回声";
            this.gridMenu.Arrow = System.Drawing.Color.Black;
            this.gridMenu.Back = System.Drawing.Color.White;
            this.gridMenu.BackRadius = 4;
            this.gridMenu.Base = System.Drawing.SystemColors.Control;
            this.gridMenu.DropDownImageSeparator = System.Drawing.Color.FromArgb(197, 197, 197);
            this.gridMenu.Fore = System.Drawing.Color.FromArgb(20, 20, 20);
            this.gridMenu.HoverFore = System.Drawing.Color.White;
            this.gridMenu.ItemAnamorphosis = false;
            this.gridMenu.ItemBorder = System.Drawing.Color.FromArgb(60, 148, 212);
            this.gridMenu.ItemBorderShow = false;
            this.gridMenu.ItemHover = System.Drawing.SystemColors.Highlight;
            this.gridMenu.ItemPressed = System.Drawing.SystemColors.HotTrack;
            this.gridMenu.ItemRadius = 1;
            this.gridMenu.ItemRadiusStyle = DSkin.Common.RoundStyle.All;
            this.gridMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.privPageMenuItem,
            this.nextPageMenuItem,
            this.downQuickMenuItem,
            this.copyNameMenuItem,
            this.copyMenuItem,
            this.downMenuItem,
            this.downAllMenuItem,
            this.searchArtistMenuItem,
            this.searchAlbumMenuItem});
            this.gridMenu.ItemSplitter = System.Drawing.Color.FromArgb(60, 148, 212);
            this.gridMenu.Name = "gridMenu";
            this.gridMenu.RadiusStyle = DSkin.Common.RoundStyle.All;
            this.gridMenu.ShowImageMargin = false;
            this.gridMenu.Size = new System.Drawing.Size(124, 202);
            this.gridMenu.SkinAllColor = true;
            this.gridMenu.TitleAnamorphosis = true;
            this.gridMenu.TitleColor = System.Drawing.Color.FromArgb(209, 228, 236);
            this.gridMenu.TitleRadius = 4;
            this.gridMenu.TitleRadiusStyle = DSkin.Common.RoundStyle.All;
            this.privPageMenuItem.Name = "privPageMenuItem";
            this.privPageMenuItem.Size = new System.Drawing.Size(123, 22);
            this.privPageMenuItem.Text = "上一页";
            this.privPageMenuItem.Click += new System.EventHandler(this.privPageMenuItem_Click);
            this.nextPageMenuItem.Name = "nextPageMenuItem";
            this.nextPageMenuItem.Size = new System.Drawing.Size(123, 22);
            this.nextPageMenuItem.Text = "下一页";
            this.nextPageMenuItem.Click += new System.EventHandler(this.nextPageMenuItem_Click);
            this.downQuickMenuItem.Name = "downQuickMenuItem";
            this.downQuickMenuItem.Size = new System.Drawing.Size(123, 22);
            this.downQuickMenuItem.Tag = "quick";
            this.downQuickMenuItem.Text = "快速下载";
            this.downQuickMenuItem.Click += new System.EventHandler(this.downQuickMenuItem_Click);
            this.copyNameMenuItem.Name = "copyNameMenuItem";
            this.copyNameMenuItem.Size = new System.Drawing.Size(123, 22);
            this.copyNameMenuItem.Tag = "copyName";
            this.copyNameMenuItem.Text = "复制全名";
            this.copyNameMenuItem.Click += new System.EventHandler(this.copyNameMenuItem_Click);
            this.copyMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.qQ空间专用地址ToolStripMenuItem,
            this.flac链接ToolStripMenuItem,
            this.ape链接ToolStripMenuItem,
            this.k链接ToolStripMenuItem,
            this.k链接ToolStripMenuItem1,
            this.k链接ToolStripMenuItem2,
            this.图片链接ToolStripMenuItem,
            this.lRC地址ToolStripMenuItem,
            this.高品质视频ToolStripMenuItem,
            this.高清MVToolStripMenuItem});
            this.copyMenuItem.Name = "copyMenuItem";
            this.copyMenuItem.Size = new System.Drawing.Size(123, 22);
            this.copyMenuItem.Text = "复制地址";
            this.qQ空间专用地址ToolStripMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.qQ空间专用地址ToolStripMenuItem.Name = "qQ空间专用地址ToolStripMenuItem";
            this.qQ空间专用地址ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.qQ空间专用地址ToolStripMenuItem.Tag = "copyCopy";
            this.qQ空间专用地址ToolStripMenuItem.Text = "空间专用地址";
            this.qQ空间专用地址ToolStripMenuItem.Click += new System.EventHandler(this.copyNameMenuItem_Click);
            this.flac链接ToolStripMenuItem.Name = "flac链接ToolStripMenuItem";
            this.flac链接ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.flac链接ToolStripMenuItem.Tag = "copyFlac";
            this.flac链接ToolStripMenuItem.Text = "Flac地址";
            this.flac链接ToolStripMenuItem.Click += new System.EventHandler(this.copyNameMenuItem_Click);
            // ape链接ToolStripMenuItem
            this.ape链接ToolStripMenuItem.Name = "ape链接ToolStripMenuItem";
            this.ape链接ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.ape链接ToolStripMenuItem.Tag = "copyApe";
            this.ape链接ToolStripMenuItem.Text = "Ape地址";
            this.ape链接ToolStripMenuItem.Click += new System.EventHandler(this.copyNameMenuItem_Click);
            // k链接ToolStripMenuItem
            this.k链接ToolStripMenuItem.Name = "k链接ToolStripMenuItem";
            this.k链接ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.k链接ToolStripMenuItem.Tag = "copySq";
            this.k链接ToolStripMenuItem.Text = "320K地址";
            this.k链接ToolStripMenuItem.Click += new System.EventHandler(this.copyNameMenuItem_Click);
            // k链接ToolStripMenuItem1
            this.k链接ToolStripMenuItem1.Name = "k链接ToolStripMenuItem1";
            this.k链接ToolStripMenuItem1.Size = new System.Drawing.Size(148, 22);
            this.k链接ToolStripMenuItem1.Tag = "copyHq";
            this.k链接ToolStripMenuItem1.Text = "192K地址";
            this.k链接ToolStripMenuItem1.Click += new System.EventHandler(this.copyNameMenuItem_Click);
            // k链接ToolStripMenuItem2
            this.k链接ToolStripMenuItem2.Name = "k链接ToolStripMenuItem2";
            this.k链接ToolStripMenuItem2.Size = new System.Drawing.Size(148, 22);
            this.k链接ToolStripMenuItem2.Tag = "copyLq";
            this.k链接ToolStripMenuItem2.Text = "128K地址";
            this.k链接ToolStripMenuItem2.Click += new System.EventHandler(this.copyNameMenuItem_Click);
            // 图片链接ToolStripMenuItem
            this.图片链接ToolStripMenuItem.Name = "图片链接ToolStripMenuItem";
            this.图片链接ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.图片链接ToolStripMenuItem.Tag = "copyPic";
            this.图片链接ToolStripMenuItem.Text = "图片地址";
            this.图片链接ToolStripMenuItem.Click += new System.EventHandler(this.copyNameMenuItem_Click);
            // lRC地址ToolStripMenuItem
            this.lRC地址ToolStripMenuItem.Name = "lRC地址ToolStripMenuItem";
            this.lRC地址ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.lRC地址ToolStripMenuItem.Tag = "copyLrc";
            this.lRC地址ToolStripMenuItem.Text = "LRC地址";
            this.lRC地址ToolStripMenuItem.Click += new System.EventHandler(this.copyNameMenuItem_Click);
            // 高品质视频ToolStripMenuItem
            this.高品质视频ToolStripMenuItem.Name = "高品质视频ToolStripMenuItem";
            this.高品质视频ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.高品质视频ToolStripMenuItem.Tag = "copyFlv";
            this.高品质视频ToolStripMenuItem.Text = "超清MV";
            this.高品质视频ToolStripMenuItem.Click += new System.EventHandler(this.copyNameMenuItem_Click);
            // 高清MVToolStripMenuItem
            this.高清MVToolStripMenuItem.AutoSize = false;
            this.高清MVToolStripMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.高清MVToolStripMenuItem.Name = "高清MVToolStripMenuItem";
            this.高清MVToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.高清MVToolStripMenuItem.Tag = "copyMp4";
            this.高清MVToolStripMenuItem.Text = "高清MV";
            this.高清MVToolStripMenuItem.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.高清MVToolStripMenuItem.Click += new System.EventHandler(this.copyNameMenuItem_Click);
            // downMenuItem
            this.downMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.无损ToolStripMenuItem,
            this.无损品质ApeToolStripMenuItem,
            this.超品质320KToolStripMenuItem,
            this.高品质192KToolStripMenuItem,
            this.低品质128KToolStripMenuItem});
            this.downMenuItem.Name = "downMenuItem";
            this.downMenuItem.Size = new System.Drawing.Size(123, 22);
            this.downMenuItem.Text = "下载歌曲";
            // 无损ToolStripMenuItem
            this.无损ToolStripMenuItem.Name = "无损ToolStripMenuItem";
            this.无损ToolStripMenuItem.Size = new System.Drawing.Size(147, 22);
            this.无损ToolStripMenuItem.Tag = "flac";
            this.无损ToolStripMenuItem.Text = "无损品质Flac";
            this.无损ToolStripMenuItem.Click += new System.EventHandler(this.downQuickMenuItem_Click);
            // 无损品质ApeToolStripMenuItem
            this.无损品质ApeToolStripMenuItem.Name = "无损品质ApeToolStripMenuItem";
            this.无损品质ApeToolStripMenuItem.Size = new System.Drawing.Size(147, 22);
            this.无损品质ApeToolStripMenuItem.Tag = "ape";
            this.无损品质ApeToolStripMenuItem.Text = "无损品质Ape";
            this.无损品质ApeToolStripMenuItem.Click += new System.EventHandler(this.downQuickMenuItem_Click);
            // 超品质320KToolStripMenuItem
            this.超品质320KToolStripMenuItem.Name = "超品质320KToolStripMenuItem";
            this.超品质320KToolStripMenuItem.Size = new System.Drawing.Size(147, 22);
            this.超品质320KToolStripMenuItem.Tag = "sq";
            this.超品质320KToolStripMenuItem.Text = "超品质320K";
            this.超品质320KToolStripMenuItem.Click += new System.EventHandler(this.downQuickMenuItem_Click);
            // 高品质192KToolStripMenuItem
            this.高品质192KToolStripMenuItem.Name = "高品质192KToolStripMenuItem";
            this.高品质192KToolStripMenuItem.Size = new System.Drawing.Size(147, 22);
            this.高品质192KToolStripMenuItem.Tag = "hq";
            this.高品质192KToolStripMenuItem.Text = "高品质192K";
            this.高品质192KToolStripMenuItem.Click += new System.EventHandler(this.downQuickMenuItem_Click);
            // 低品质128KToolStripMenuItem
            this.低品质128KToolStripMenuItem.Name = "低品质128KToolStripMenuItem";
            this.低品质128KToolStripMenuItem.Size = new System.Drawing.Size(147, 22);
            this.低品质128KToolStripMenuItem.Tag = "lq";
            this.低品质128KToolStripMenuItem.Text = "低品质128K";
            this.低品质128KToolStripMenuItem.Click += new System.EventHandler(this.downQuickMenuItem_Click);
            // downAllMenuItem
            this.downAllMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.优先FlacToolStripMenuItem,
            this.ape优先ToolStripMenuItem,
            this.优先320KToolStripMenuItem,
            this.优先192KToolStripMenuItem,
            this.优先128KToolStripMenuItem});
            this.downAllMenuItem.Name = "downAllMenuItem";
            this.downAllMenuItem.Size = new System.Drawing.Size(123, 22);
            this.downAllMenuItem.Text = "下载全部";
            // 优先FlacToolStripMenuItem
            this.优先FlacToolStripMenuItem.Name = "优先FlacToolStripMenuItem";
            this.优先FlacToolStripMenuItem.Size = new System.Drawing.Size(129, 22);
            this.优先FlacToolStripMenuItem.Tag = "allws";
            this.优先FlacToolStripMenuItem.Text = "Flac优先";
            this.优先FlacToolStripMenuItem.Click += new System.EventHandler(this.downQuickMenuItem_Click);
            // ape优先ToolStripMenuItem
            this.ape优先ToolStripMenuItem.Name = "ape优先ToolStripMenuItem";
            this.ape优先ToolStripMenuItem.Size = new System.Drawing.Size(129, 22);
            this.ape优先ToolStripMenuItem.Tag = "allape";
            this.ape优先ToolStripMenuItem.Text = "Ape优先";
            this.ape优先ToolStripMenuItem.Click += new System.EventHandler(this.downQuickMenuItem_Click);
            // 优先320KToolStripMenuItem
            this.优先320KToolStripMenuItem.Name = "优先320KToolStripMenuItem";
            this.优先320KToolStripMenuItem.Size = new System.Drawing.Size(129, 22);
            this.优先320KToolStripMenuItem.Tag = "allsq";
            this.优先320KToolStripMenuItem.Text = "320K优先";
            this.优先320KToolStripMenuItem.Click += new System.EventHandler(this.downQuickMenuItem_Click);
            // 优先192KToolStripMenuItem
            this.优先192KToolStripMenuItem.Name = "优先192KToolStripMenuItem";
            this.优先192KToolStripMenuItem.Size = new System.Drawing.Size(129, 22);
            this.优先192KToolStripMenuItem.Tag = "allhq";
            this.优先192KToolStripMenuItem.Text = "192K优先";
            this.优先192KToolStripMenuItem.Click += new System.EventHandler(this.downQuickMenuItem_Click);
            // 优先128KToolStripMenuItem
            this.优先128KToolStripMenuItem.Name = "优先128KToolStripMenuItem";
            this.优先128KToolStripMenuItem.Size = new System.Drawing.Size(129, 22);
            this.优先128KToolStripMenuItem.Tag = "alllq";
            this.优先128KToolStripMenuItem.Text = "128K优先";
            this.优先128KToolStripMenuItem.Click += new System.EventHandler(this.downQuickMenuItem_Click);
            // searchArtistMenuItem
            this.searchArtistMenuItem.Name = "searchArtistMenuItem";
            this.searchArtistMenuItem.Size = new System.Drawing.Size(123, 22);
            this.searchArtistMenuItem.Text = "搜索艺术家";
            this.searchArtistMenuItem.Click += new System.EventHandler(this.searchArtistMenuItem_Click);
            // searchAlbumMenuItem
            this.searchAlbumMenuItem.Name = "searchAlbumMenuItem";
            this.searchAlbumMenuItem.Size = new System.Drawing.Size(123, 22);
            this.searchAlbumMenuItem.Text = "搜索这张专辑";
            this.searchAlbumMenuItem.Click += new System.EventHandler(this.searchAlbumMenuItem_Click);
            timerDown.Interval = 1000;
            timerDown.Tick += new System.EventHandler(timerDown_Tick);
            this.downMenu.Arrow = System.Drawing.Color.Black;
            this.downMenu.AutoSize = false;
            this.downMenu.Back = System.Drawing.Color.White;
            this.downMenu.BackRadius = 4;
            this.downMenu.Base = System.Drawing.SystemColors.Control;
            this.downMenu.DropDownImageSeparator = System.Drawing.Color.FromArgb(197, 197, 197);
            this.downMenu.Fore = System.Drawing.Color.FromArgb(20, 20, 20);
            this.downMenu.HoverFore = System.Drawing.Color.White;
            this.downMenu.ItemAnamorphosis = false;
            this.downMenu.ItemBorder = System.Drawing.Color.FromArgb(60, 148, 212);
            this.downMenu.ItemBorderShow = false;
            this.downMenu.ItemHover = System.Drawing.SystemColors.Highlight;
            this.downMenu.ItemPressed = System.Drawing.SystemColors.HotTrack;
            this.downMenu.ItemRadius = 1;
            this.downMenu.ItemRadiusStyle = DSkin.Common.RoundStyle.All;
            this.downMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.pauseTaskMenu,
            this.resumeTaskMenu,
            this.deleteTaskMenu});
            this.downMenu.ItemSplitter = System.Drawing.Color.FromArgb(60, 148, 212);
            this.downMenu.Name = "downMenu";
            this.downMenu.RadiusStyle = DSkin.Common.RoundStyle.All;
            this.downMenu.ShowImageMargin = false;
            this.downMenu.Size = new System.Drawing.Size(80, 70);
            this.downMenu.SkinAllColor = true;
            this.downMenu.TitleAnamorphosis = true;
            this.downMenu.TitleColor = System.Drawing.Color.FromArgb(209, 228, 236);
            this.downMenu.TitleRadius = 4;
            this.downMenu.TitleRadiusStyle = DSkin.Common.RoundStyle.All;
            this.pauseTaskMenu.Name = "pauseTaskMenu";
            this.pauseTaskMenu.Size = new System.Drawing.Size(99, 22);
            this.pauseTaskMenu.Text = "暂停下载";
            this.pauseTaskMenu.Click += new System.EventHandler(this.pauseTaskMenu_Click);
            this.resumeTaskMenu.Name = "resumeTaskMenu";
            this.resumeTaskMenu.Size = new System.Drawing.Size(99, 22);
            this.resumeTaskMenu.Tag = "copyName";
            this.resumeTaskMenu.Text = "开始下载";
            this.resumeTaskMenu.Click += new System.EventHandler(this.resumeTaskMenu_Click);
            this.deleteTaskMenu.AutoSize = false;
            this.deleteTaskMenu.Name = "deleteTaskMenu";
            this.deleteTaskMenu.Size = new System.Drawing.Size(80, 22);
            this.deleteTaskMenu.Text = "删除任务";
            this.deleteTaskMenu.Click += new System.EventHandler(this.deleteTaskMenu_Click);
            this.picLogo.AccessibleName = "Logo";
            this.picLogo.AdaptImage = true;
            this.picLogo.BackColor = System.Drawing.Color.Transparent;
            this.picLogo.BaseColor = System.Drawing.Color.Transparent;
            this.picLogo.ButtonBorderColor = System.Drawing.Color.Transparent;
            this.picLogo.ButtonBorderWidth = 0;
            this.picLogo.ButtonStyle = DSkin.DirectUI.ButtonStyles.BackgroundBox;
            this.picLogo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picLogo.DialogResult = System.Windows.Forms.DialogResult.None;
            this.picLogo.Font = new System.Drawing.Font("Microsoft YaHei", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.picLogo.ForeColor = System.Drawing.SystemColors.Highlight;
            this.picLogo.HoverColor = System.Drawing.Color.Empty;
            this.picLogo.HoverImage = null;
            this.picLogo.Image = global::MiviVio.Properties.Resources.title;
            this.picLogo.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.picLogo.IsPureColor = true;
            this.picLogo.Location = new System.Drawing.Point(7, 10);
            this.picLogo.Name = "picLogo";
            this.picLogo.NormalImage = null;
            this.picLogo.PressColor = System.Drawing.Color.Transparent;
            this.picLogo.PressedImage = null;
            this.picLogo.Radius = 6;
            this.picLogo.ShowButtonBorder = true;
            this.picLogo.Size = new System.Drawing.Size(168, 29);
            this.picLogo.TabIndex = 18;
            this.picLogo.TabStop = false;
            this.picLogo.Text = null;
            this.picLogo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.picLogo.TextInnerPadding = new System.Windows.Forms.Padding(8, 0, 0, 0);
            this.picLogo.TextPadding = 0;
            this.picLogo.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.picLogo.Click += new System.EventHandler(this.picLogo_Click);
            this.panelSearch.BackColor = System.Drawing.Color.White;
            this.panelSearch.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.panelSearch.Controls.Add(this.btnSearch);
            this.panelSearch.Controls.Add(this.txtSearch);
            this.panelSearch.Location = new System.Drawing.Point(300, 14);
            this.panelSearch.Name = "panelSearch";
            this.panelSearch.Size = new System.Drawing.Size(389, 24);
            this.panelSearch.TabIndex = 1;
            this.txtSearch.AccessibleName = "搜索文本框-在这里输入你要搜索的单曲、歌手、专辑、歌单或者关键词，回车可直接进行搜索";
            this.txtSearch.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.txtSearch.BitmapCache = false;
            this.txtSearch.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtSearch.Font = new System.Drawing.Font("Microsoft YaHei", 10F);
            this.txtSearch.Location = new System.Drawing.Point(3, 3);
            this.txtSearch.Margin = new System.Windows.Forms.Padding(3, 11, 3, 3);
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new System.Drawing.Size(383, 18);
            this.txtSearch.TabIndex = 1;
            this.txtSearch.TransparencyKey = System.Drawing.Color.White;
            this.txtSearch.WaterFont = new System.Drawing.Font("Microsoft YaHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtSearch.WaterText = "输入你要搜索的单曲、歌手、专辑、歌单或者关键词";
            this.txtSearch.WaterTextOffset = new System.Drawing.Point(0, 1);
            this.txtSearch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSearch_KeyDown);

            this.dSkinPanel9.BackColor = System.Drawing.Color.White;
            this.dSkinPanel9.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.dSkinPanel9.Controls.Add(this.cmbSelect);
            this.dSkinPanel9.Controls.Add(this.labSelect);
            this.dSkinPanel9.Location = new System.Drawing.Point(181, 14);
            this.dSkinPanel9.Name = "dSkinPanel9";
            this.dSkinPanel9.Size = new System.Drawing.Size(113, 24);
            this.dSkinPanel9.TabIndex = 21;
            this.cmbSelect.AccessibleName = "下拉框按钮-点击可切换搜索引擎";
            this.cmbSelect.AdaptImage = false;
            this.cmbSelect.BackColor = System.Drawing.Color.White;
            this.cmbSelect.BaseColor = System.Drawing.Color.FromArgb(133, 186, 233);
            this.cmbSelect.ButtonBorderColor = System.Drawing.Color.Gray;
            this.cmbSelect.ButtonBorderWidth = 1;
            this.cmbSelect.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cmbSelect.DialogResult = System.Windows.Forms.DialogResult.None;
            this.cmbSelect.HoverColor = System.Drawing.Color.White;
            this.cmbSelect.HoverImage = global::MiviVio.Properties.Resources.aio_setting_hover;
            this.cmbSelect.IsPureColor = false;
            this.cmbSelect.Location = new System.Drawing.Point(87, 0);
            this.cmbSelect.Name = "cmbSelect";
            this.cmbSelect.NormalImage = global::MiviVio.Properties.Resources.aio_setting_normal;
            this.cmbSelect.PressColor = System.Drawing.Color.White;
            this.cmbSelect.PressedImage = global::MiviVio.Properties.Resources.aio_setting_down;
            this.cmbSelect.Radius = 10;
            this.cmbSelect.ShowButtonBorder = true;
            this.cmbSelect.Size = new System.Drawing.Size(26, 24);
            this.cmbSelect.TabIndex = 4;
            this.cmbSelect.Text = null;
            this.cmbSelect.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.cmbSelect.TextPadding = 0;
            this.cmbSelect.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.cmbSelect.Click += new System.EventHandler(this.cmbSelect_Click);
            this.labSelect.AccessibleName = "当前选择的搜索引擎";
            this.labSelect.AutoSize = false;
            this.labSelect.Font = new System.Drawing.Font("Microsoft YaHei", 9.75F);
            this.labSelect.ForeColor = System.Drawing.Color.DodgerBlue;
            this.labSelect.Location = new System.Drawing.Point(1, 3);
            this.labSelect.Name = "labSelect";
            this.labSelect.Size = new System.Drawing.Size(90, 19);
            this.labSelect.TabIndex = 3;
            this.labSelect.Text = "网易云音乐";
            this.labSelect.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // MainFrm
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.DodgerBlue;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(960, 620);
            this.CloseBox.HoverImage = global::MiviVio.Properties.Resources.btn_close_highlight;
            this.CloseBox.NormalImage = global::MiviVio.Properties.Resources.btn_close_normal;
            this.CloseBox.PressImage = global::MiviVio.Properties.Resources.btn_close_down;
            this.CloseBox.Size = new System.Drawing.Size(39, 20);
            this.Controls.Add(this.dSkinPanel9);
            this.Controls.Add(this.panelSearch);
            this.Controls.Add(this.picLogo);
            this.Controls.Add(this.picSong);
            this.Controls.Add(this.myMainTab);
            this.Controls.Add(this.dSkinDragBar);
            this.Controls.Add(this.trackVolume);
            this.Controls.Add(this.timeProgress);
            this.Controls.Add(this.panelBtm);
            this.Controls.Add(this.dSkinTabBar1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaxBox.HoverImage = global::MiviVio.Properties.Resources.btn_max_highlight;
            this.MaxBox.NormalImage = global::MiviVio.Properties.Resources.btn_max_normal;
            this.MaxBox.PressImage = global::MiviVio.Properties.Resources.btn_max_down;
            this.MaxBox.Size = new System.Drawing.Size(28, 20);
            this.MinBox.HoverImage = global::MiviVio.Properties.Resources.btn_mini_highlight;
            this.MinBox.NormalImage = global::MiviVio.Properties.Resources.btn_mini_normal;
            this.MinBox.PressImage = global::MiviVio.Properties.Resources.btn_mini_down;
            this.MinBox.Size = new System.Drawing.Size(28, 20);
            this.MinimumSize = new System.Drawing.Size(960, 620);
            this.Name = "MainFrm";
            this.NormalBox.HoverImage = global::MiviVio.Properties.Resources.btn_restore_highlight;
            this.NormalBox.NormalImage = global::MiviVio.Properties.Resources.btn_restore_normal;
            this.NormalBox.PressImage = global::MiviVio.Properties.Resources.btn_restore_down;
            this.NormalBox.Size = new System.Drawing.Size(28, 20);
            this.Padding = new System.Windows.Forms.Padding(-4);
            this.RoundStyle = DSkin.Common.RoundStyle.Top;
            systemButton1.HoverImage = global::MiviVio.Properties.Resources.btn_Skin_highlight;
            systemButton1.Name = "btnSkin";
            systemButton1.NormalBackColor = System.Drawing.Color.FromArgb(50, 100, 100, 100);
            systemButton1.NormalImage = global::MiviVio.Properties.Resources.btn_Skin_normal;
            systemButton1.PressImage = global::MiviVio.Properties.Resources.btn_Skin_down;
            systemButton1.Size = new System.Drawing.Size(28, 20);
            systemButton2.HoverImage = global::MiviVio.Properties.Resources.btn_setting_highlight;
            systemButton2.Name = "btnSetting";
            systemButton2.NormalBackColor = System.Drawing.Color.FromArgb(50, 100, 100, 100);
            systemButton2.NormalImage = global::MiviVio.Properties.Resources.btn_setting_normal;
            systemButton2.PressImage = global::MiviVio.Properties.Resources.btn_setting_down;
            systemButton2.Size = new System.Drawing.Size(28, 20);
            this.SystemButtons.Add(systemButton1);
            this.SystemButtons.Add(systemButton2);
            this.Text = "";
            this.SystemButtonMouseClick += new System.EventHandler<DSkin.Forms.SystemButtonMouseClickEventArgs>(this.MainFrm_SystemButtonMouseClick);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainFrm_FormClosing);
            this.Load += new System.EventHandler(this.MainFrm_Load);
            this.BackgroundImageChanged += new System.EventHandler(this.MainFrm_BackgroundImageChanged);
            this.SizeChanged += new System.EventHandler(this.MainFrm_SizeChanged);
            this.myMainTab.ResumeLayout(false);
            this.mySearchPage.ResumeLayout(false);
            this.searchHost.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mySearchGrid)).EndInit();
            this.dSkinTabPage6.ResumeLayout(false);
            this.dSkinPanel5.ResumeLayout(false);
            this.dSkinPanel5.PerformLayout();
            this.dSkinPanel4.ResumeLayout(false);
            this.dSkinPanel4.PerformLayout();
            this.dSkinPanel3.ResumeLayout(false);
            this.dSkinPanel3.PerformLayout();
            this.dSkinPanel2.ResumeLayout(false);
            this.dSkinPanel2.PerformLayout();
            this.dSkinPanel1.ResumeLayout(false);
            this.dSkinPanel1.PerformLayout();
            this.dSkinTabPage5.ResumeLayout(false);
            this.controlHost2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.myDowngrid)).EndInit();
            this.controlHost1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.myDownHistory)).EndInit();
            this.dSkinTabPage8.ResumeLayout(false);
            this.dSkinPanel7.ResumeLayout(false);
            this.dSkinPanel7.PerformLayout();
            this.dSkinTabPage7.ResumeLayout(false);
            this.dSkinPanel8.ResumeLayout(false);
            this.dSkinPanel8.PerformLayout();
            this.dSkinPanel6.ResumeLayout(false);
            this.dSkinPanel6.PerformLayout();
            this.dSkinPanel10.ResumeLayout(false);
            this.dSkinPanel10.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picSong)).EndInit();
            this.musicMenu.ResumeLayout(false);
            this.gridMenu.ResumeLayout(false);
            this.downMenu.ResumeLayout(false);
            this.panelSearch.ResumeLayout(false);
            this.panelSearch.PerformLayout();
            this.dSkinPanel9.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
