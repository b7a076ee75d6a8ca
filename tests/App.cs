using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Web.WebView2.WinForms;
using Xunit;
using ダンおにスコア視覚化;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ScoreVisualizer.Tests
{
    /// <summary>
    /// The real Form1, shown on an STA thread with a message loop, in an empty working folder. The test
    /// thread drives it through its controls, found by Name.
    /// </summary>
    public sealed class App : IDisposable
    {
        public const string Portal = "https://danoni-portal.example/list";
        public Form1 Form;
        public readonly string Folder;
        readonly ManualResetEventSlim closed;
        int completions;

        /// <summary>
        /// One STA thread runs one message loop for the whole run, and every form in turn inside it: Mono's
        /// WinForms posts async continuations to the thread that made its first control, and its
        /// Application.Run(form) can miss the quit of a form closed through Invoke.
        /// </summary>
        static readonly Control ui = StartUiThread();

        static Control StartUiThread()
        {
            var made = new BlockingCollection<Control>();
            var thread = new Thread(() => { var marshal = new Control(); _ = marshal.Handle; made.Add(marshal); Application.Run(); }) { IsBackground = true };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            return made.Take();
        }

        /// <summary>
        /// Starts the form in the folder (a new one by default), after writing the given mydata.xml.
        /// </summary>
        public App(string folder = null, string mydata = null)
        {
            Folder = folder ?? Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "sv-" + Guid.NewGuid().ToString("N"))).FullName;
            if (mydata != null) File.WriteAllText(Path.Combine(Folder, "mydata.xml"), mydata);
            Environment.CurrentDirectory = Folder;
            closed = new ManualResetEventSlim();
            ui.Invoke((Action)(() => { Form = new Form1(); Form.FormClosed += (s, e) => closed.Set(); Form.Show(); }));
            Until(() => Web.CoreWebView2 != null && Text("btnSearch") == "監視中...", 60000);
            Ui(() => Web.CoreWebView2.NavigationCompleted += (s, e) => completions++);
            Until(() => Web.CoreWebView2.Source == Portal);
            Thread.Sleep(300);
        }

        public T Ui<T>(Func<T> f)
        {
            return (T)Form.Invoke(f);
        }

        public void Ui(Action a)
        {
            Form.Invoke(a);
        }

        public T Get<T>(string name) where T : Control => (T)Form.Controls.Find(name, true).Single();

        public string Text(string name) => Ui(() => Get<Control>(name).Text);

        public WebView2 Web => Get<WebView2>("webView1");

        public void Click(string name) => Ui(() => Get<Button>(name).PerformClick());

        /// <summary>
        /// Waits until the condition, read on the UI thread, holds.
        /// </summary>
        public void Until(Func<bool> condition, int milliseconds = 15000)
        {
            var end = DateTime.Now.AddMilliseconds(milliseconds);
            while (true)
            {
                try
                {
                    if (Form.IsHandleCreated && Ui(condition)) return;
                }
                catch (InvalidOperationException) { }
                if (DateTime.Now > end) throw new TimeoutException("condition not met in time");
                Thread.Sleep(20);
            }
        }

        public string Js(string script) => Ui(() => Web.ExecuteScriptAsync(script)).Result;

        /// <summary>
        /// Opens the URL through txtUrl and 開, and waits until the form has handled its NavigationCompleted.
        /// </summary>
        public void Open(string url)
        {
            // Empties a test page first, so that ticks still in flight read nothing from its screen.
            Screen("");
            Thread.Sleep(100);
            Navigated(url, () => { Ui(() => Get<TextBox>("txtUrl").Text = url); Click("btnOpenlink"); });
        }

        /// <summary>
        /// Does what a user does, and waits until the form has handled the completed load of the URL.
        /// </summary>
        public void Navigated(string url, Action action)
        {
            int before = completions;
            action();
            Until(() => completions > before && Web.CoreWebView2.Source == url);
        }

        /// <summary>
        /// Puts the game's labels for one screen into the test page.
        /// </summary>
        public void Screen(string html) => Js("document.getElementById('screen').innerHTML = " + Newtonsoft.Json.JsonConvert.ToString(html));

        /// <summary>
        /// Waits for a message box, answers it with the button a user would press, and gives its text.
        /// </summary>
        public string Answer(DialogResult button)
        {
            string text = null;
            Until(() =>
            {
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
                if (box == null) return false;
                text = (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
                box.Controls.OfType<Button>().First(b => b.Text == button.ToString()).PerformClick();
                return true;
            });
            return text;
        }

        public string Xml(string file) => File.ReadAllText(Path.Combine(Folder, file));

        public void Dispose()
        {
            try { Ui(() => Form.Close()); } catch (Exception) { }
            if (!closed.Wait(30000)) throw new TimeoutException("the form did not close in time");
        }
    }

    /// <summary>
    /// The tests' own small web server on a free loopback port.
    /// </summary>
    public static class Pages
    {
        static readonly ConcurrentDictionary<string, string> files = new ConcurrentDictionary<string, string>();
        public static readonly string Root = Start();

        static string Start()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            string root = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/";
            probe.Stop();
            var listener = new HttpListener();
            listener.Prefixes.Add(root);
            listener.Start();
            new Thread(() =>
            {
                while (true)
                {
                    HttpListenerContext c = listener.GetContext();
                    byte[] body = files.TryGetValue(c.Request.Url.AbsolutePath, out string text) ? Encoding.UTF8.GetBytes(text) : new byte[0];
                    c.Response.StatusCode = text == null ? 404 : 200;
                    c.Response.ContentType = c.Request.Url.AbsolutePath.EndsWith(".html") ? "text/html; charset=utf-8" : "text/plain; charset=utf-8";
                    c.Response.OutputStream.Write(body, 0, body.Length);
                    c.Response.Close();
                }
            }) { IsBackground = true }.Start();
            return root;
        }

        /// <summary>
        /// Serves the text at the path and gives its URL.
        /// </summary>
        public static string Serve(string path, string text)
        {
            files[path] = text;
            return Root + path.TrimStart('/');
        }

        /// <summary>
        /// A game page: the chart data in dos, and an empty place for the screens' labels.
        /// </summary>
        public static string Game(string path, string dos, string head = "", string dosTag = "<div id=\"dos\">{0}</div>")
        {
            return Serve(path, "<!DOCTYPE html><html><head><meta charset=\"utf-8\">" + head + "</head><body>" + string.Format(dosTag, WebUtility.HtmlEncode(dos)) + "<div id=\"screen\"></div></body></html>");
        }
    }
}
