// Stand-in for the music sites behind the source menu: the search API, media files and update notice.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace MusicService
{
    /// <summary>
    ///     Serves music-api.example, media.example and updates.example from catalogue.json and
    ///     updates.json to clients that use it as their HTTP proxy.
    /// </summary>
    public sealed class MusicServer : IDisposable
    {
        private const string MediaRoot = "http://media.example/";
        private static readonly string[] Fields =
        {
            "Type", "SongId", "SongName", "Artist", "Album", "AlbumId", "AlbumArtist", "CollectName", "SubTitle",
            "TrackNum", "Disc", "Year", "Company", "Language", "Length", "Size", "BitRate", "LqUrl", "HqUrl",
            "SqUrl", "FlacUrl", "AacUrl", "CopyUrl", "PicUrl", "LrcUrl", "MvUrl", "VideoUrl"
        };

        private readonly HttpListener _listener = new HttpListener();
        private readonly ConcurrentDictionary<string, Reply> _cache = new ConcurrentDictionary<string, Reply>();
        private readonly JObject _sources;
        private readonly int _pageSize;
        private readonly string _updates;
        private readonly int _rate;

        /// <summary>
        ///     Loads the data files from <paramref name="dataDir"/>, or else from beside this assembly.
        ///     With a <paramref name="rate"/> in KB per second, media is sent at that pace; 0 sends at once.
        /// </summary>
        public MusicServer(int port, string dataDir = null, int rate = 0)
        {
            _rate = rate;
            string dir = dataDir ?? FindDataDir();
            JObject catalogue = JObject.Parse(File.ReadAllText(Path.Combine(dir, "catalogue.json"), Encoding.UTF8));
            _sources = (JObject)catalogue["Sources"];
            _pageSize = (int?)catalogue["PageSize"] ?? 5;
            JObject updates = JObject.Parse(File.ReadAllText(Path.Combine(dir, "updates.json"), Encoding.UTF8));
            updates.Remove("_");
            _updates = updates.ToString(Formatting.None);
            _listener.Prefixes.Add("http://+:" + port + "/");
        }

        /// <summary>
        ///     Starts listening; returns once the port is bound. Each request is served on the thread pool.
        /// </summary>
        public void Start()
        {
            _listener.Start();
            new Thread(Accept) { IsBackground = true, Name = "MusicServer" }.Start();
        }

        /// <summary>
        ///     Stops listening and frees the port.
        /// </summary>
        public void Dispose()
        {
            try
            {
                _listener.Close();
            }
            catch (ObjectDisposedException)
            {
                // Already closed.
            }
        }

        /// <summary>
        ///     Where catalogue.json is: beside the assembly (before any shadow copy) or the app base.
        /// </summary>
        private static string FindDataDir()
        {
            Assembly asm = typeof(MusicServer).Assembly;
            string[] dirs =
            {
                Path.GetDirectoryName(new Uri(asm.CodeBase).LocalPath), Path.GetDirectoryName(asm.Location),
                AppDomain.CurrentDomain.BaseDirectory
            };
            return dirs.FirstOrDefault(d => File.Exists(Path.Combine(d ?? "", "catalogue.json")))
                   ?? throw new FileNotFoundException("catalogue.json not found beside " + asm.Location);
        }

        /// <summary>
        ///     Hands each request to the thread pool until the listener is closed.
        /// </summary>
        private void Accept()
        {
            while (true)
            {
                HttpListenerContext ctx;
                try
                {
                    ctx = _listener.GetContext();
                }
                catch (Exception)
                {
                    // After Dispose the loop ends; other failures affect one request only.
                    if (!_listener.IsListening)
                    {
                        return;
                    }
                    continue;
                }
                ThreadPool.QueueUserWorkItem(_ => Serve(ctx));
            }
        }

        /// <summary>
        ///     Routes by host (for other hosts, by the path's shape) and writes the reply, or a 404.
        /// </summary>
        private void Serve(HttpListenerContext ctx)
        {
            HttpListenerResponse response = ctx.Response;
            bool sending = false;
            try
            {
                Uri url = ctx.Request.Url;
                string path = url.AbsolutePath;
                string host = url.Host.ToLowerInvariant();
                if (host != "music-api.example" && host != "media.example" && host != "updates.example")
                {
                    host = path == "/ver.html" || path == "/download.html" ? "updates.example"
                        : Path.HasExtension(path) ? "media.example" : "music-api.example";
                }
                Reply reply = host == "updates.example" ? Updates(path)
                    : host == "media.example" ? _cache.GetOrAdd(path, Media)
                    : Api(path, ParseQuery(url.Query));
                reply = reply ?? new Reply(404, "text/plain", Encoding.UTF8.GetBytes("404 Not Found: " + url));
                response.StatusCode = reply.Status;
                response.ContentType = reply.ContentType;
                response.ContentLength64 = reply.Body.Length;
                if (ctx.Request.HttpMethod != "HEAD")
                {
                    sending = true;
                    Send(response.OutputStream, reply.Body, host == "media.example" ? _rate : 0);
                }
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine(ex.Message);
                // Once the body is on its way the headers are sent: a client that left (a paused
                // download) only ends this reply.
                if (!sending)
                {
                    response.StatusCode = 500;
                }
            }
            finally
            {
                response.Close();
            }
        }

        /// <summary>
        ///     Writes body at once, or with a rate in KB per second, in chunks of a tenth of a second.
        /// </summary>
        private static void Send(Stream output, byte[] body, int rate)
        {
            int chunk = rate > 0 ? rate * 1024 / 10 : body.Length;
            for (int at = 0; at < body.Length; at += chunk)
            {
                if (at > 0)
                {
                    Thread.Sleep(100);
                }
                output.Write(body, at, Math.Min(chunk, body.Length - at));
            }
        }

        /// <summary>
        ///     /{type}/search?key=&amp;page= and /{type}/{album|artist|collect|song}?id=. Unknown
        ///     sources and ids give "[]", paths of any other shape 404.
        /// </summary>
        private Reply Api(string path, Dictionary<string, string> query)
        {
            string[] parts = path.Trim('/').Split('/');
            string type = parts[0];
            IEnumerable<JObject> all = ((JArray)_sources[type]?["Songs"] ?? new JArray()).Cast<JObject>();
            string id = query.ContainsKey("id") ? query["id"] : "";
            string key = query.ContainsKey("key") ? query["key"].Trim() : "";
            int page;
            if (!query.ContainsKey("page") || !int.TryParse(query["page"], out page) || page < 1)
            {
                page = 1;
            }
            JToken collect = _sources[type]?["Collects"]?[id];
            IEnumerable<JObject> found;
            switch (parts.Length == 2 && type.Length > 0 ? parts[1] : "")
            {
                case "search":
                    found = key.Length == 0 ? all.Take(0) : all.Where(s => new[] { "SongName", "Artist", "Album" }
                            .Any(f => ((string)s[f] ?? "").IndexOf(key, StringComparison.OrdinalIgnoreCase) >= 0))
                        .Skip((page - 1) * _pageSize).Take(_pageSize);
                    break;
                case "album":
                    found = Album(all, id);
                    break;
                case "artist":
                    found = all.Where(s => Split(s["ArtistId"]).Concat(Split(s["Artist"]))
                        .Contains(id, StringComparer.OrdinalIgnoreCase));
                    break;
                case "collect":
                    found = collect == null ? all.Take(0)
                        : collect["Songs"].Select(x => FindSong(type, (string)x)).Where(s => s != null);
                    break;
                case "song":
                    found = all.Where(s => (string)s["SongId"] == id);
                    break;
                default:
                    return null;
            }
            string collectName = parts[1] == "collect" ? (string)collect?["Name"] : null;
            JArray result = new JArray(found.Select(s => ToResult(type, s, collectName)));
            return new Reply("application/json; charset=utf-8", Encoding.UTF8.GetBytes(result.ToString(Formatting.None)));
        }

        /// <summary>
        ///     An album's songs by disc and track. An id "album_page" with no album of its own (as
        ///     the channel links give) pages through album "album".
        /// </summary>
        private IEnumerable<JObject> Album(IEnumerable<JObject> all, string id)
        {
            Func<string, IEnumerable<JObject>> byId = a => all.Where(s => (string)s["AlbumId"] == a)
                .OrderBy(s => Number(s["Disc"])).ThenBy(s => Number(s["TrackNum"]));
            int cut = id.LastIndexOf('_');
            int page = cut > 0 ? Number(id.Substring(cut + 1)) : 0;
            return byId(id).Any() || page < 1 ? byId(id)
                : byId(id.Substring(0, cut)).Skip((page - 1) * _pageSize).Take(_pageSize);
        }

        /// <summary>
        ///     The JSON the client gets: catalogue fields plus Type, full media URLs and defaults for
        ///     Length (ms), Size and BitRate. Empty fields are left out.
        /// </summary>
        private JObject ToResult(string type, JObject s, string collectName)
        {
            Dictionary<string, string> v = Fields.ToDictionary(f => f, f => (string)s[f]);
            string q = Quality(s);
            string media = MediaRoot + type + "/" + Uri.EscapeDataString((string)s["SongId"]);
            v["Type"] = type;
            v["LqUrl"] = q.Contains("l") ? media + "_128.mp3" : null;
            v["HqUrl"] = q.Contains("h") ? media + "_192.mp3" : null;
            v["SqUrl"] = q.Contains("s") ? media + "_320.mp3" : q.Contains("p") ? media + ".html" : null;
            v["FlacUrl"] = q.Contains("f") ? media + ".flac" : null;
            v["CopyUrl"] = Flag(s, "Copy") ? media.Replace(MediaRoot, MediaRoot + "copy/") + ".mp3" : null;
            v["PicUrl"] = s["Pic"] != null ? media + ".jpg" : null;
            v["LrcUrl"] = s["Lrc"] != null ? media + ".lrc" : null;
            v["MvUrl"] = Flag(s, "Mv") ? media + "_mv.html" : null;
            v["VideoUrl"] = Flag(s, "Video") ? media + "_video.html" : null;
            v["CollectName"] = collectName ?? v["CollectName"];
            int best = q.Contains("s") ? 320 : q.Contains("h") ? 192 : q.Contains("l") ? 128 : 0;
            if (best > 0)
            {
                v["Length"] = v["Length"] ?? (Seconds(s) * 1000).ToString(CultureInfo.InvariantCulture);
                v["Size"] = v["Size"] ?? (MediaFactory.Mp3Length(Seconds(s), best) / 1024.0)
                    .ToString("0.0", CultureInfo.InvariantCulture) + " KB";
                v["BitRate"] = v["BitRate"] ?? (q.Contains("f") ? "无损" : best + "K");
            }
            return new JObject(Fields.Where(f => !string.IsNullOrEmpty(v[f])).Select(f => new JProperty(f, v[f])));
        }

        /// <summary>
        ///     /{type}/{id}_{128|192|320}.mp3, .flac, .jpg, .lrc, .html (page), _mv.html, _video.html
        ///     and /copy/{type}/{id}.mp3. Audio of a song marked Broken answers 404; its copy does not.
        /// </summary>
        private Reply Media(string path)
        {
            string[] parts = path.Trim('/').Split('/');
            bool copy = parts.Length == 3 && parts[0] == "copy";
            string file = Uri.UnescapeDataString(parts[parts.Length - 1]);
            string name = Path.GetFileNameWithoutExtension(file);
            string type = parts[Math.Max(0, parts.Length - 2)];
            string variant = "";
            JObject s = FindSong(type, name);
            int cut = name.LastIndexOf('_');
            if (s == null && cut > 0)
            {
                variant = name.Substring(cut + 1);
                s = FindSong(type, name.Substring(0, cut));
            }
            if (s == null || (parts.Length != 2 && !copy))
            {
                return null;
            }
            string q = Quality(s);
            int sec = Seconds(s);
            bool audio = !Flag(s, "Broken");
            string title = (string)s["Artist"] + " - " + (string)s["SongName"];
            switch ((copy ? "copy" : "") + Path.GetExtension(file) + variant)
            {
                case "copy.mp3":
                    return Flag(s, "Copy") ? new Reply("audio/mpeg", MediaFactory.Mp3(sec, 128)) : null;
                case ".mp3128":
                case ".mp3192":
                case ".mp3320":
                    return audio && q.Contains(variant == "128" ? "l" : variant == "192" ? "h" : "s")
                        ? new Reply("audio/mpeg", MediaFactory.Mp3(sec, int.Parse(variant))) : null;
                case ".flac":
                    return audio && q.Contains("f") ? new Reply("audio/flac", MediaFactory.Flac(sec)) : null;
                case ".jpg":
                    return s["Pic"] != null ? new Reply("image/jpeg", MediaFactory.Jpeg((string)s["Pic"])) : null;
                case ".lrc":
                    return s["Lrc"] == null ? null : new Reply("text/plain; charset=utf-8", MediaFactory.Lrc(
                        (string)s["SongName"], (string)s["Artist"], (string)s["Album"],
                        s["Lrc"].ToObject<List<string>>(), sec));
                case ".html":
                    return q.Contains("p") ? Html(title, (string)s["SubTitle"] ?? (string)s["Size"]) : null;
                case ".htmlmv":
                    return Flag(s, "Mv") ? Html(title + " (MV)", "MV") : null;
                case ".htmlvideo":
                    return Flag(s, "Video") ? Html(title + " (Video)", "Video") : null;
                default:
                    return null;
            }
        }

        /// <summary>
        ///     /ver.html from updates.json and the download page it names.
        /// </summary>
        private Reply Updates(string path)
        {
            return path == "/ver.html" ? new Reply("text/html; charset=utf-8", Encoding.UTF8.GetBytes(_updates))
                : path == "/download.html" ? Html("Download", "Setup download page.") : null;
        }

        private JObject FindSong(string type, string id)
        {
            return (_sources[type]?["Songs"] as JArray)?.Cast<JObject>().FirstOrDefault(s => (string)s["SongId"] == id);
        }

        private static Reply Html(string title, string text)
        {
            return new Reply("text/html; charset=utf-8", MediaFactory.Page(title, text));
        }

        private static string Quality(JObject s)
        {
            return (string)s["Q"] ?? "l";
        }

        private static int Seconds(JObject s)
        {
            return Math.Max(1, Math.Min(30, (int?)s["Sec"] ?? 4));
        }

        private static bool Flag(JObject s, string name)
        {
            return ((int?)s[name] ?? 0) != 0;
        }

        private static IEnumerable<string> Split(JToken t)
        {
            return ((string)t ?? "").Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
        }

        private static int Number(JToken t)
        {
            int n;
            return int.TryParse((string)t, out n) ? n : 0;
        }

        /// <summary>
        ///     Query string to a map, percent-decoded as UTF-8 with '+' read as a space.
        /// </summary>
        private static Dictionary<string, string> ParseQuery(string query)
        {
            Dictionary<string, string> map = new Dictionary<string, string>();
            foreach (string[] kv in query.TrimStart('?').Split('&').Select(p => (p + "=").Split('=')))
            {
                string k = Uri.UnescapeDataString(kv[0].Replace('+', ' '));
                map[k] = map.ContainsKey(k) ? map[k] : Uri.UnescapeDataString(kv[1].Replace('+', ' '));
            }
            return map;
        }

        /// <summary>
        ///     Status, content type and body of an answer.
        /// </summary>
        private sealed class Reply
        {
            public readonly int Status;
            public readonly string ContentType;
            public readonly byte[] Body;

            public Reply(string contentType, byte[] body) : this(200, contentType, body)
            {
            }

            public Reply(int status, string contentType, byte[] body)
            {
                Status = status;
                ContentType = contentType;
                Body = body;
            }
        }
    }
}
