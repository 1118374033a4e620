/*
 * Turns finished downloads into named, tagged music files, and drives the form's download queue,
 * colour, opacity and proxy settings. A timer tick walks _list, starts tasks until
 * txtDownMax.Value are running, polls each active task and updates myDowngrid. A completed task is
 * removed and handed to ChangeId3 on a thread-pool thread, which renames the file with
 * GetSongName, writes tags with TagLib and can save cover and lyrics files beside it. GetSongName
 * and GetDownPath both branch on _searchText, so their results depend on the last search string.
 * The queue handlers here treat grid row n as _list[n], and each removal shown deletes from both.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using DSkin.Common;
using DSkin.Forms;
using TagLib;
using TagLib.Id3v2;
using MiviVio.Properties;
using File = TagLib.File;
using Tag = TagLib.Id3v2.Tag;

namespace MiviVio
{
    public partial class MainFrm : DSkinForm
    {
        /// <summary>
        /// 获取保存的歌曲名称
        /// </summary>
        /// <param name="srResult"></param>
        /// <param name="fileName"></param>
        /// <returns></returns>
        private string GetSongName(Music.SongResult srResult, string fileName)
        {
            // nameType starts as the user's template; the automatic option overwrites it below.
            string nameType = txtNameType.Text.Trim();
            // Every branch of the automatic option yields the same template "%INDEX% - %NAME%",
            // whatever _searchText holds.
            if (rdbNameAuto.Checked)
            {
                if (_searchText.Contains("http"))
                {
                    if (_searchText.Contains("album"))
                    {
                        nameType = "%INDEX% - %NAME%";
                    }
                    else if (_searchText.Contains("singer") || _searchText.Contains("artist"))
                    {
                        nameType = "%INDEX% - %NAME%";
                    }
                    else
                    {
                        nameType = "%INDEX% - %NAME%";
                    }
                }
                else
                {
                    nameType = "%INDEX% - %NAME%";
                }
            }
            if (nameType.Contains("%ARTIST%"))
            {
                nameType = nameType.Replace("%ARTIST%", string.IsNullOrEmpty(srResult.Artist) ? "" : srResult.Artist);
            }
            if (nameType.Contains("%INDEX%"))
            {
                // %INDEX% is padded to two digits, so TrackNum "3" becomes "03". An empty TrackNum
                // inserts nothing, and the final trim then removes the dangling separator.
                nameType = nameType.Replace("%INDEX%", string.IsNullOrEmpty(srResult.TrackNum) ? "" : srResult.TrackNum.PadLeft(2, '0'));
            }
            if (nameType.Contains("%NAME%"))
            {
                nameType = nameType.Replace("%NAME%", string.IsNullOrEmpty(srResult.SongName) ? "" : srResult.SongName);
            }
            // The characters ? : * " < > | \ / are stripped, then the extension is taken from
            // fileName after its last dot, so fileName must contain a dot or Substring(-1) throws.
            // Spaces and hyphens are trimmed at both ends: TrackNum "3", SongName "Hello" and
            // fileName "a.mp3" give "03 - Hello.mp3", and with no TrackNum " - Hello.mp3" becomes
            // "Hello.mp3".
            return (Regex.Replace(nameType, @"[?:*""<>|\\/]", "") + fileName.Substring(fileName.LastIndexOf("."))).Trim(new[] { ' ', '-' });
        }

        /// <summary>
        /// 获取保存绝对路径
        /// </summary>
        /// <param name="srResult"></param>
        /// <returns></returns>
        private string GetDownPath(Music.SongResult srResult)
        {
            //根目录
            string baseFolder = txtDownBase.Text.Trim().Replace("程序根目录", Application.StartupPath);
            //获取自定义保存类型
            string defineFolderType = txtPathType.Text.Trim();
            // The base-folder option returns the base folder as it is, ignoring the template and
            // the song data.
            if (rdbDownBase.Checked)
            {
                return baseFolder;
            }
            // Splitting on both separator kinds with empty entries removed means
            // "%ARTIST%/%ALBUM%" and "%ARTIST%\%ALBUM%" produce the same two levels.
            string[] folderArr = defineFolderType.Split(new[] { '/', '\\' }, StringSplitOptions.RemoveEmptyEntries);
            if (rdbDownAuto.Checked) //保存至各自歌曲文件夹
            {
                // Only link searches get a per-song folder; a plain keyword search falls through
                // to the base folder. The substring tests run in order, so a link containing both
                // "album" and "playlist" is filed by album.
                if (_searchText.Contains("http"))//链接解析
                {
                    if (_searchText.Contains("album"))
                    {
                        return Path.Combine(baseFolder, GetPathSegment(srResult.Album));
                    }
                    if (_searchText.Contains("singer") || _searchText.Contains("artist"))
                    {
                        return Path.Combine(baseFolder, GetPathSegment(srResult.Artist));
                    }
                    if (_searchText.Contains("collect") || _searchText.Contains("playlist") || _searchText.Contains("songlist") || _searchText.Contains("taoge"))
                    {
                        // A collection without a name gets "默认精选集" plus a random number from 0 to
                        // 99, seeded from the current millisecond, so two calls for the same
                        // collection may return different folders.
                        return
                            Path.Combine(baseFolder,
                                string.IsNullOrEmpty(srResult.CollectName)
                                    ? "默认精选集" + new Random(DateTime.Now.Millisecond).Next(0, 100)
                                    : GetPathSegment(srResult.CollectName));
                    }
                }
                return baseFolder;
            }
            // Each template level is tested against the placeholders in the order below, and only
            // the first one found is replaced. A level such as "%ARTIST% - %ALBUM%" therefore only
            // has %ALBUM% substituted. A level whose value is empty is left out rather than
            // created empty.
            foreach (string t in folderArr)
            {
                if (t.Contains("%ALBUM%"))
                {
                    if (!string.IsNullOrEmpty(srResult.Album))
                    {
                        baseFolder = Path.Combine(baseFolder, t.Replace("%ALBUM%", GetPathSegment(srResult.Album)));
                    }
                }
                else if (t.Contains("%ARTIST%"))
                {
                    if (!string.IsNullOrEmpty(srResult.Artist))
                    {
                        baseFolder = Path.Combine(baseFolder, t.Replace("%ARTIST%", GetPathSegment(srResult.Artist)));
                    }
                }
                else if (t.Contains("%YEAR%"))
                {
                    if (!string.IsNullOrEmpty(srResult.Year))
                    {
                        // %YEAR% takes the first four characters of the trimmed Year, so
                        // "2019-05-01" gives "2019". A Year shorter than four characters makes
                        // Substring throw.
                        baseFolder = Path.Combine(baseFolder, t.Replace("%YEAR%", GetPathSegment(srResult.Year.Trim().Substring(0, 4))));
                    }
                }
                else if (t.Contains("%DATE%"))
                {
                    if (!string.IsNullOrEmpty(srResult.Year))
                    {
                        // %DATE% uses the whole Year string, cleaned only by GetPathSegment.
                        baseFolder = Path.Combine(baseFolder, t.Replace("%DATE%", GetPathSegment(srResult.Year)));
                    }
                }
                else if (t.Contains("%DISC%"))
                {
                    if (!string.IsNullOrEmpty(srResult.Disc))
                    {
                        baseFolder = Path.Combine(baseFolder, t.Replace("%DISC%", GetPathSegment(srResult.Disc)));
                    }
                }
                else if (t.Contains("%COMP%"))
                {
                    if (!string.IsNullOrEmpty(srResult.Company))
                    {
                        baseFolder = Path.Combine(baseFolder, t.Replace("%COMP%", GetPathSegment(srResult.Company)));
                    }
                }
                else
                {
                    // Levels without a placeholder are added literally, which allows fixed folder
                    // names inside the template.
                    baseFolder = Path.Combine(baseFolder, t);
                }
            }
            // Colons and separators are kept here so the drive prefix and the joined levels
            // survive. The other removed characters can still arrive through literal template
            // levels.
            return Regex.Replace(baseFolder, @"[?*""<>|]", "");
        }

        /// <summary>
        /// 将歌曲信息转换为单级目录或文件名
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string GetPathSegment(string value)
        {
            // Splitting on every invalid file-name character and concatenating the pieces deletes
            // those characters; null is treated as an empty string.
            string segment = string.Concat((value ?? string.Empty).Split(Path.GetInvalidFileNameChars()));
            // Trailing dots are removed after trimming, so "AC/DC: Live..." becomes "ACDC Live".
            return segment.Trim().TrimEnd('.');
        }

        /// <summary>
        /// 下载队列状态实时修改
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timerDown_Tick(object sender, EventArgs e)
        {
            // Nothing is done until a queue exists and has at least one entry.
            if (_list == null)
            {
                return;
            }
            if (_list.Count <= 0)
            {
                return;
            }
            //让达到最大值之前的新任务，开始下载
            if (_downNum < txtDownMax.Value && _list.Count > 0)
            {
                // _downNum counts the tasks already started, and new ones are started until it
                // reaches txtDownMax.Value or the end of _list. The entry is picked by _downNum,
                // not i. Each successful start moves on to the next entry, while a failed start
                // leaves _downNum unchanged and the same entry is tried again.
                for (int i = _downNum; i < txtDownMax.Value; i++)
                {
                    if (i >= _list.Count)
                    {
                        break;
                    }
                    if (Xl.XL_StartTask(_list[_downNum].TaskIntPtr))
                    {
                        _downNum++;
                    }
                }
            }
            //开始修改进度条
            for (int i = 0; i < (_list.Count > txtDownMax.Value ? (int)txtDownMax.Value : _list.Count); i++)
            {
                // Only the first min(_list.Count, txtDownMax.Value) entries are polled, matching
                // the window in which tasks are started; with a limit of 3 and 5 entries, indexes
                // 0 to 2.
                TaskInfo taskInfo = _list[i];
                Xl.DownTaskInfo downTaskInfo = taskInfo.DwDownTaskInfo;
                // downTaskInfo is the same object as taskInfo.DwDownTaskInfo, so the fail_code
                // logged in the error branch is read from the object passed here.
                Xl.XL_QueryTaskInfoEx(taskInfo.TaskIntPtr, downTaskInfo);
                // The index is copied because the callbacks below capture it, while i itself may
                // be stepped back in the completed case.
                int row = i;
                switch (downTaskInfo.stat)
                {
                    case Xl.DownTaskStatus.TscError://下载任务出错
                        // On error a task gets one retry from SrResult.CopyUrl. If it already uses
                        // that URL, the task and its temp file are deleted, fail_code is logged
                        // and the entry leaves both _list and the grid. Otherwise a new task is
                        // created for CopyUrl and started.
                        ControlThreadSafe(mySearchGrid, (new MethodInvoker(() =>
                        {
                            myDowngrid.Rows[row].Cells[2].Value = "下载失败";
                            //切换线程下载
                            if (Xl.XL_StopTask(taskInfo.TaskIntPtr))
                            {
                                if (taskInfo.TaskParam.szTaskUrl == taskInfo.SrResult.CopyUrl)
                                {
                                    Xl.XL_DeleteTask(taskInfo.TaskIntPtr);
                                    Xl.XL_DelTempFile(taskInfo.TaskParam);
                                    myDowngrid.Rows[row].Cells[2].Value = "已删除";
                                    AddLog(taskInfo.DwDownTaskInfo.fail_code.ToString());
                                    _list.Remove(taskInfo);
                                    myDowngrid.Rows.RemoveAt(row);
                                    return;
                                }
                                // Writing CopyUrl into the shared TaskParam means the next error
                                // of this entry takes the delete path above.
                                taskInfo.TaskParam.szTaskUrl = taskInfo.SrResult.CopyUrl;
                                taskInfo.TaskIntPtr = Xl.XL_CreateTask(taskInfo.TaskParam);
                                Xl.XL_StartTask(taskInfo.TaskIntPtr);
                            }
                        })));
                        break;
                    case Xl.DownTaskStatus.TscPause://任务暂停
                        // A paused status makes this tick start the task again.
                        Xl.XL_StartTask(taskInfo.TaskIntPtr);//开始该任务
                        break;
                    case Xl.DownTaskStatus.TscDownload://正在下载中
                        ControlThreadSafe(mySearchGrid, new MethodInvoker(() =>
                        {
                            // Speeds above 1000 KB/s are shown in MB/s with two decimals,
                            // otherwise in KB/s. An nSpeed of 2,097,152 shows "2 MB/s", and
                            // 512,000 shows "500 KB/s".
                            myDowngrid.Rows[row].Cells[1].Value = (downTaskInfo.nSpeed / 1024) > 1000 ?
                                (Math.Round((downTaskInfo.nSpeed / 1024d / 1024d), 2) + " MB/s") :
                                ((downTaskInfo.nSpeed / 1024) + " KB/s");
                            // fPercent is a fraction, and the cast drops decimals, so 0.456 shows
                            // as "45%".
                            myDowngrid.Rows[row].Cells[2].Value = ((int)(downTaskInfo.fPercent * 100)) + "%";
                        }));
                        break;
                    case Xl.DownTaskStatus.TscComplete://任务完成
                        // Stepping i back makes the loop read this index again, where the
                        // following entry sits once the finished one has been removed.
                        i--;
                        ControlThreadSafe(mySearchGrid, new MethodInvoker(() =>
                        {
                            myDowngrid.Rows[row].Cells[2].Value = "下载完毕";
                            _list.Remove(taskInfo);
                            myDowngrid.Rows.RemoveAt(row);
                        }));
                        // Tagging is posted to the UI thread and from there queued to the thread
                        // pool. This keeps ChangeId3's file and network work off the UI thread.
                        BeginInvoke(new MethodInvoker(() =>
                        {
                            //ID3V2
                            ThreadPool.QueueUserWorkItem(a => ChangeId3(taskInfo));
                        }));
                        break;
                    case Xl.DownTaskStatus.TscStartpending://任务即将开始     黄色
                        ControlThreadSafe(mySearchGrid, new MethodInvoker(() =>
                        {
                            myDowngrid.Rows[row].Cells[2].Value = "开始下载";
                        }));
                        break;
                }
            }
        }

        /// <summary>
        /// ChangeId3
        /// </summary>
        /// <param name="taskInfo"></param>
        private void ChangeId3(TaskInfo taskInfo)
        {
            try
            {
                // The task's file name supplies only the extension; the visible name is built from
                // the song data.
                string newFileName = GetSongName(taskInfo.SrResult, taskInfo.TaskParam.szFilename);

                // The downloaded file lies in szSavePath under szFilename and is moved into
                // OriginalFolder under the new name.
                string oldFile = Path.Combine(taskInfo.TaskParam.szSavePath, taskInfo.TaskParam.szFilename);

                string newFile = Path.Combine(taskInfo.OriginalFolder, newFileName);

                // On a name clash a random number from 0 to 99 and "_" are prefixed, giving for
                // example "42_03 - Hello.mp3".
                if (System.IO.File.Exists(newFile))
                {
                    newFile = Path.Combine(taskInfo.OriginalFolder, new Random(DateTime.Now.Millisecond).Next(0, 100) + "_" + newFileName);
                }

                // Every later step works on newFile. If one of them throws, the outer catch logs
                // the error and the moved file keeps whatever was saved before the failure.
                System.IO.File.Move(oldFile, newFile);

                //文件下载历史添加
                ControlThreadSafe(myDownHistory, (new MethodInvoker(() =>
                {
                    // The fourth column stores OriginalFolder, which
                    // myDownHistory_CellMouseDoubleClick later opens.
                    myDownHistory.Rows.Add(taskInfo.SrResult.SongName,
                        taskInfo.SrResult.Artist,
                        taskInfo.SrResult.Album, taskInfo.OriginalFolder);
                })));

                // These are static TagLib settings, so every later ID3v2 save in the process also
                // writes version 2.3 with UTF-8 text.
                TagLib.Id3v2.Tag.DefaultVersion = 3;
                TagLib.Id3v2.Tag.ForceDefaultVersion = true;
                TagLib.Id3v2.Tag.DefaultEncoding = StringType.UTF8;
                File tFile = File.Create(newFile);
                // A null result ends the method after the move and the history entry, with no tags
                // written.
                if (tFile == null)
                {
                    return;
                }

                // The cover is expected in the output folder under the task's file name with ".jpg",
                // and it is deleted at the end whether or not it was embedded.
                string coverFile = Path.Combine(taskInfo.OriginalFolder, Path.ChangeExtension(taskInfo.TaskParam.szFilename, ".jpg"));

                // Ogg and APE files only get the basic fields through the Id3v1 tag type. Every
                // other extension gets the full ID3v2 set with cover, extra frames and lyrics. The
                // test is case-sensitive, so ".OGG" takes the ID3v2 path.
                if (newFile.EndsWith(".ogg") || newFile.EndsWith(".ape"))
                {
                    TagLib.Tag id3v1Tag = tFile.GetTag(TagTypes.Id3v1, true);
                    if (!string.IsNullOrEmpty(taskInfo.SrResult.SongName))
                    {
                        id3v1Tag.Title = taskInfo.SrResult.SongName;
                    }
                    if (!string.IsNullOrEmpty(taskInfo.SrResult.Artist))
                    {
                        // Several artists are separated by ';' in the song data and become
                        // separate performer entries; empty pieces are dropped.
                        id3v1Tag.Performers = taskInfo.SrResult.Artist.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                    }
                    if (!string.IsNullOrEmpty(taskInfo.SrResult.Album))
                    {
                        id3v1Tag.Album = taskInfo.SrResult.Album;
                    }
                    if (!string.IsNullOrEmpty(taskInfo.SrResult.TrackNum))
                    {
                        // TrackNum must be plain digits. A value such as "3/12" makes Convert
                        // throw, and the outer catch then ends the method before Save.
                        id3v1Tag.Track = Convert.ToUInt32(taskInfo.SrResult.TrackNum);
                    }
                    if (!string.IsNullOrEmpty(taskInfo.SrResult.Year))
                    {
                        // Only the first four characters of Year become the numeric year; a
                        // shorter Year makes Substring throw.
                        id3v1Tag.Year = Convert.ToUInt32(taskInfo.SrResult.Year.Substring(0, 4));
                    }
                    id3v1Tag.Comment = "示例电台";
                }
                else
                {
                    // The cast to TagLib's Id3v2 Tag class is what allows the frame-level calls
                    // below.
                    Tag id3v2Tag = (Tag)tFile.GetTag(TagTypes.Id3v2, true);
                    if (System.IO.File.Exists(coverFile))
                    {
                        AttachedPictureFrame attachedPictureFrame = new AttachedPictureFrame(new Picture(coverFile))
                        {
                            MimeType = "image/jpeg",
                            Description = "Cover.jpg",
                            Type = PictureType.FrontCover
                        };
                        // Assigning a one-element array replaces any pictures already in the tag
                        // with the cover.
                        id3v2Tag.Pictures = new IPicture[] { attachedPictureFrame };
                    }
                    if (!string.IsNullOrEmpty(taskInfo.SrResult.SongName))
                    {
                        id3v2Tag.Title = taskInfo.SrResult.SongName;
                    }
                    if (!string.IsNullOrEmpty(taskInfo.SrResult.Artist))
                    {
                        id3v2Tag.Performers = taskInfo.SrResult.Artist.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                    }
                    if (!string.IsNullOrEmpty(taskInfo.SrResult.Album))
                    {
                        id3v2Tag.Album = taskInfo.SrResult.Album;
                    }
                    if (!string.IsNullOrEmpty(taskInfo.SrResult.TrackNum))
                    {
                        id3v2Tag.Track = Convert.ToUInt32(taskInfo.SrResult.TrackNum);
                    }
                    if (!string.IsNullOrEmpty(taskInfo.SrResult.Year))
                    {
                        id3v2Tag.Year = Convert.ToUInt32(taskInfo.SrResult.Year.Substring(0, 4));
                        // The full Year string goes into the TDAT frame beside the four-digit
                        // year.
                        TextInformationFrame.Get(id3v2Tag, "TDAT", true).Text = new[] { taskInfo.SrResult.Year };
                    }
                    id3v2Tag.Copyright = "示例电台";
                    if (!string.IsNullOrEmpty(taskInfo.SrResult.AlbumArtist))
                    {
                        id3v2Tag.AlbumArtists = taskInfo.SrResult.AlbumArtist.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                    }
                    if (!string.IsNullOrEmpty(taskInfo.SrResult.Company))
                    {
                        // Passing true creates the TPUB, TLAN, TLEN and TIT3 frames when they are
                        // missing, and each one's text is replaced with the single value.
                        TextInformationFrame.Get(id3v2Tag, "TPUB", true).Text = new[] { taskInfo.SrResult.Company };
                    }
                    if (!string.IsNullOrEmpty(taskInfo.SrResult.Language))
                    {
                        TextInformationFrame.Get(id3v2Tag, "TLAN", true).Text = new[] { taskInfo.SrResult.Language };
                    }
                    if (!string.IsNullOrEmpty(taskInfo.SrResult.Length))
                    {
                        TextInformationFrame.Get(id3v2Tag, "TLEN", true).Text = new[] { taskInfo.SrResult.Length };
                    }
                    if (!string.IsNullOrEmpty(taskInfo.SrResult.SubTitle))
                    {
                        TextInformationFrame.Get(id3v2Tag, "TIT3", true).Text = new[] { taskInfo.SrResult.SubTitle };
                    }
                    if (!string.IsNullOrEmpty(taskInfo.SrResult.LrcUrl))
                    {
                        // Lyrics are fetched synchronously. A network failure goes to the outer
                        // catch before Save, so none of the tags set above reach the file.
                        using (WebClient webClient = new WebClient { Encoding = Encoding.UTF8 })
                            id3v2Tag.Lyrics = webClient.DownloadString(taskInfo.SrResult.LrcUrl);
                    }
                }
                // Nothing set above reaches the file until Save.
                tFile.Save();

                // The cover is saved as the cleaned album name plus ".jpg". Its own try keeps a
                // failed picture download from skipping the lyrics and cleanup steps.
                if (chbDownPic.Checked && !string.IsNullOrEmpty(taskInfo.SrResult.PicUrl))
                {
                    try
                    {
                        using (WebClient webClient = new WebClient())
                            webClient.DownloadFile(taskInfo.SrResult.PicUrl, Path.Combine(taskInfo.OriginalFolder, GetPathSegment(taskInfo.SrResult.Album) + ".jpg"));
                    }
                    catch (Exception picEx)
                    {
                        AddLog(picEx.ToString());
                    }
                }
                // The lyrics are downloaded again for the .lrc file, named after newFileName
                // without its extension and without any clash prefix, e.g. "03 - Hello.lrc". A
                // failure here is caught only by the outer handler, which skips the cover deletion
                // below.
                if (chbDownLrc.Checked && !string.IsNullOrEmpty(taskInfo.SrResult.LrcUrl))
                {
                    string content;
                    using (WebClient webClient = new WebClient { Encoding = Encoding.UTF8 })
                        content = webClient.DownloadString(taskInfo.SrResult.LrcUrl);
                    if (!string.IsNullOrEmpty(content))
                    {
                        System.IO.File.WriteAllText(Path.Combine(taskInfo.OriginalFolder, newFileName.Substring(0, newFileName.LastIndexOf(".", StringComparison.Ordinal)) + ".lrc"), content);
                    }
                }
                try
                {
                    // File.Delete does not throw when the file itself is absent, so a missing
                    // cover is no error here.
                    System.IO.File.Delete(coverFile);
                }
                catch (Exception delEx)
                {
                    AddLog(delEx.ToString());
                }
            }
            catch (Exception ex)
            {
                AddLog(ex.ToString());
            }
        }

        /// <summary>
        /// 更改下载保存路径
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnChangePath_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog fd = new FolderBrowserDialog();
            // A cancelled dialog leaves the base folder text unchanged. A chosen folder replaces
            // any "程序根目录" placeholder text with an absolute path.
            if (fd.ShowDialog() == DialogResult.OK)
                txtDownBase.Text = fd.SelectedPath;
        }

        /// <summary>
        /// 颜色模式修改
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rdbColorUser_CheckedChanged(object sender, EventArgs e)
        {
            // This fallback colour is kept when nothing else applies, for example when the colour
            // dialog is cancelled or there is no background image.
            Color newColor = Color.DodgerBlue;
            // Mode numbers saved to settings: 0 user colour, 1 average of the whole background, 2
            // top 60-pixel strip, 3 bottom 60-pixel strip.
            int colorMode = 0;
            if (rdbColorUser.Checked)
            {
                // During initialisation the saved "R,G,B" string is parsed instead of asking the
                // user; "30,144,255" gives that RGB colour.
                if (_isInit)
                {
                    if (!string.IsNullOrEmpty(Settings.Default.UserColor))
                    {
                        string[] strArr = Settings.Default.UserColor.Split(new[] { ',' });
                        newColor = Color.FromArgb(Convert.ToInt32(strArr[0]), Convert.ToInt32(strArr[1]), Convert.ToInt32(strArr[2]));
                    }
                }
                else if (!_isShowed)
                {
                    // The dialog opens only while _isShowed is false, and the assignment after the
                    // branches leaves it false whenever a non-user mode was chosen last.
                    ColorDialog colorDialog = new ColorDialog();
                    if (colorDialog.ShowDialog() == DialogResult.OK)
                    {
                        colorMode = 0;
                        newColor = colorDialog.Color;
                    }
                    _isShowed = true;
                }
            }
            else if (rdbColorPic.Checked)
            {
                colorMode = 1;
                if (BackgroundImage != null)
                {
                    newColor = BitmapHelper.GetImageAverageColor(BackgroundImage);
                }
            }
            else if (rdbColorPicBtm.Checked)
            {
                colorMode = 3;
                if (BackgroundImage != null)
                {
                    // The crop covers the bottom 60 pixels across the full width before averaging.
                    newColor = BitmapHelper.GetImageAverageColor(BitmapHelper.CutImage(BackgroundImage, new Rectangle(0, BackgroundImage.Height - 60, BackgroundImage.Width, 60)));
                }
            }
            else
            {
                colorMode = 2;
                if (BackgroundImage != null)
                {
                    // The crop covers the top 60 pixels across the full width before averaging.
                    newColor = BitmapHelper.GetImageAverageColor(BitmapHelper.CutImage(BackgroundImage, new Rectangle(0, 0, BackgroundImage.Width, 60)));
                }
            }
            // _isShowed ends true only in user mode, so leaving user mode and returning shows the
            // dialog again.
            _isShowed = colorMode == 0;
            Settings.Default.MainColorMode = colorMode;
            // UserColor is overwritten in every mode. In picture modes it holds the computed
            // average, which is what initialisation later parses in user mode.
            Settings.Default.UserColor = newColor.R + "," + newColor.G + "," + newColor.B;
            Settings.Default.Save();
            // During initialisation only the settings are updated; the colour is not applied here.
            if (!_isInit)
            {
                ChangeBackColor();
            }
        }

        /// <summary>
        /// 透明度修改
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void trackColorOpacity_ValueChanged(object sender, EventArgs e)
        {
            // The value is saved at once, but repainting waits until initialisation has finished.
            Settings.Default.ColorOpacity = trackColorOpacity.Value;
            Settings.Default.Save();
            if (!_isInit)
            {
                ChangeBackColor();
            }
        }

        /// <summary>
        /// 代理状态
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chbProxy_CheckedChanged(object sender, EventArgs e)
        {
            // All proxy values are copied into CommonHelper's static settings. The text boxes are
            // read at the moment the check box changes.
            CommonHelper.UseProxy = chbProxy.Checked;
            CommonHelper.ProxyIp = txtIp.Text.Trim();
            CommonHelper.ProxyPort = txtPort.Text.Trim();
            CommonHelper.ProxyName = txtUserName.Text.Trim();
            CommonHelper.ProxyPwd = txtPwd.Text.Trim();
        }

        /// <summary>
        /// 下载队列右键菜单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void myDowngrid_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // The menu opens at the click point, given in grid coordinates.
                downMenu.Show(myDowngrid, e.X, e.Y);
            }
        }

        /// <summary>
        /// 暂停队列中任务
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pauseTaskMenu_Click(object sender, EventArgs e)
        {
            // Only rows inside the started window, the first txtDownMax.Value entries, are
            // handled. The first selected row beyond it ends the whole loop, and entries without a
            // task handle are skipped.
            foreach (DataGridViewRow dataGridViewRow in myDowngrid.SelectedRows)
            {
                int index = dataGridViewRow.Cells[0].RowIndex;
                if (index >= txtDownMax.Value)
                {
                    return;
                }
                TaskInfo taskInfo = _list[index];
                if (taskInfo.TaskIntPtr == IntPtr.Zero)
                {
                    continue;
                }
                Xl.XL_StopTask(taskInfo.TaskIntPtr);//暂停该任务
                ControlThreadSafe(myDowngrid, new MethodInvoker(() =>
                {
                    myDowngrid.Rows[index].Cells[2].Value = "用户暂停";
                }));
            }
        }

        /// <summary>
        /// 恢复队列中任务
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void resumeTaskMenu_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow dataGridViewRow in myDowngrid.SelectedRows)
            {
                int index = dataGridViewRow.Cells[0].RowIndex;
                if (index >= txtDownMax.Value)
                {
                    return;
                }
                TaskInfo taskInfo = _list[index];
                if (taskInfo.TaskIntPtr == IntPtr.Zero)
                {
                    continue;
                }
                // This follows the same index rules as pausing, and the row shows "开始下载" straight
                // away.
                Xl.XL_StartTask(taskInfo.TaskIntPtr);//恢复该任务
                ControlThreadSafe(myDowngrid, new MethodInvoker(() =>
                {
                    myDowngrid.Rows[index].Cells[2].Value = "开始下载";
                }));
            }
        }

        /// <summary>
        /// 删除队列中任务
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void deleteTaskMenu_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow dataGridViewRow in myDowngrid.SelectedRows)
            {
                int index = dataGridViewRow.Cells[0].RowIndex;
                if (index >= txtDownMax.Value)
                {
                    return;
                }
                TaskInfo taskInfo = _list[index];
                if (taskInfo.TaskIntPtr == IntPtr.Zero)
                {
                    continue;
                }
                // The task and its temporary file are deleted at once. The list entry and grid row
                // are removed together in the callback so the two stay aligned.
                Xl.XL_DeleteTask(taskInfo.TaskIntPtr);
                Xl.XL_DelTempFile(taskInfo.TaskParam);
                ControlThreadSafe(myDowngrid, new MethodInvoker(() =>
                {
                    _list.Remove(taskInfo);
                    myDowngrid.Rows.RemoveAt(index);
                }));
            }
        }

        /// <summary>
        /// 下载历史目录打开
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void myDownHistory_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Column 3 holds the folder added to the history after a move. The header row is -1.
            if (e.RowIndex < 0) return;
            string path = myDownHistory.Rows[e.RowIndex].Cells[3].Value.ToString();
            if (Directory.Exists(path))
            {
                // Explorer is started with the folder as its argument, which opens that folder.
                Process.Start(new ProcessStartInfo("Explorer.exe") { Arguments = path });
            }
        }

        /// <summary>
        /// 选节菜单显示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbSelect_Click(object sender, EventArgs e)
        {
            // The menu appears just below the label, 24 pixels down and one pixel left of its
            // origin.
            musicMenu.Show(labSelect, new Point(-1, 24));
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit Dispose, because disposing is
            // false when called from a finaliser.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
