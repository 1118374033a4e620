using System;
using MiviVio.Music;

namespace MiviVio
{
    /// <summary>
    ///     下载队列中的一个任务
    /// </summary>
    public class TaskInfo
    {
        /// <summary>
        ///     引擎查询时就地填写的任务状态
        /// </summary>
        public Xl.DownTaskInfo DwDownTaskInfo { get; set; }

        /// <summary>
        ///     要下载的歌曲
        /// </summary>
        public SongResult SrResult { get; set; }

        /// <summary>
        ///     创建任务时的地址、临时目录和文件名
        /// </summary>
        public Xl.DownTaskParam TaskParam { get; set; }

        /// <summary>
        ///     引擎中的任务句柄
        /// </summary>
        public IntPtr TaskIntPtr { get; set; }

        /// <summary>
        ///     下载完成后歌曲移入的目录
        /// </summary>
        public string OriginalFolder { get; set; }
    }
}
