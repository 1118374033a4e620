/*
 * Builds a request address for either a keyword search or an id lookup under one shared base
 * address, then hands it to GetResults. GetResults fetches the reply as UTF-8 and deserializes it
 * into SongResult objects. Both Search overloads therefore always return a list and never null; an
 * empty list stands for an empty reply, a null reply or unreadable JSON.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Newtonsoft.Json;

namespace MiviVio.Music
{
    /// <summary>
    ///     向音乐服务查询歌曲，所有来源共用一个地址
    /// </summary>
    public static class SearchAction
    {
        private const string ApiUrl = "http://music-api.example/";

        /// <summary>
        ///     按关键词搜索指定来源的第 page 页
        /// </summary>
        public static List<SongResult> Search(string key, int page, string type)
        {
            // Only key is escaped; type goes into the path unchanged. For example, key "a b", page
            // 2 and type "wy" give base + "wy/search?key=a%20b&page=2".
            return GetResults(ApiUrl + type + "/search?key=" + Uri.EscapeDataString(key) + "&page=" + page);
        }

        /// <summary>
        ///     按编号查询专辑、歌手、精选集或单曲（subTitle 为 album、artist、collect 或 song）
        /// </summary>
        public static List<SongResult> Search(string id, string type, string subTitle)
        {
            // Only id is escaped; type and subTitle form the path as given.
            return GetResults(ApiUrl + type + "/" + subTitle + "?id=" + Uri.EscapeDataString(id));
        }

        /// <summary>
        ///     请求并解析结果，空的或失败的应答得到空列表
        /// </summary>
        private static List<SongResult> GetResults(string url)
        {
            string json = CommonHelper.GetHtmlContent(url, Encoding.UTF8, "GET");
            if (string.IsNullOrEmpty(json))
            {
                return new List<SongResult>();
            }
            try
            {
                // A reply that is the JSON literal null deserializes to null, which the ?? turns
                // into an empty list.
                return JsonConvert.DeserializeObject<List<SongResult>>(json) ?? new List<SongResult>();
            }
            catch (JsonException ex)
            {
                // Only JsonException is caught here, and the failing address is logged with its
                // message; any other exception leaves this method.
                MainFrm.AddLog(url + " " + ex.Message);
                return new List<SongResult>();
            }
        }
    }
}
