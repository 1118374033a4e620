// Stand-in for the native download engine behind Xl: the same calls, done with managed HTTP on background threads.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Threading;

namespace MiviVio
{
    /// <summary>
    ///     Download engine. A task fetches szTaskUrl into "szFilename.td" under szSavePath and renames
    ///     it to szFilename when complete. Calls with an unknown handle return false.
    /// </summary>
    public static class Xl
    {
        /// <summary>
        ///     State of a task: TscNone (a fresh DownTaskInfo), TscPause (created, never started),
        ///     TscStartpending (request being made), TscDownload, TscStopped (by XL_StopTask, until
        ///     XL_StartTask starts it over), TscComplete (file renamed) or TscError (see fail_code).
        /// </summary>
        public enum DownTaskStatus
        {
            TscNone, TscPause, TscStartpending, TscDownload, TscStopped, TscComplete, TscError
        }

        /// <summary>
        ///     What to download and where to put it. XL_CreateTask copies the values.
        /// </summary>
        public class DownTaskParam
        {
            public string szTaskUrl, szSavePath, szFilename;
        }

        /// <summary>
        ///     Progress filled in place by XL_QueryTaskInfoEx: nSpeed in bytes per second, fPercent 0
        ///     to 1, fail_code the HTTP status of a refused request (e.g. 404), 1000 +
        ///     WebExceptionStatus for a network failure (1002: cannot connect), or 1 for anything else.
        /// </summary>
        public class DownTaskInfo
        {
            public DownTaskStatus stat;
            public long nSpeed;
            public float fPercent;
            public int fail_code;
        }

        /// <summary>
        ///     One task. Run goes up on every start, stop and delete, ending the worker of the last run.
        /// </summary>
        private sealed class Job
        {
            public string Url, Dir, Name;
            public DownTaskStatus Stat = DownTaskStatus.TscPause;
            public int FailCode, Run;
            public long Received, Total, Speed, MarkBytes;
            public double MarkTime;
            public HttpWebRequest Request;
        }

        private static readonly object Sync = new object();
        private static readonly Dictionary<long, Job> Jobs = new Dictionary<long, Job>();
        private static readonly Stopwatch Clock = Stopwatch.StartNew();
        private static long _lastHandle;

        /// <summary>
        ///     Prepares the engine: lets several downloads share one host at once.
        /// </summary>
        public static bool XL_Init()
        {
            ServicePointManager.DefaultConnectionLimit = Math.Max(ServicePointManager.DefaultConnectionLimit, 16);
            return true;
        }

        /// <summary>
        ///     Creates a task that reports TscPause until started; IntPtr.Zero when param is null.
        /// </summary>
        public static IntPtr XL_CreateTask(DownTaskParam param)
        {
            if (param == null)
            {
                return IntPtr.Zero;
            }
            lock (Sync)
            {
                Jobs[++_lastHandle] = new Job { Url = param.szTaskUrl, Dir = param.szSavePath, Name = param.szFilename };
                return new IntPtr(_lastHandle);
            }
        }

        /// <summary>
        ///     Starts a task (over again if stopped or failed) on a background thread. Does nothing to
        ///     a running or complete task.
        /// </summary>
        public static bool XL_StartTask(IntPtr handle)
        {
            lock (Sync)
            {
                if (!Jobs.TryGetValue(handle.ToInt64(), out Job job))
                {
                    return false;
                }
                if (job.Stat != DownTaskStatus.TscStartpending && job.Stat != DownTaskStatus.TscDownload &&
                    job.Stat != DownTaskStatus.TscComplete)
                {
                    job.Stat = DownTaskStatus.TscStartpending;
                    job.FailCode = 0;
                    int run = ++job.Run;
                    new Thread(() => Download(job, run)) { IsBackground = true }.Start();
                }
                return true;
            }
        }

        /// <summary>
        ///     Halts a task, which then reports TscStopped (a complete task stays complete).
        /// </summary>
        public static bool XL_StopTask(IntPtr handle)
        {
            return Halt(handle, false);
        }

        /// <summary>
        ///     Halts and forgets a task. Its partial file stays until XL_DelTempFile.
        /// </summary>
        public static bool XL_DeleteTask(IntPtr handle)
        {
            return Halt(handle, true);
        }

        /// <summary>
        ///     Removes the partial file of param. True when none is left.
        /// </summary>
        public static bool XL_DelTempFile(DownTaskParam param)
        {
            try
            {
                File.Delete(Path.Combine(param.szSavePath, param.szFilename + ".td"));
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        ///     Fills info with the state, speed, progress and failure code of a task.
        /// </summary>
        public static bool XL_QueryTaskInfoEx(IntPtr handle, DownTaskInfo info)
        {
            lock (Sync)
            {
                if (info == null || !Jobs.TryGetValue(handle.ToInt64(), out Job job))
                {
                    return false;
                }
                bool downloading = job.Stat == DownTaskStatus.TscDownload;
                if (downloading)
                {
                    Sample(job);
                }
                info.stat = job.Stat;
                info.nSpeed = downloading ? job.Speed : 0;
                info.fPercent = job.Stat == DownTaskStatus.TscComplete ? 1f
                    : downloading && job.Total > 0 ? (float)Math.Min(1.0, (double)job.Received / job.Total) : 0f;
                info.fail_code = job.FailCode;
                return true;
            }
        }

        private static bool Halt(IntPtr handle, bool forget)
        {
            HttpWebRequest request;
            lock (Sync)
            {
                if (!Jobs.TryGetValue(handle.ToInt64(), out Job job))
                {
                    return false;
                }
                if (forget)
                {
                    Jobs.Remove(handle.ToInt64());
                }
                if (job.Stat != DownTaskStatus.TscComplete)
                {
                    job.Stat = DownTaskStatus.TscStopped;
                }
                job.Run++;
                request = job.Request;
                job.Request = null;
            }
            request?.Abort();
            return true;
        }

        /// <summary>
        ///     Measures the speed over the time since the last measure, once that is half a second.
        /// </summary>
        private static void Sample(Job job)
        {
            double now = Clock.Elapsed.TotalSeconds, span = now - job.MarkTime;
            if (span >= 0.5)
            {
                job.Speed = (long)((job.Received - job.MarkBytes) / span);
                job.MarkTime = now;
                job.MarkBytes = job.Received;
            }
        }

        /// <summary>
        ///     Runs step under the lock if run is still the job's run, else throws to end the worker.
        /// </summary>
        private static void Step(Job job, int run, Action step)
        {
            lock (Sync)
            {
                if (job.Run != run)
                {
                    throw new OperationCanceledException();
                }
                step();
            }
        }

        /// <summary>
        ///     Worker of one run: requests the URL, writes the body to the partial file and renames it.
        ///     Every write is a step, so a halted worker never touches the file again.
        /// </summary>
        private static void Download(Job job, int run)
        {
            FileStream file = null;
            try
            {
                string temp = Path.Combine(job.Dir, job.Name + ".td"), final = Path.Combine(job.Dir, job.Name);
                var request = (HttpWebRequest)WebRequest.Create(job.Url);
                Step(job, run, () => job.Request = request);
                using (var response = (HttpWebResponse)request.GetResponse())
                using (Stream body = response.GetResponseStream())
                {
                    Step(job, run, () =>
                    {
                        Directory.CreateDirectory(job.Dir);
                        file = new FileStream(temp, FileMode.Create, FileAccess.Write, FileShare.ReadWrite | FileShare.Delete);
                        job.Received = job.MarkBytes = 0;
                        job.Total = response.ContentLength;
                        job.MarkTime = Clock.Elapsed.TotalSeconds;
                        job.Stat = DownTaskStatus.TscDownload;
                    });
                    var buffer = new byte[65536];
                    int read;
                    while ((read = body.Read(buffer, 0, buffer.Length)) > 0)
                    {
                        Step(job, run, () =>
                        {
                            file.Write(buffer, 0, read);
                            file.Flush();
                            job.Received += read;
                            Sample(job);
                        });
                    }
                    Step(job, run, () =>
                    {
                        file.Dispose();
                        if (job.Total >= 0 && job.Received != job.Total)
                        {
                            throw new IOException("The transfer ended early.");
                        }
                        // A file left with the final name by an earlier task is replaced.
                        File.Delete(final);
                        File.Move(temp, final);
                        job.Stat = DownTaskStatus.TscComplete;
                        job.Request = null;
                    });
                }
            }
            catch (Exception ex)
            {
                // A halted run ends here too; only the current run records the error.
                var web = ex as WebException;
                var response = web?.Response as HttpWebResponse;
                lock (Sync)
                {
                    if (job.Run == run)
                    {
                        job.Stat = DownTaskStatus.TscError;
                        job.FailCode = response != null ? (int)response.StatusCode
                            : web != null && web.Status != WebExceptionStatus.Success ? 1000 + (int)web.Status : 1;
                        job.Request = null;
                    }
                }
                response?.Close();
            }
            finally
            {
                file?.Dispose();
            }
        }
    }
}
