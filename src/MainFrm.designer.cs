using System.Drawing;
using DSkin.Forms;

namespace MiviVio
{
    public partial class MainFrm: DSkinForm
    {
        #region 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponentPart3()
        {
            this.rdbColorUser.Checked = false;
            this.rdbColorUser.CheckedHover = null;
            this.rdbColorUser.CheckedNormal = null;
            this.rdbColorUser.CheckedPressed = null;
            this.rdbColorUser.CheckFlagColor = Color.FromArgb(93, 151, 2);
            this.rdbColorUser.CheckFlagColorDisabled = Color.Gray;
            this.rdbColorUser.CheckRectBackColorDisabled = Color.Silver;
            this.rdbColorUser.CheckRectBackColorHighLight = Color.FromArgb(246, 239, 219);
            this.rdbColorUser.CheckRectBackColorNormal = Color.White;
            this.rdbColorUser.CheckRectBackColorPressed = Color.FromArgb(239, 226, 188);
            this.rdbColorUser.CheckRectColor = Color.DodgerBlue;
            this.rdbColorUser.CheckRectColorDisabled = Color.Gray;
            this.rdbColorUser.CheckRectWidth = 14;
            this.rdbColorUser.CheckState = System.Windows.Forms.CheckState.Unchecked;
            this.rdbColorUser.Font = new System.Drawing.Font("Microsoft YaHei", 10F);
            this.rdbColorUser.InnerPaddingWidth = 2;
            this.rdbColorUser.InnerRectInflate = 4;
            this.rdbColorUser.Location = new System.Drawing.Point(119, 10);
            this.rdbColorUser.Name = "rdbColorUser";
            this.rdbColorUser.Size = new System.Drawing.Size(136, 23);
            this.rdbColorUser.SpaceBetweenCheckMarkAndText = 3;
            this.rdbColorUser.TabIndex = 16;
            this.rdbColorUser.Text = "自定义窗体主色调";
            this.rdbColorUser.TextColorDisabled = Color.Gray;
            this.rdbColorUser.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.rdbColorUser.UncheckedHover = null;
            this.rdbColorUser.UncheckedNormal = null;
            this.rdbColorUser.UncheckedPressed = null;
            this.rdbColorUser.CheckedChanged += new System.EventHandler(rdbColorUser_CheckedChanged);
            // 
            // rdbColorPicBtm
            // 
            this.rdbColorPicBtm.AutoCheck = true;
            this.rdbColorPicBtm.CheckAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.rdbColorPicBtm.Checked = false;
            this.rdbColorPicBtm.CheckedHover = null;
            this.rdbColorPicBtm.CheckedNormal = null;
            this.rdbColorPicBtm.CheckedPressed = null;
            this.rdbColorPicBtm.CheckFlagColor = Color.FromArgb(93, 151, 2);
            this.rdbColorPicBtm.CheckFlagColorDisabled = Color.Gray;
            this.rdbColorPicBtm.CheckRectBackColorDisabled = Color.Silver;
            this.rdbColorPicBtm.CheckRectBackColorHighLight = Color.FromArgb(246, 239, 219);
            this.rdbColorPicBtm.CheckRectBackColorNormal = Color.White;
            this.rdbColorPicBtm.CheckRectBackColorPressed = Color.FromArgb(239, 226, 188);
            this.rdbColorPicBtm.CheckRectColor = Color.DodgerBlue;
            this.rdbColorPicBtm.CheckRectColorDisabled = Color.Gray;
            this.rdbColorPicBtm.CheckRectWidth = 14;
            this.rdbColorPicBtm.CheckState = System.Windows.Forms.CheckState.Unchecked;
            this.rdbColorPicBtm.Font = new System.Drawing.Font("Microsoft YaHei", 10F);
            this.rdbColorPicBtm.InnerPaddingWidth = 2;
            this.rdbColorPicBtm.InnerRectInflate = 4;
            this.rdbColorPicBtm.Location = new System.Drawing.Point(119, 79);
            this.rdbColorPicBtm.Name = "rdbColorPicBtm";
            this.rdbColorPicBtm.Size = new System.Drawing.Size(163, 23);
            this.rdbColorPicBtm.SpaceBetweenCheckMarkAndText = 3;
            this.rdbColorPicBtm.TabIndex = 15;
            this.rdbColorPicBtm.Text = "取背景图片底部主色调";
            this.rdbColorPicBtm.TextColorDisabled = Color.Gray;
            this.rdbColorPicBtm.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.rdbColorPicBtm.UncheckedHover = null;
            this.rdbColorPicBtm.UncheckedNormal = null;
            this.rdbColorPicBtm.UncheckedPressed = null;
            this.rdbColorPicBtm.CheckedChanged += new System.EventHandler(rdbColorUser_CheckedChanged);
            // 
            // rdbColorPicHeader
            // 
            this.rdbColorPicHeader.AutoCheck = true;
            this.rdbColorPicHeader.CheckAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.rdbColorPicHeader.Checked = false;
            this.rdbColorPicHeader.CheckedHover = null;
            this.rdbColorPicHeader.CheckedNormal = null;
            this.rdbColorPicHeader.CheckedPressed = null;
            this.rdbColorPicHeader.CheckFlagColor = Color.FromArgb(93, 151, 2);
            this.rdbColorPicHeader.CheckFlagColorDisabled = Color.Gray;
            this.rdbColorPicHeader.CheckRectBackColorDisabled = Color.Silver;
            this.rdbColorPicHeader.CheckRectBackColorHighLight = Color.FromArgb(246, 239, 219);
            this.rdbColorPicHeader.CheckRectBackColorNormal = Color.White;
            this.rdbColorPicHeader.CheckRectBackColorPressed = Color.FromArgb(239, 226, 188);
            this.rdbColorPicHeader.CheckRectColor = Color.DodgerBlue;
            this.rdbColorPicHeader.CheckRectColorDisabled = Color.Gray;
            this.rdbColorPicHeader.CheckRectWidth = 14;
            this.rdbColorPicHeader.CheckState = System.Windows.Forms.CheckState.Unchecked;
            this.rdbColorPicHeader.Font = new System.Drawing.Font("Microsoft YaHei", 10F);
            this.rdbColorPicHeader.InnerPaddingWidth = 2;
            this.rdbColorPicHeader.InnerRectInflate = 4;
            this.rdbColorPicHeader.Location = new System.Drawing.Point(119, 56);
            this.rdbColorPicHeader.Name = "rdbColorPicHeader";
            this.rdbColorPicHeader.Size = new System.Drawing.Size(163, 23);
            this.rdbColorPicHeader.SpaceBetweenCheckMarkAndText = 3;
            this.rdbColorPicHeader.TabIndex = 13;
            this.rdbColorPicHeader.Text = "取背景图片头部主色调";
            this.rdbColorPicHeader.TextColorDisabled = Color.Gray;
            this.rdbColorPicHeader.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.rdbColorPicHeader.UncheckedHover = null;
            this.rdbColorPicHeader.UncheckedNormal = null;
            this.rdbColorPicHeader.UncheckedPressed = null;
            this.rdbColorPicHeader.CheckedChanged += new System.EventHandler(rdbColorUser_CheckedChanged);
            // 
            // dSkinLabel12
            // 
            this.dSkinLabel12.Font = new System.Drawing.Font("Microsoft YaHei", 11.75F);
            this.dSkinLabel12.ForeColor = Color.FromArgb(44, 44, 44);
            this.dSkinLabel12.Location = new System.Drawing.Point(20, 108);
            this.dSkinLabel12.Name = "dSkinLabel12";
            this.dSkinLabel12.Size = new System.Drawing.Size(103, 23);
            this.dSkinLabel12.TabIndex = 12;
            this.dSkinLabel12.Text = "窗体透明度：";
            // 
            // trackColorOpacity
            // 
            this.trackColorOpacity.BackColor = Color.Transparent;
            this.trackColorOpacity.Cursor = System.Windows.Forms.Cursors.Hand;
            this.trackColorOpacity.InnerPadding = 8;
            this.trackColorOpacity.IsEllipsePointButton = true;
            this.trackColorOpacity.Location = new System.Drawing.Point(115, 114);
            this.trackColorOpacity.MainLineBorderColor = Color.White;
            this.trackColorOpacity.MainLineBorderWidth = 0;
            this.trackColorOpacity.MainLineColorDown = Color.White;
            this.trackColorOpacity.MainLineColorUp = Color.Orange;
            this.trackColorOpacity.MainLineWidth = 4;
            this.trackColorOpacity.Maximum = 155;
            this.trackColorOpacity.Minimum = 0;
            this.trackColorOpacity.Name = "trackColorOpacity";
            this.trackColorOpacity.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.trackColorOpacity.PointButtonBorderColor = Color.Transparent;
            this.trackColorOpacity.PointButtonBorderWidth = 0;
            this.trackColorOpacity.PointButtonHoverColor = Color.White;
            this.trackColorOpacity.PointButtonHoverImage = global::MiviVio.Properties.Resources.play_progress_btn_click;
            this.trackColorOpacity.PointButtonNormalColor = Color.FromArgb(200, 200, 200);
            this.trackColorOpacity.PointButtonNormalImage = global::MiviVio.Properties.Resources.scheduleBtn;
            this.trackColorOpacity.PointButtonPressColor = Color.FromArgb(100, 100, 100);
            this.trackColorOpacity.PointButtonPressImage = global::MiviVio.Properties.Resources.scheduleBtnhover;
            this.trackColorOpacity.PointButtonSize = new System.Drawing.Size(10, 10);
            this.trackColorOpacity.Size = new System.Drawing.Size(164, 12);
            this.trackColorOpacity.TabIndex = 11;
            this.trackColorOpacity.Value = 150;
            this.trackColorOpacity.ValueChanged += new System.EventHandler(this.trackColorOpacity_ValueChanged);
            // 
            // rdbColorPic
            // 
            this.rdbColorPic.AutoCheck = true;
            this.rdbColorPic.CheckAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.rdbColorPic.Checked = false;
            this.rdbColorPic.CheckedHover = null;
            this.rdbColorPic.CheckedNormal = null;
            this.rdbColorPic.CheckedPressed = null;
            this.rdbColorPic.CheckFlagColor = Color.FromArgb(93, 151, 2);
            this.rdbColorPic.CheckFlagColorDisabled = Color.Gray;
            this.rdbColorPic.CheckRectBackColorDisabled = Color.Silver;
            this.rdbColorPic.CheckRectBackColorHighLight = Color.FromArgb(246, 239, 219);
            this.rdbColorPic.CheckRectBackColorNormal = Color.White;
            this.rdbColorPic.CheckRectBackColorPressed = Color.FromArgb(239, 226, 188);
            this.rdbColorPic.CheckRectColor = Color.DodgerBlue;
            this.rdbColorPic.CheckRectColorDisabled = Color.Gray;
            this.rdbColorPic.CheckRectWidth = 14;
            this.rdbColorPic.CheckState = System.Windows.Forms.CheckState.Unchecked;
            this.rdbColorPic.Font = new System.Drawing.Font("Microsoft YaHei", 10F);
            this.rdbColorPic.InnerPaddingWidth = 2;
            this.rdbColorPic.InnerRectInflate = 4;
            this.rdbColorPic.Location = new System.Drawing.Point(119, 33);
            this.rdbColorPic.Name = "rdbColorPic";
            this.rdbColorPic.Size = new System.Drawing.Size(136, 23);
            this.rdbColorPic.SpaceBetweenCheckMarkAndText = 3;
            this.rdbColorPic.TabIndex = 3;
            this.rdbColorPic.Text = "取背景图片主色调";
            this.rdbColorPic.TextColorDisabled = Color.Gray;
            this.rdbColorPic.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.rdbColorPic.UncheckedHover = null;
            this.rdbColorPic.UncheckedNormal = null;
            this.rdbColorPic.UncheckedPressed = null;
            this.rdbColorPic.CheckedChanged += new System.EventHandler(rdbColorUser_CheckedChanged);
            // 
            // dSkinLabel11
            // 
            this.dSkinLabel11.Font = new System.Drawing.Font("Microsoft YaHei", 11.75F);
            this.dSkinLabel11.ForeColor = Color.FromArgb(44, 44, 44);
            this.dSkinLabel11.Location = new System.Drawing.Point(20, 10);
            this.dSkinLabel11.Name = "dSkinLabel11";
            this.dSkinLabel11.Size = new System.Drawing.Size(103, 23);
            this.dSkinLabel11.TabIndex = 1;
            this.dSkinLabel11.Text = "窗口主色调：";
            // 
            // dSkinTabPage2
            // 
            this.dSkinTabPage2.AccessibleName = "电台选项卡";
            this.dSkinTabPage2.BackColor = System.Drawing.Color.FromArgb(170, 250, 250, 250);
            this.dSkinTabPage2.Location = new System.Drawing.Point(1, 0);
            this.dSkinTabPage2.Name = "dSkinTabPage2";
            this.dSkinTabPage2.Size = new System.Drawing.Size(779, 508);
            this.dSkinTabPage2.TabIndex = 1;
            this.dSkinTabPage2.TabItemImage = null;
            this.dSkinTabPage2.Text = "dSkinTabPage2";
            // 
            // dSkinTabPage3
            // 
            this.dSkinTabPage3.AccessibleName = "精选集选项卡";
            this.dSkinTabPage3.BackColor = System.Drawing.Color.FromArgb(170, 250, 250, 250);
            this.dSkinTabPage3.Location = new System.Drawing.Point(1, 0);
            this.dSkinTabPage3.Name = "dSkinTabPage3";
            this.dSkinTabPage3.Size = new System.Drawing.Size(779, 508);
            this.dSkinTabPage3.TabIndex = 2;
            this.dSkinTabPage3.TabItemImage = null;
            this.dSkinTabPage3.Text = "dSkinTabPage3";
            // 
            // dSkinTabPage4
            // 
            this.dSkinTabPage4.AccessibleName = "正在播放选项卡";
            this.dSkinTabPage4.BackColor = System.Drawing.Color.FromArgb(170, 250, 250, 250);
            this.dSkinTabPage4.Location = new System.Drawing.Point(1, 0);
            this.dSkinTabPage4.Name = "dSkinTabPage4";
            this.dSkinTabPage4.Size = new System.Drawing.Size(779, 508);
            this.dSkinTabPage4.TabIndex = 3;
            this.dSkinTabPage4.TabItemImage = null;
            this.dSkinTabPage4.Text = "dSkinTabPage4";
            // 
            // dSkinTabPage7
            // 
            this.dSkinTabPage7.AccessibleName = "其他设置选项卡";
            this.dSkinTabPage7.BackColor = System.Drawing.Color.FromArgb(170, 250, 250, 250);
            this.dSkinTabPage7.Controls.Add(this.dSkinPanel8);
            this.dSkinTabPage7.Controls.Add(this.dSkinPanel6);
            this.dSkinTabPage7.Controls.Add(this.dSkinPanel10);
            this.dSkinTabPage7.Location = new System.Drawing.Point(1, 0);
            this.dSkinTabPage7.Name = "dSkinTabPage7";
            this.dSkinTabPage7.Size = new System.Drawing.Size(779, 508);
            this.dSkinTabPage7.TabIndex = 6;
            this.dSkinTabPage7.TabItemImage = null;
            this.dSkinTabPage7.Text = "dSkinTabPage7";
            // 
            // dSkinPanel8
            // 
            this.dSkinPanel8.BackColor = Color.Transparent;
            this.dSkinPanel8.Controls.Add(this.txtPwd);
            this.dSkinPanel8.Controls.Add(this.dSkinLabel16);
            this.dSkinPanel8.Controls.Add(this.txtUserName);
            this.dSkinPanel8.Controls.Add(this.dSkinLabel17);
            this.dSkinPanel8.Controls.Add(this.txtPort);
            this.dSkinPanel8.Controls.Add(this.dSkinLabel14);
            this.dSkinPanel8.Controls.Add(this.txtIp);
            this.dSkinPanel8.Controls.Add(this.dSkinLabel13);
            this.dSkinPanel8.Controls.Add(this.chbProxy);
            this.dSkinPanel8.Controls.Add(this.dSkinLabel15);
            this.dSkinPanel8.Dock = System.Windows.Forms.DockStyle.Top;
            this.dSkinPanel8.Location = new System.Drawing.Point(0, 108);
            this.dSkinPanel8.Name = "dSkinPanel8";
            this.dSkinPanel8.Size = new System.Drawing.Size(779, 74);
            this.dSkinPanel8.TabIndex = 7;
            this.dSkinPanel8.Text = "dSkinPanel8";
            // 
            // txtPwd
            // 
            this.txtPwd.BitmapCache = false;
            this.txtPwd.Font = new System.Drawing.Font("Microsoft YaHei", 10F);
            this.txtPwd.Location = new System.Drawing.Point(506, 40);
            this.txtPwd.Name = "txtPwd";
            this.txtPwd.Size = new System.Drawing.Size(123, 25);
            this.txtPwd.TabIndex = 15;
            this.txtPwd.TransparencyKey = Color.Empty;
            this.txtPwd.WaterFont = new System.Drawing.Font("Microsoft YaHei", 9.5F);
            this.txtPwd.WaterText = "";
            this.txtPwd.WaterTextOffset = new System.Drawing.Point(4, 4);
            this.txtPwd.TextChanged += new System.EventHandler(this.chbProxy_CheckedChanged);
            // 
            // dSkinLabel16
            // 
            this.dSkinLabel16.Font = new System.Drawing.Font("Microsoft YaHei", 10F);
            this.dSkinLabel16.ForeColor = Color.FromArgb(44, 44, 44);
            this.dSkinLabel16.Location = new System.Drawing.Point(459, 43);
            this.dSkinLabel16.Name = "dSkinLabel16";
            this.dSkinLabel16.Size = new System.Drawing.Size(46, 20);
            this.dSkinLabel16.TabIndex = 16;
            this.dSkinLabel16.Text = "密码：";
            // 
            // txtUserName
            // 
            this.txtUserName.BitmapCache = false;
            this.txtUserName.Font = new System.Drawing.Font("Microsoft YaHei", 10F);
            this.txtUserName.Location = new System.Drawing.Point(308, 40);
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.Size = new System.Drawing.Size(127, 25);
            this.txtUserName.TabIndex = 13;
            this.txtUserName.TransparencyKey = Color.Empty;
            this.txtUserName.WaterFont = new System.Drawing.Font("Microsoft YaHei", 9.5F);
            this.txtUserName.WaterText = "";
            this.txtUserName.WaterTextOffset = new System.Drawing.Point(4, 4);
            this.txtUserName.TextChanged += new System.EventHandler(this.chbProxy_CheckedChanged);
            // 
            // dSkinLabel17
            // 
            this.dSkinLabel17.Font = new System.Drawing.Font("Microsoft YaHei", 10F);
            this.dSkinLabel17.ForeColor = Color.FromArgb(44, 44, 44);
            this.dSkinLabel17.Location = new System.Drawing.Point(250, 43);
            this.dSkinLabel17.Name = "dSkinLabel17";
            this.dSkinLabel17.Size = new System.Drawing.Size(60, 20);
            this.dSkinLabel17.TabIndex = 14;
            this.dSkinLabel17.Text = "用户名：";
            // 
            // txtPort
            // 
            this.txtPort.BitmapCache = false;
            this.txtPort.Font = new System.Drawing.Font("Microsoft YaHei", 10F);
            this.txtPort.Location = new System.Drawing.Point(506, 8);
            this.txtPort.Name = "txtPort";
            this.txtPort.Size = new System.Drawing.Size(123, 25);
            this.txtPort.TabIndex = 11;
            this.txtPort.TransparencyKey = Color.Empty;
            this.txtPort.WaterFont = new System.Drawing.Font("Microsoft YaHei", 9.5F);
            this.txtPort.WaterText = "";
            this.txtPort.WaterTextOffset = new System.Drawing.Point(4, 4);
            this.txtPort.TextChanged += new System.EventHandler(this.chbProxy_CheckedChanged);
            // 
            // dSkinLabel14
            // 
            this.dSkinLabel14.Font = new System.Drawing.Font("Microsoft YaHei", 10F);
            this.dSkinLabel14.ForeColor = Color.FromArgb(44, 44, 44);
            this.dSkinLabel14.Location = new System.Drawing.Point(459, 11);
            this.dSkinLabel14.Name = "dSkinLabel14";
            this.dSkinLabel14.Size = new System.Drawing.Size(46, 20);
            this.dSkinLabel14.TabIndex = 12;
            this.dSkinLabel14.Text = "端口：";
            // 
            // txtIp
            // 
            this.txtIp.BitmapCache = false;
            this.txtIp.Font = new System.Drawing.Font("Microsoft YaHei", 10F);
            this.txtIp.Location = new System.Drawing.Point(308, 8);
            this.txtIp.Name = "txtIp";
            this.txtIp.Size = new System.Drawing.Size(127, 25);
            this.txtIp.TabIndex = 9;
            this.txtIp.TransparencyKey = Color.Empty;
            this.txtIp.WaterFont = new System.Drawing.Font("Microsoft YaHei", 9.5F);
            this.txtIp.WaterText = "代理服务器IP地址";
            this.txtIp.WaterTextOffset = new System.Drawing.Point(4, 4);
            this.txtIp.TextChanged += new System.EventHandler(this.chbProxy_CheckedChanged);
            // 
            // dSkinLabel13
            // 
            this.dSkinLabel13.Font = new System.Drawing.Font("Microsoft YaHei", 10F);
            this.dSkinLabel13.ForeColor = Color.FromArgb(44, 44, 44);
            this.dSkinLabel13.Location = new System.Drawing.Point(250, 11);
            this.dSkinLabel13.Name = "dSkinLabel13";
            this.dSkinLabel13.Size = new System.Drawing.Size(60, 20);
            this.dSkinLabel13.TabIndex = 10;
            this.dSkinLabel13.Text = "服务器：";
            // 
            // chbProxy
            // 
            this.chbProxy.CheckAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.chbProxy.Checked = false;
            this.chbProxy.CheckFlagColor = Color.FromArgb(93, 151, 2);
            this.chbProxy.CheckFlagColorDisabled = Color.Gray;
            this.chbProxy.CheckRectBackColorDisabled = Color.Silver;
            this.chbProxy.CheckRectBackColorHighLight = Color.FromArgb(246, 239, 219);
            this.chbProxy.CheckRectBackColorNormal = Color.White;
            this.chbProxy.CheckRectBackColorPressed = Color.FromArgb(239, 226, 188);
            this.chbProxy.CheckRectColor = Color.DodgerBlue;
            this.chbProxy.CheckRectColorDisabled = Color.Gray;
            this.chbProxy.CheckRectWidth = 14;
            this.chbProxy.CheckState = System.Windows.Forms.CheckState.Unchecked;
            this.chbProxy.Font = new System.Drawing.Font("Microsoft YaHei", 10F);
            this.chbProxy.InnerPaddingWidth = 2;
            this.chbProxy.InnerRectInflate = 3;
            this.chbProxy.Location = new System.Drawing.Point(119, 10);
            this.chbProxy.Name = "chbProxy";
            this.chbProxy.Size = new System.Drawing.Size(88, 23);
            this.chbProxy.SpaceBetweenCheckMarkAndText = 3;
            this.chbProxy.TabIndex = 4;
            this.chbProxy.Text = "HTTP代理";
            this.chbProxy.TextColorDisabled = Color.Gray;
            this.chbProxy.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.chbProxy.CheckedChanged += new System.EventHandler(this.chbProxy_CheckedChanged);
            // 
            // dSkinLabel15
            // 
            this.dSkinLabel15.Font = new System.Drawing.Font("Microsoft YaHei", 11.75F);
            this.dSkinLabel15.ForeColor = Color.FromArgb(44, 44, 44);
            this.dSkinLabel15.Location = new System.Drawing.Point(36, 10);
            this.dSkinLabel15.Name = "dSkinLabel15";
            this.dSkinLabel15.Size = new System.Drawing.Size(86, 23);
            this.dSkinLabel15.TabIndex = 1;
            this.dSkinLabel15.TabStop = false;
            this.dSkinLabel15.Text = "代理设置：";
            // 
            // dSkinPanel6
            // 
            this.dSkinPanel6.BackColor = Color.Transparent;
            this.dSkinPanel6.Controls.Add(this.rdbListenws);
            this.dSkinPanel6.Controls.Add(this.rdbListen320);
            this.dSkinPanel6.Controls.Add(this.rdbListen192);
            this.dSkinPanel6.Controls.Add(this.rdbListen128);
            this.dSkinPanel6.Controls.Add(this.dSkinLabel10);
            this.dSkinPanel6.Dock = System.Windows.Forms.DockStyle.Top;
            this.dSkinPanel6.Location = new System.Drawing.Point(0, 67);
            this.dSkinPanel6.Name = "dSkinPanel6";
            this.dSkinPanel6.Size = new System.Drawing.Size(779, 41);
            this.dSkinPanel6.TabIndex = 6;
            this.dSkinPanel6.Text = "dSkinPanel6";
            // 
            // rdbListenws
            // 
            this.rdbListenws.AutoCheck = true;
            this.rdbListenws.CheckAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.rdbListenws.Checked = false;
            this.rdbListenws.CheckedHover = null;
            this.rdbListenws.CheckedNormal = null;
            this.rdbListenws.CheckedPressed = null;
            this.rdbListenws.CheckFlagColor = Color.FromArgb(93, 151, 2);
            this.rdbListenws.CheckFlagColorDisabled = Color.Gray;
            this.rdbListenws.CheckRectBackColorDisabled = Color.Silver;
            this.rdbListenws.CheckRectBackColorHighLight = Color.FromArgb(246, 239, 219);
            this.rdbListenws.CheckRectBackColorNormal = Color.White;
            this.rdbListenws.CheckRectBackColorPressed = Color.FromArgb(239, 226, 188);
            this.rdbListenws.CheckRectColor = Color.DodgerBlue;
            this.rdbListenws.CheckRectColorDisabled = Color.Gray;
            this.rdbListenws.CheckRectWidth = 14;
            this.rdbListenws.CheckState = System.Windows.Forms.CheckState.Unchecked;
            this.rdbListenws.Font = new System.Drawing.Font("Microsoft YaHei", 10F);
            this.rdbListenws.InnerPaddingWidth = 2;
            this.rdbListenws.InnerRectInflate = 4;
            this.rdbListenws.Location = new System.Drawing.Point(509, 10);
            this.rdbListenws.Name = "rdbListenws";
            this.rdbListenws.Size = new System.Drawing.Size(53, 23);
            this.rdbListenws.SpaceBetweenCheckMarkAndText = 3;
            this.rdbListenws.TabIndex = 5;
            this.rdbListenws.Text = "无损";
            this.rdbListenws.TextColorDisabled = Color.Gray;
            this.rdbListenws.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.rdbListenws.UncheckedHover = null;
            this.rdbListenws.UncheckedNormal = null;
            this.rdbListenws.UncheckedPressed = null;
            // 
            // rdbListen320
            // 
            this.rdbListen320.AutoCheck = true;
            this.rdbListen320.CheckAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.rdbListen320.Checked = false;
            this.rdbListen320.CheckedHover = null;
            this.rdbListen320.CheckedNormal = null;
            this.rdbListen320.CheckedPressed = null;
            this.rdbListen320.CheckFlagColor = Color.FromArgb(93, 151, 2);
            this.rdbListen320.CheckFlagColorDisabled = Color.Gray;
            this.rdbListen320.CheckRectBackColorDisabled = Color.Silver;
            this.rdbListen320.CheckRectBackColorHighLight = Color.FromArgb(246, 239, 219);
            this.rdbListen320.CheckRectBackColorNormal = Color.White;
            this.rdbListen320.CheckRectBackColorPressed = Color.FromArgb(239, 226, 188);
            this.rdbListen320.CheckRectColor = Color.DodgerBlue;
            this.rdbListen320.CheckRectColorDisabled = Color.Gray;
            this.rdbListen320.CheckRectWidth = 14;
            this.rdbListen320.CheckState = System.Windows.Forms.CheckState.Unchecked;
            this.rdbListen320.Font = new System.Drawing.Font("Microsoft YaHei", 10F);
            this.rdbListen320.InnerPaddingWidth = 2;
            this.rdbListen320.InnerRectInflate = 4;
            this.rdbListen320.Location = new System.Drawing.Point(376, 10);
            this.rdbListen320.Name = "rdbListen320";
            this.rdbListen320.Size = new System.Drawing.Size(59, 23);
            this.rdbListen320.SpaceBetweenCheckMarkAndText = 3;
            this.rdbListen320.TabIndex = 4;
            this.rdbListen320.Text = "320K";
            this.rdbListen320.TextColorDisabled = Color.Gray;
            this.rdbListen320.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.rdbListen320.UncheckedHover = null;
            this.rdbListen320.UncheckedNormal = null;
            this.rdbListen320.UncheckedPressed = null;
            // 
            // rdbListen192
            // 
            this.rdbListen192.AutoCheck = true;
            this.rdbListen192.CheckAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.rdbListen192.Checked = false;
            this.rdbListen192.CheckedHover = null;
            this.rdbListen192.CheckedNormal = null;
            this.rdbListen192.CheckedPressed = null;
            this.rdbListen192.CheckFlagColor = Color.FromArgb(93, 151, 2);
            this.rdbListen192.CheckFlagColorDisabled = Color.Gray;
            this.rdbListen192.CheckRectBackColorDisabled = Color.Silver;
            this.rdbListen192.CheckRectBackColorHighLight = Color.FromArgb(246, 239, 219);
            this.rdbListen192.CheckRectBackColorNormal = Color.White;
            this.rdbListen192.CheckRectBackColorPressed = Color.FromArgb(239, 226, 188);
            this.rdbListen192.CheckRectColor = Color.DodgerBlue;
            this.rdbListen192.CheckRectColorDisabled = Color.Gray;
            this.rdbListen192.CheckRectWidth = 14;
            this.rdbListen192.CheckState = System.Windows.Forms.CheckState.Unchecked;
            this.rdbListen192.Font = new System.Drawing.Font("Microsoft YaHei", 10F);
            this.rdbListen192.InnerPaddingWidth = 2;
            this.rdbListen192.InnerRectInflate = 4;
            this.rdbListen192.Location = new System.Drawing.Point(246, 10);
            this.rdbListen192.Name = "rdbListen192";
            this.rdbListen192.Size = new System.Drawing.Size(59, 23);
            this.rdbListen192.SpaceBetweenCheckMarkAndText = 3;
            this.rdbListen192.TabIndex = 3;
            this.rdbListen192.Text = "192K";
            this.rdbListen192.TextColorDisabled = Color.Gray;
            this.rdbListen192.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.rdbListen192.UncheckedHover = null;
            this.rdbListen192.UncheckedNormal = null;
            this.rdbListen192.UncheckedPressed = null;
            // 
            // rdbListen128
            // 
            this.rdbListen128.AutoCheck = true;
            this.rdbListen128.CheckAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.rdbListen128.Checked = false;
            this.rdbListen128.CheckedHover = null;
            this.rdbListen128.CheckedNormal = null;
            this.rdbListen128.CheckedPressed = null;
            this.rdbListen128.CheckFlagColor = Color.FromArgb(93, 151, 2);
            this.rdbListen128.CheckFlagColorDisabled = Color.Gray;
            this.rdbListen128.CheckRectBackColorDisabled = Color.Silver;
            this.rdbListen128.CheckRectBackColorHighLight = Color.FromArgb(246, 239, 219);
            this.rdbListen128.CheckRectBackColorNormal = Color.White;
            this.rdbListen128.CheckRectBackColorPressed = Color.FromArgb(239, 226, 188);
            this.rdbListen128.CheckRectColor = Color.DodgerBlue;
            this.rdbListen128.CheckRectColorDisabled = Color.Gray;
            this.rdbListen128.CheckRectWidth = 14;
            this.rdbListen128.CheckState = System.Windows.Forms.CheckState.Unchecked;
            this.rdbListen128.Font = new System.Drawing.Font("Microsoft YaHei", 10F);
            this.rdbListen128.InnerPaddingWidth = 2;
            this.rdbListen128.InnerRectInflate = 4;
            this.rdbListen128.Location = new System.Drawing.Point(119, 10);
            this.rdbListen128.Name = "rdbListen128";
            this.rdbListen128.Size = new System.Drawing.Size(59, 23);
            this.rdbListen128.SpaceBetweenCheckMarkAndText = 3;
            this.rdbListen128.TabIndex = 2;
            this.rdbListen128.Text = "128K";
            this.rdbListen128.TextColorDisabled = Color.Gray;
            this.rdbListen128.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.rdbListen128.UncheckedHover = null;
            this.rdbListen128.UncheckedNormal = null;
            this.rdbListen128.UncheckedPressed = null;
            // 
            // dSkinLabel10
            // 
            this.dSkinLabel10.Font = new System.Drawing.Font("Microsoft YaHei", 11.75F);
            this.dSkinLabel10.ForeColor = Color.FromArgb(44, 44, 44);
            this.dSkinLabel10.Location = new System.Drawing.Point(4, 10);
            this.dSkinLabel10.Name = "dSkinLabel10";
            this.dSkinLabel10.Size = new System.Drawing.Size(119, 23);
            this.dSkinLabel10.TabIndex = 1;
            this.dSkinLabel10.TabStop = false;
            this.dSkinLabel10.Text = "默认试听音质：";
            // 
            // dSkinPanel10
            // 
            this.dSkinPanel10.BackColor = Color.Transparent;
            this.dSkinPanel10.Controls.Add(this.chbUpdate);
            this.dSkinPanel10.Controls.Add(this.dSkinLabel19);
            this.dSkinPanel10.Controls.Add(this.chbCopy);
            this.dSkinPanel10.Controls.Add(this.dSkinLabel18);
            this.dSkinPanel10.Dock = System.Windows.Forms.DockStyle.Top;
            this.dSkinPanel10.Location = new System.Drawing.Point(0, 0);
            this.dSkinPanel10.Name = "dSkinPanel10";
            this.dSkinPanel10.Size = new System.Drawing.Size(779, 67);
            this.dSkinPanel10.TabIndex = 5;
            this.dSkinPanel10.Text = "dSkinPanel10";
            // 
            // chbUpdate
            // 
            this.chbUpdate.CheckAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.chbUpdate.Checked = false;
            this.chbUpdate.CheckFlagColor = Color.FromArgb(93, 151, 2);
            this.chbUpdate.CheckFlagColorDisabled = Color.Gray;
            this.chbUpdate.CheckRectBackColorDisabled = Color.Silver;
            this.chbUpdate.CheckRectBackColorHighLight = Color.FromArgb(246, 239, 219);
            this.chbUpdate.CheckRectBackColorNormal = Color.White;
            this.chbUpdate.CheckRectBackColorPressed = Color.FromArgb(239, 226, 188);
            this.chbUpdate.CheckRectColor = Color.DodgerBlue;
            this.chbUpdate.CheckRectColorDisabled = Color.Gray;
            this.chbUpdate.CheckRectWidth = 14;
            this.chbUpdate.CheckState = System.Windows.Forms.CheckState.Unchecked;
            this.chbUpdate.Font = new System.Drawing.Font("Microsoft YaHei", 10F);
            this.chbUpdate.InnerPaddingWidth = 2;
            this.chbUpdate.InnerRectInflate = 3;
            this.chbUpdate.Location = new System.Drawing.Point(119, 40);
            this.chbUpdate.Name = "chbUpdate";
            this.chbUpdate.Size = new System.Drawing.Size(136, 23);
            this.chbUpdate.SpaceBetweenCheckMarkAndText = 3;
            this.chbUpdate.TabIndex = 7;
            this.chbUpdate.Text = "启用版本更新检查";
            this.chbUpdate.TextColorDisabled = Color.Gray;
            this.chbUpdate.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            // 
            // dSkinLabel19
            // 
            this.dSkinLabel19.Font = new System.Drawing.Font("Microsoft YaHei", 11.75F);
            this.dSkinLabel19.ForeColor = Color.FromArgb(44, 44, 44);
            this.dSkinLabel19.Location = new System.Drawing.Point(35, 39);
            this.dSkinLabel19.Name = "dSkinLabel19";
            this.dSkinLabel19.Size = new System.Drawing.Size(86, 23);
            this.dSkinLabel19.TabIndex = 6;
            this.dSkinLabel19.TabStop = false;
            this.dSkinLabel19.Text = "更新设置：";
            // 
            // chbCopy
            // 
            this.chbCopy.CheckAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.chbCopy.Checked = false;
            this.chbCopy.CheckFlagColor = Color.FromArgb(93, 151, 2);
            this.chbCopy.CheckFlagColorDisabled = Color.Gray;
            this.chbCopy.CheckRectBackColorDisabled = Color.Silver;
            this.chbCopy.CheckRectBackColorHighLight = Color.FromArgb(246, 239, 219);
            this.chbCopy.CheckRectBackColorNormal = Color.White;
            this.chbCopy.CheckRectBackColorPressed = Color.FromArgb(239, 226, 188);
            this.chbCopy.CheckRectColor = Color.DodgerBlue;
            this.chbCopy.CheckRectColorDisabled = Color.Gray;
            this.chbCopy.CheckRectWidth = 14;
            this.chbCopy.CheckState = System.Windows.Forms.CheckState.Unchecked;
            this.chbCopy.Font = new System.Drawing.Font("Microsoft YaHei", 10F);
            this.chbCopy.InnerPaddingWidth = 2;
            this.chbCopy.InnerRectInflate = 3;
            this.chbCopy.Location = new System.Drawing.Point(120, 10);
            this.chbCopy.Name = "chbCopy";
            this.chbCopy.Size = new System.Drawing.Size(328, 23);
            this.chbCopy.SpaceBetweenCheckMarkAndText = 3;
            this.chbCopy.TabIndex = 5;
            this.chbCopy.Text = "软件启动时自动将粘贴板复制的文本加载到搜索框";
            this.chbCopy.TextColorDisabled = Color.Gray;
            this.chbCopy.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            // 
            // dSkinLabel18
            // 
            this.dSkinLabel18.Font = new System.Drawing.Font("Microsoft YaHei", 11.75F);
            this.dSkinLabel18.ForeColor = Color.FromArgb(44, 44, 44);
            this.dSkinLabel18.Location = new System.Drawing.Point(19, 9);
            this.dSkinLabel18.Name = "dSkinLabel18";
            this.dSkinLabel18.Size = new System.Drawing.Size(103, 23);
            this.dSkinLabel18.TabIndex = 1;
            this.dSkinLabel18.TabStop = false;
            this.dSkinLabel18.Text = "粘贴板设置：";
            // 
            // dSkinTabBar1
            // 
            this.dSkinTabBar1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.dSkinTabBar1.BackColor = System.Drawing.Color.FromArgb(50, 50, 50, 50);
            this.dSkinTabBar1.Cursor = System.Windows.Forms.Cursors.Default;
            this.dSkinTabBar1.EnabledLayoutContent = true;
            this.dSkinTabBar1.Items.AddRange(new DSkin.DirectUI.DuiBaseControl[] {
            this.dSkinTabItem1,
            this.tabSearch,
            this.tabFm,
            this.tabSuggest,
            this.tabPlay,
            this.dSkinTabItem2,
            this.tabDown,
            this.tabDownSetting,
            this.dSkinTabItem3,
            this.tabSkinSetting,
            this.tabSetting});
            this.dSkinTabBar1.Location = new System.Drawing.Point(0, 48);
            this.dSkinTabBar1.Name = "dSkinTabBar1";
            this.dSkinTabBar1.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.dSkinTabBar1.Size = new System.Drawing.Size(180, 508);
            this.dSkinTabBar1.TabControl = this.myMainTab;
            this.dSkinTabBar1.TabIndex = 12;
            this.dSkinTabBar1.Text = "dSkinTabBar1";
            // 
            // dSkinTabItem1
            // 
            this.dSkinTabItem1.ButtonBorderWidth = 0;
            this.dSkinTabItem1.ButtonStyle = DSkin.DirectUI.ButtonStyles.Rectangle;
            this.dSkinTabItem1.CanFocus = false;
            this.dSkinTabItem1.DesignModeCanSelect = false;
            this.dSkinTabItem1.Font = new System.Drawing.Font("Microsoft YaHei", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dSkinTabItem1.ForeColor = Color.WhiteSmoke;
            this.dSkinTabItem1.HoverColor = Color.Empty;
            this.dSkinTabItem1.IsPureColor = true;
            this.dSkinTabItem1.Location = new System.Drawing.Point(0, 0);
            this.dSkinTabItem1.Name = "dSkinTabItem1";
            this.dSkinTabItem1.PressColor = Color.Empty;
            this.dSkinTabItem1.Radius = 0;
            this.dSkinTabItem1.Size = new System.Drawing.Size(180, 28);
            this.dSkinTabItem1.TabPage = null;
            this.dSkinTabItem1.Text = "音乐";
            this.dSkinTabItem1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.dSkinTabItem1.TextInnerPadding = new System.Windows.Forms.Padding(14, 0, 0, 0);
            // 
            // tabSearch
            // 
            this.tabSearch.Borders.AllWidth = 0;
            this.tabSearch.Borders.BottomWidth = 0;
            this.tabSearch.Borders.LeftWidth = 0;
            this.tabSearch.Borders.RightWidth = 0;
            this.tabSearch.Borders.TopWidth = 0;
            this.tabSearch.ButtonBorderWidth = 0;
            this.tabSearch.ButtonStyle = DSkin.DirectUI.ButtonStyles.Rectangle;
            this.tabSearch.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tabSearch.Font = new System.Drawing.Font("Microsoft YaHei", 9.75F);
            this.tabSearch.ForeColor = Color.White;
            this.tabSearch.HoverColor = Color.FromArgb(100, 77, 77, 77);
            this.tabSearch.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tabSearch.ImageOffset = new System.Drawing.Point(28, 0);
            this.tabSearch.IsPureColor = true;
            this.tabSearch.Location = new System.Drawing.Point(0, 28);
            this.tabSearch.Name = "tabSearch";
            this.tabSearch.PressColor = Color.FromArgb(150, 77, 77, 77);
            this.tabSearch.Radius = 0;
            this.tabSearch.Size = new System.Drawing.Size(180, 32);
            this.tabSearch.TabPage = this.mySearchPage;
            this.tabSearch.Text = "搜索";
            this.tabSearch.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tabSearch.TextInnerPadding = new System.Windows.Forms.Padding(46, 2, 0, 0);
            // 
            // tabFm
            // 
            this.tabFm.ButtonBorderWidth = 0;
            this.tabFm.ButtonStyle = DSkin.DirectUI.ButtonStyles.Rectangle;
            this.tabFm.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tabFm.Font = new System.Drawing.Font("Microsoft YaHei", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tabFm.ForeColor = Color.White;
            this.tabFm.HoverColor = Color.FromArgb(100, 77, 77, 77);
            this.tabFm.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tabFm.ImageOffset = new System.Drawing.Point(28, 0);
            this.tabFm.IsPureColor = true;
            this.tabFm.Location = new System.Drawing.Point(0, 59);
            this.tabFm.Margin = new System.Windows.Forms.Padding(0, -1, 0, 0);
            this.tabFm.Name = "tabFm";
            this.tabFm.PressColor = Color.FromArgb(150, 77, 77, 77);
            this.tabFm.Radius = 0;
            this.tabFm.Size = new System.Drawing.Size(180, 32);
            this.tabFm.TabPage = this.dSkinTabPage2;
            this.tabFm.Text = "电台";
            this.tabFm.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tabFm.TextInnerPadding = new System.Windows.Forms.Padding(46, 2, 0, 0);
            // 
            // tabSuggest
            // 
            this.tabSuggest.ButtonStyle = DSkin.DirectUI.ButtonStyles.Rectangle;
            this.tabSuggest.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tabSuggest.Font = new System.Drawing.Font("Microsoft YaHei", 9.75F);
            this.tabSuggest.ForeColor = Color.White;
            this.tabSuggest.HoverColor = Color.FromArgb(100, 77, 77, 77);
            this.tabSuggest.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tabSuggest.ImageOffset = new System.Drawing.Point(28, 0);
            this.tabSuggest.IsPureColor = true;
            this.tabSuggest.Location = new System.Drawing.Point(0, 91);
            this.tabSuggest.Name = "tabSuggest";
            this.tabSuggest.PressColor = Color.FromArgb(150, 77, 77, 77);
            this.tabSuggest.Radius = 0;
            this.tabSuggest.Size = new System.Drawing.Size(180, 32);
            this.tabSuggest.TabPage = this.dSkinTabPage3;
            this.tabSuggest.Text = "精选集";
            this.tabSuggest.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tabSuggest.TextInnerPadding = new System.Windows.Forms.Padding(46, 2, 0, 0);
            // 
            // tabPlay
            // 
            this.tabPlay.ButtonBorderWidth = 0;
            this.tabPlay.ButtonStyle = DSkin.DirectUI.ButtonStyles.Rectangle;
            this.tabPlay.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tabPlay.Font = new System.Drawing.Font("Microsoft YaHei", 9.75F);
            this.tabPlay.ForeColor = Color.White;
            this.tabPlay.HoverColor = Color.FromArgb(100, 77, 77, 77);
            this.tabPlay.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tabPlay.ImageOffset = new System.Drawing.Point(28, 0);
            this.tabPlay.IsPureColor = true;
            this.tabPlay.Location = new System.Drawing.Point(0, 123);
            this.tabPlay.Name = "tabPlay";
            this.tabPlay.PressColor = Color.FromArgb(150, 77, 77, 77);
            this.tabPlay.Radius = 0;
            this.tabPlay.Size = new System.Drawing.Size(180, 32);
            this.tabPlay.TabPage = this.dSkinTabPage4;
            this.tabPlay.Text = "正在播放";
            this.tabPlay.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tabPlay.TextInnerPadding = new System.Windows.Forms.Padding(46, 2, 0, 0);
            // 
            // dSkinTabItem2
            // 
            this.dSkinTabItem2.ButtonBorderWidth = 0;
            this.dSkinTabItem2.ButtonStyle = DSkin.DirectUI.ButtonStyles.Rectangle;
            this.dSkinTabItem2.CanFocus = false;
            this.dSkinTabItem2.DesignModeCanSelect = false;
            this.dSkinTabItem2.Font = new System.Drawing.Font("Microsoft YaHei", 10.5F);
            this.dSkinTabItem2.ForeColor = Color.WhiteSmoke;
            this.dSkinTabItem2.HoverColor = Color.Empty;
            this.dSkinTabItem2.Location = new System.Drawing.Point(0, 155);
            this.dSkinTabItem2.Name = "dSkinTabItem2";
            this.dSkinTabItem2.PressColor = Color.Empty;
            this.dSkinTabItem2.Size = new System.Drawing.Size(180, 28);
            this.dSkinTabItem2.TabPage = null;
            this.dSkinTabItem2.Text = "下载";
            this.dSkinTabItem2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.dSkinTabItem2.TextInnerPadding = new System.Windows.Forms.Padding(14, 0, 0, 0);
            // 
            // tabDown
            // 
            this.tabDown.ButtonBorderWidth = 0;
            this.tabDown.ButtonStyle = DSkin.DirectUI.ButtonStyles.Rectangle;
            this.tabDown.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tabDown.Font = new System.Drawing.Font("Microsoft YaHei", 9.75F);
            this.tabDown.ForeColor = Color.White;
            this.tabDown.HoverColor = Color.FromArgb(100, 77, 77, 77);
            this.tabDown.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tabDown.ImageOffset = new System.Drawing.Point(28, 0);
            this.tabDown.IsPureColor = true;
            this.tabDown.Location = new System.Drawing.Point(0, 183);
            this.tabDown.Name = "tabDown";
            this.tabDown.PressColor = Color.FromArgb(150, 77, 77, 77);
            this.tabDown.Radius = 0;
            this.tabDown.Size = new System.Drawing.Size(180, 32);
            this.tabDown.TabPage = this.dSkinTabPage5;
            this.tabDown.Text = "下载管理";
            this.tabDown.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tabDown.TextInnerPadding = new System.Windows.Forms.Padding(46, 2, 0, 0);
            // 
            // tabDownSetting
            // 
            this.tabDownSetting.ButtonBorderWidth = 0;
            this.tabDownSetting.ButtonStyle = DSkin.DirectUI.ButtonStyles.Rectangle;
            this.tabDownSetting.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tabDownSetting.Font = new System.Drawing.Font("Microsoft YaHei", 9.75F);
            this.tabDownSetting.ForeColor = Color.White;
            this.tabDownSetting.HoverColor = Color.FromArgb(100, 77, 77, 77);
            this.tabDownSetting.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tabDownSetting.ImageOffset = new System.Drawing.Point(28, 0);
            this.tabDownSetting.ImageSize = new System.Drawing.Size(16, 15);
            this.tabDownSetting.IsPureColor = true;
            this.tabDownSetting.Location = new System.Drawing.Point(0, 215);
            this.tabDownSetting.Name = "tabDownSetting";
            this.tabDownSetting.PressColor = Color.FromArgb(150, 77, 77, 77);
            this.tabDownSetting.Radius = 0;
            this.tabDownSetting.Size = new System.Drawing.Size(180, 32);
            this.tabDownSetting.TabPage = this.dSkinTabPage6;
            this.tabDownSetting.Text = "下载设置";
            this.tabDownSetting.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tabDownSetting.TextInnerPadding = new System.Windows.Forms.Padding(46, 2, 0, 0);
            // 
            // dSkinTabItem3
            // 
            this.dSkinTabItem3.ButtonBorderWidth = 0;
            this.dSkinTabItem3.ButtonStyle = DSkin.DirectUI.ButtonStyles.Rectangle;
            this.dSkinTabItem3.Font = new System.Drawing.Font("Microsoft YaHei", 10.5F);
            this.dSkinTabItem3.ForeColor = Color.WhiteSmoke;
            this.dSkinTabItem3.HoverColor = Color.Empty;
            this.dSkinTabItem3.Location = new System.Drawing.Point(0, 247);
            this.dSkinTabItem3.Name = "dSkinTabItem3";
        }
        #endregion
    }
}
