/*
 * Creates each tab icon once, as a new 16×16 bitmap, when the class is first used. Every reader
 * gets that same shared instance, so disposing one would break later use of it everywhere.
 */
using System.Drawing;

namespace MiviVio
{
    /// <summary>
    ///     左侧选项卡的图标，均为空白占位图
    /// </summary>
    public static class MyPicture
    {
        public static readonly Image IconFmNormal = new Bitmap(16, 16);
        public static readonly Image IconPlayNormal = new Bitmap(16, 16);
        public static readonly Image IconJxNormal = new Bitmap(16, 16);
        public static readonly Image IconMusicNormal = new Bitmap(16, 16);
        public static readonly Image IconSettingNormal = new Bitmap(16, 16);
        public static readonly Image IconDownManagerNormal = new Bitmap(16, 16);
        public static readonly Image IconSkinSettingNormal = new Bitmap(16, 16);
        public static readonly Image IconDownSettingNormal = new Bitmap(16, 16);
    }
}
