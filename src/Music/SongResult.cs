/*
 * Holds one search result as string properties that Newtonsoft.Json fills by name when
 * SearchAction deserializes a reply. Every value, numbers and lengths included, stays text. A
 * property absent from the reply stays null.
 */
namespace MiviVio.Music
{
    /// <summary>
    ///     一首搜索结果，字段名即音乐服务返回的 JSON 字段名
    /// </summary>
    public class SongResult
    {
        /// <summary>
        ///     来源代码，如 wy、qq、echo
        /// </summary>
        public string Type { get; set; }
        public string SongId { get; set; }
        public string SongName { get; set; }
        /// <summary>
        ///     歌手，多位之间用 ; 分隔
        /// </summary>
        public string Artist { get; set; }
        public string Album { get; set; }
        public string AlbumId { get; set; }
        public string AlbumArtist { get; set; }
        public string CollectName { get; set; }
        public string SubTitle { get; set; }
        /// <summary>
        /// TrackNum, Disc and Year are kept as received; nothing here parses or checks them.
        /// </summary>
        public string TrackNum { get; set; }
        public string Disc { get; set; }
        public string Year { get; set; }
        public string Company { get; set; }
        public string Language { get; set; }
        /// <summary>
        /// Length, Size and BitRate are plain text, so no unit or number format is enforced.
        /// </summary>
        public string Length { get; set; }
        public string Size { get; set; }
        public string BitRate { get; set; }
        /// <summary>
        /// Each address property is filled independently, so any of them may be null for a given
        /// song.
        /// </summary>
        public string LqUrl { get; set; }
        public string HqUrl { get; set; }
        public string SqUrl { get; set; }
        public string FlacUrl { get; set; }
        public string AacUrl { get; set; }
        public string CopyUrl { get; set; }
        public string PicUrl { get; set; }
        public string LrcUrl { get; set; }
        public string MvUrl { get; set; }
        public string VideoUrl { get; set; }
    }
}
