// Test helpers: the stand-in music service behind a proxy that records every request, a browser and
// an Explorer that record what they are asked to open, and the program started as Program.Main starts it.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using MiviVio.Properties;
using MusicService;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MiviVio.Tests
{
    /// <summary>
    ///     The running program, driven on its own UI thread.
    /// </summary>
    public sealed class App : IDisposable
    {
        /// <summary>
        ///     The music service's port, and the recording proxy's port that every request goes through.
        /// </summary>
        public static readonly int ServicePort, ProxyPort;
        public static readonly string Home;
        public static readonly ConcurrentQueue<string> Requests = new ConcurrentQueue<string>();
        public static readonly List<Exception> Errors = new List<Exception>();
        private static readonly string LaunchLog;
        private static readonly MusicServer Server;
        private static readonly HttpListener Proxy = new HttpListener();
        private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

        public readonly MainFrm Form;
        private static readonly BlockingCollection<bool> Starts = new BlockingCollection<bool>();

        static App()
        {
            Home = Path.Combine(Path.GetTempPath(), "mivivio-tests-" + Process.GetCurrentProcess().Id);
            string bin = Path.Combine(Home, "bin");
            Directory.CreateDirectory(bin);
            LaunchLog = Path.Combine(Home, "launches.log");
            foreach (string name in new[] { "xdg-open", "Explorer.exe" })
            {
                string script = Path.Combine(bin, name);
                File.WriteAllText(script, "#!/bin/sh\necho \"" + name + " $*\" >> '" + LaunchLog + "'\n");
                Process.Start("chmod", "+x '" + script + "'").WaitForExit();
            }
            Environment.SetEnvironmentVariable("PATH", bin + ":" + Environment.GetEnvironmentVariable("PATH"));

            // The service, the recording proxy and the program share this process's thread pool.
            ThreadPool.SetMinThreads(32, 32);
            ServicePort = FreePort();
            Server = new MusicServer(ServicePort);
            Server.Start();
            ProxyPort = FreePort();
            Proxy.Prefixes.Add("http://+:" + ProxyPort + "/");
            Proxy.Start();
            new Thread(RecordAndForward) { IsBackground = true }.Start();
            WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", ProxyPort);
            Application.ThreadException += (s, e) => { lock (Errors) Errors.Add(e.Exception); };
            Thread ui = new Thread(RunStarts) { IsBackground = true };
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();
        }

        private App(MainFrm form)
        {
            Form = form;
        }

        /// <summary>
        ///     The one UI thread, which runs Program.Main again for each start, as WinForms under Mono
        ///     keeps its synchronization context on the first UI thread.
        /// </summary>
        private static void RunStarts()
        {
            foreach (bool start in Starts.GetConsumingEnumerable())
            {
                try
                {
                    typeof(MainFrm).Assembly.EntryPoint.Invoke(null, null);
                }
                catch (Exception ex)
                {
                    lock (Errors) Errors.Add(ex);
                }
            }
        }

        private static int FreePort()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        /// <summary>
        ///     The proxy the program's requests reach: it records the URL and asks the music service.
        /// </summary>
        private static void RecordAndForward()
        {
            while (true)
            {
                HttpListenerContext context = Proxy.GetContext();
                ThreadPool.QueueUserWorkItem(a =>
                {
                    string url = context.Request.RawUrl;
                    Requests.Enqueue(url);
                    HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                    request.Proxy = new WebProxy("127.0.0.1", ServicePort);
                    HttpWebResponse response;
                    try
                    {
                        response = (HttpWebResponse)request.GetResponse();
                    }
                    catch (WebException ex) when (ex.Response != null)
                    {
                        response = (HttpWebResponse)ex.Response;
                    }
                    using (response)
                    using (context.Response)
                    {
                        context.Response.StatusCode = (int)response.StatusCode;
                        context.Response.ContentType = response.ContentType;
                        response.GetResponseStream().CopyTo(context.Response.OutputStream);
                    }
                });
            }
        }

        /// <summary>
        ///     Saves fresh settings (with prepare's changes) and starts the program on them.
        /// </summary>
        internal static App Start(Action<Settings> prepare = null, bool waitLoaded = true)
        {
            foreach (SettingsProperty setting in Settings.Default.Properties)
            {
                Settings.Default[setting.Name] = TypeDescriptor.GetConverter(setting.PropertyType)
                    .ConvertFromInvariantString((string)setting.DefaultValue);
            }
            Settings.Default.DownBase = Path.Combine(Home, "Music");
            Settings.Default.UpdateSetting = false;
            prepare?.Invoke(Settings.Default);
            Settings.Default.Save();
            return Restart(waitLoaded);
        }

        /// <summary>
        ///     Starts the program on the settings saved last, the way Program.Main does.
        /// </summary>
        public static App Restart(bool waitLoaded = true)
        {
            Settings.Default.Reload();
            Form[] existing = OpenForms();
            Starts.Add(true);
            MainFrm form = null;
            WaitFor(() => (form = OpenForms().OfType<MainFrm>().FirstOrDefault(f => !existing.Contains(f))) != null && form.IsHandleCreated, "the main window");
            App app = new App(form);
            if (waitLoaded)
            {
                app.WaitLoaded();
            }
            return app;
        }

        public void WaitLoaded()
        {
            WaitFor(() => !Ui(() => Field<bool>("_isInit")), "the end of MainFrm_Load");
        }

        public void Dispose()
        {
            if (!Form.IsDisposed)
            {
                Ui(() => Form.Close());
            }
            WaitFor(() => !OpenForms().Contains(Form), "the window to close");
        }

        public T Ui<T>(Func<T> function)
        {
            if (!Form.InvokeRequired)
            {
                return function();
            }
            IAsyncResult call = Form.BeginInvoke(function);
            WaitFor(() => call.IsCompleted, "the UI thread");
            return (T)Form.EndInvoke(call);
        }

        public void Ui(Action action)
        {
            Ui(() =>
            {
                action();
                return true;
            });
        }

        /// <summary>
        ///     Runs an action on the UI thread without waiting, for one that opens a modal dialog.
        /// </summary>
        public void Post(Action action)
        {
            Form.BeginInvoke(action);
        }

        public T Field<T>(string name)
        {
            return (T)typeof(MainFrm).GetField(name, Private).GetValue(Form);
        }

        public void SetField(string name, object value)
        {
            typeof(MainFrm).GetField(name, Private).SetValue(Form, value);
        }

        /// <summary>
        ///     Calls one of the form's private methods on the UI thread.
        /// </summary>
        public object Call(string method, params object[] args)
        {
            return Ui(() =>
            {
                try
                {
                    return typeof(MainFrm).GetMethod(method, Private).Invoke(Form, args);
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            });
        }

        /// <summary>
        ///     Raises one of a control's protected On... events, as the user's action would.
        /// </summary>
        public static void Raise(Control control, string method, EventArgs e)
        {
            control.GetType().GetMethod(method, Private, null, new[] { e.GetType() }, null).Invoke(control, new object[] { e });
        }

        public static void Mouse(Control control, string method, int x, int y)
        {
            Raise(control, method, new MouseEventArgs(MouseButtons.Left, 1, x, y, 0));
        }

        /// <summary>
        ///     Moves the mouse onto a point of the control and clicks there.
        /// </summary>
        public static void Click(Control control, int x, int y)
        {
            Mouse(control, "OnMouseMove", x, y);
            Mouse(control, "OnMouseDown", x, y);
            Mouse(control, "OnMouseUp", x, y);
        }

        /// <summary>
        ///     Types a search into the box and presses Enter, then waits for the grid to be filled.
        /// </summary>
        public void Search(string text)
        {
            object before = Field<object>("_srList");
            Ui(() =>
            {
                Field<Control>("txtSearch").Text = text;
                Call("txtSearch_KeyDown", null, new KeyEventArgs(Keys.Enter));
            });
            WaitForResults(before);
        }

        public void WaitForResults(object before)
        {
            WaitFor(() => Field<object>("_srList") != before && Ui(() => Field<Control>("txtSearch").Enabled), "search results");
        }

        /// <summary>
        ///     A grid row's cells as the user reads them.
        /// </summary>
        public string[] Row(string grid, int index)
        {
            return Ui(() => Field<DataGridView>(grid).Rows[index].Cells.Cast<DataGridViewCell>()
                .Select(c => Convert.ToString(c.Value)).ToArray());
        }

        public int RowCount(string grid)
        {
            return Ui(() => Field<DataGridView>(grid).Rows.Count);
        }

        public void Select(string grid, int index)
        {
            Ui(() =>
            {
                DataGridView view = Field<DataGridView>(grid);
                view.ClearSelection();
                view.CurrentCell = view.Rows[index].Cells[0];
                view.Rows[index].Selected = true;
            });
        }

        /// <summary>
        ///     Clicks a menu item by its text, as the user does in a context menu.
        /// </summary>
        public void Menu(string menu, string text)
        {
            Ui(() => Items(Field<ToolStrip>(menu).Items).First(i => i.Text == text).PerformClick());
        }

        private static IEnumerable<ToolStripItem> Items(ToolStripItemCollection items)
        {
            foreach (ToolStripItem item in items)
            {
                yield return item;
                ToolStripMenuItem menuItem = item as ToolStripMenuItem;
                if (menuItem == null) continue;
                foreach (ToolStripItem child in Items(menuItem.DropDownItems))
                {
                    yield return child;
                }
            }
        }

        public static Form[] OpenForms()
        {
            try
            {
                return Application.OpenForms.Cast<Form>().ToArray();
            }
            catch (InvalidOperationException)
            {
                return new Form[0];
            }
        }

        /// <summary>
        ///     Waits for a message box, answers it and returns its text.
        /// </summary>
        public static string Answer(DialogResult result)
        {
            Form box = null;
            WaitFor(() => (box = OpenForms().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm")) != null, "a message box");
            string text = (string)box.GetType().GetField("msgbox_text", Private).GetValue(box);
            box.Invoke((MethodInvoker)(() => box.DialogResult = result));
            WaitFor(() => !OpenForms().Contains(box), "the message box to close");
            return text;
        }

        /// <summary>
        ///     Waits for a common dialog, lets fill set its choice and presses its OK button.
        /// </summary>
        public static void AnswerDialog(string okButton, Action<Form, CommonDialog> fill)
        {
            Form dialog = null;
            WaitFor(() => (dialog = OpenForms().FirstOrDefault(f => f.GetType().Name == "DialogForm")) != null, "a dialog");
            CommonDialog owner = (CommonDialog)dialog.GetType().GetField("owner", Private).GetValue(dialog);
            dialog.Invoke((MethodInvoker)(() =>
            {
                fill(dialog, owner);
                dialog.Controls.OfType<Button>().First(b => b.Text == okButton).PerformClick();
            }));
            WaitFor(() => !OpenForms().Contains(dialog), "the dialog to close");
        }

        /// <summary>
        ///     What the recording browser and Explorer were asked to open, from now on.
        /// </summary>
        public static Func<string[]> Launches()
        {
            File.Delete(LaunchLog);
            return () => File.Exists(LaunchLog) ? File.ReadAllLines(LaunchLog) : new string[0];
        }

        public static void WaitFor(Func<bool> condition, string what, int seconds = 20)
        {
            DateTime until = DateTime.Now.AddSeconds(seconds);
            while (!condition())
            {
                if (DateTime.Now > until)
                {
                    lock (Errors)
                    {
                        throw new TimeoutException("Waited for " + what + ". " + string.Join("\n", Errors));
                    }
                }
                Thread.Sleep(100);
            }
        }
    }
}
