// Stand-in for the Microsoft.Web.WebView2 package (the WinForms WebView2 control and CoreWebView2),
// compiled where the Edge WebView2 runtime cannot run (Mono on Linux). It holds only the members
// that Form1 and its designer use, and hands the browsing to Debian's chromium, started headless and
// driven over the DevTools protocol. The page itself is not drawn in the control.
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Concurrent;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Net;
using System.Net.WebSockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Microsoft.Web.WebView2.Core;

namespace Microsoft.Web.WebView2.Core
{
    public class CoreWebView2Environment { }

    public enum CoreWebView2WebErrorStatus { Unknown, ConnectionAborted, Disconnected, CannotConnect, HostNameNotResolvable, OperationCanceled }

    /// <summary>
    /// Carries no data and nothing here can cancel a load, unlike the library's args, which give
    /// the target URI and let a handler cancel the navigation.
    /// </summary>
    public class CoreWebView2NavigationStartingEventArgs : EventArgs { }

    public class CoreWebView2NavigationCompletedEventArgs : EventArgs
    {
        public bool IsSuccess { get; internal set; }
        public CoreWebView2WebErrorStatus WebErrorStatus { get; internal set; }
    }

    /// <summary>
    /// One chromium page, reached through its DevTools web socket.
    /// </summary>
    public class CoreWebView2
    {
        readonly ClientWebSocket socket = new ClientWebSocket();
        readonly SemaphoreSlim sendLock = new SemaphoreSlim(1);
        readonly ConcurrentDictionary<int, TaskCompletionSource<JObject>> pending = new ConcurrentDictionary<int, TaskCompletionSource<JObject>>();
        readonly SynchronizationContext ui;
        readonly Control owner;
        int lastId;
        string mainFrameId;
        bool failed;
        string navigateError;

        public event EventHandler<CoreWebView2NavigationStartingEventArgs> NavigationStarting;
        public event EventHandler<CoreWebView2NavigationCompletedEventArgs> NavigationCompleted;

        /// <summary>
        /// The main frame's current URL; after a failed load, the URL that could not be loaded.
        /// </summary>
        public string Source { get; private set; } = "about:blank";

        internal CoreWebView2(Control owner, SynchronizationContext ui)
        {
            this.owner = owner;
            this.ui = ui;
        }

        internal async Task ConnectAsync(string pageSocketUrl)
        {
            await socket.ConnectAsync(new Uri(pageSocketUrl), CancellationToken.None).ConfigureAwait(false);
            _ = Task.Run(ReceiveLoop);
            JObject tree = await Call("Page.getFrameTree", null).ConfigureAwait(false);
            mainFrameId = (string)tree["result"]["frameTree"]["frame"]["id"];
            await Call("Page.enable", null).ConfigureAwait(false);
        }

        /// <summary>
        /// Starts loading the URL; a string that is not an absolute URI throws ArgumentException.
        /// </summary>
        public void Navigate(string uri)
        {
            if (!Uri.TryCreate(uri, UriKind.Absolute, out Uri _))
            {
                throw new ArgumentException("Value does not fall within the expected range.", nameof(uri));
            }
            navigateError = null;
            Call("Page.navigate", new { url = uri }).ContinueWith(t =>
            {
                if (t.Status == TaskStatus.RanToCompletion) navigateError = (string)t.Result.SelectToken("result.errorText");
            });
        }

        /// <summary>
        /// Runs the script in the page and gives the JSON text of its value, or "null" when the value
        /// is undefined, cannot be put into JSON or the script throws.
        /// </summary>
        internal async Task<string> ExecuteScriptAsync(string javaScript)
        {
            string expression = "(function(s){try{var j=JSON.stringify((0,eval)(s));return j===undefined?'null':j;}catch(e){return 'null';}})(" + JsonConvert.ToString(javaScript) + ")";
            JObject answer = await Call("Runtime.evaluate", new { expression, returnByValue = true }).ConfigureAwait(false);
            return (string)answer.SelectToken("result.result.value") ?? "null";
        }

        /// <summary>
        /// Tells whether the history has an entry that many steps away, and goes there when asked.
        /// </summary>
        internal bool HistoryStep(int step, bool go)
        {
            JObject history = Call("Page.getNavigationHistory", null).Result;
            int index = (int)history["result"]["currentIndex"] + step;
            JArray entries = (JArray)history["result"]["entries"];
            if (index < 0 || index >= entries.Count) return false;
            if (go) _ = Call("Page.navigateToHistoryEntry", new { entryId = (int)entries[index]["id"] });
            return true;
        }

        /// <summary>
        /// Asks chromium to shut down, and leaves the socket.
        /// </summary>
        internal void Close()
        {
            try { Call("Browser.close", null).Wait(3000); } catch (AggregateException) { }
            socket.Abort();
        }

        async Task<JObject> Call(string method, object parameters)
        {
            int id = Interlocked.Increment(ref lastId);
            var answer = new TaskCompletionSource<JObject>(TaskCreationOptions.RunContinuationsAsynchronously);
            pending[id] = answer;
            byte[] message = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(new { id, method, @params = parameters ?? new object() }));
            await sendLock.WaitAsync().ConfigureAwait(false);
            try
            {
                await socket.SendAsync(new ArraySegment<byte>(message), WebSocketMessageType.Text, true, CancellationToken.None).ConfigureAwait(false);
            }
            finally
            {
                sendLock.Release();
            }
            return await answer.Task.ConfigureAwait(false);
        }

        async Task ReceiveLoop()
        {
            var buffer = new byte[65536];
            var message = new MemoryStream();
            try
            {
                while (socket.State == WebSocketState.Open)
                {
                    WebSocketReceiveResult part = await socket.ReceiveAsync(new ArraySegment<byte>(buffer), CancellationToken.None).ConfigureAwait(false);
                    if (part.MessageType == WebSocketMessageType.Close) break;
                    message.Write(buffer, 0, part.Count);
                    if (!part.EndOfMessage) continue;
                    JObject json = JObject.Parse(Encoding.UTF8.GetString(message.ToArray()));
                    message.SetLength(0);
                    if (json["id"] != null && pending.TryRemove((int)json["id"], out var answer))
                    {
                        answer.SetResult(json);
                    }
                    else if (json["method"] != null)
                    {
                        OnEvent((string)json["method"], (JObject)json["params"]);
                    }
                }
            }
            catch (Exception) { }
            foreach (var answer in pending.Values) answer.TrySetException(new InvalidOperationException("chromium has gone."));
        }

        void OnEvent(string method, JObject p)
        {
            if (method == "Page.frameStartedLoading" && (string)p["frameId"] == mainFrameId)
            {
                failed = true;
                ui.Post(_ => NavigationStarting?.Invoke(this, new CoreWebView2NavigationStartingEventArgs()), null);
            }
            else if (method == "Page.frameNavigated" && p["frame"]["parentId"] == null)
            {
                mainFrameId = (string)p["frame"]["id"];
                failed = p["frame"]["unreachableUrl"] != null;
                Source = (string)(p["frame"]["unreachableUrl"] ?? p["frame"]["url"]) + (string)p["frame"]["urlFragment"];
                ui.Post(_ => owner.Invalidate(), null);
            }
            else if (method == "Page.navigatedWithinDocument" && (string)p["frameId"] == mainFrameId)
            {
                Source = (string)p["url"];
            }
            else if (method == "Page.frameStoppedLoading" && (string)p["frameId"] == mainFrameId)
            {
                var args = new CoreWebView2NavigationCompletedEventArgs { IsSuccess = !failed, WebErrorStatus = failed ? ErrorStatus(navigateError) : CoreWebView2WebErrorStatus.Unknown };
                ui.Post(_ => NavigationCompleted?.Invoke(this, args), null);
            }
        }

        static CoreWebView2WebErrorStatus ErrorStatus(string netError)
        {
            switch (netError)
            {
                case "net::ERR_NAME_NOT_RESOLVED": return CoreWebView2WebErrorStatus.HostNameNotResolvable;
                case "net::ERR_CONNECTION_REFUSED": case "net::ERR_ADDRESS_UNREACHABLE": return CoreWebView2WebErrorStatus.CannotConnect;
                case "net::ERR_INTERNET_DISCONNECTED": return CoreWebView2WebErrorStatus.Disconnected;
                case "net::ERR_CONNECTION_RESET": case "net::ERR_CONNECTION_ABORTED": return CoreWebView2WebErrorStatus.ConnectionAborted;
                case "net::ERR_ABORTED": return CoreWebView2WebErrorStatus.OperationCanceled;
                default: return CoreWebView2WebErrorStatus.Unknown;
            }
        }
    }
}

namespace Microsoft.Web.WebView2.WinForms
{
    public class CoreWebView2CreationProperties { }

    /// <summary>
    /// The browser control. Its page lives in a headless chromium that this control starts and ends.
    /// </summary>
    public class WebView2 : Control, ISupportInitialize
    {
        Process chromium;
        string profileFolder;

        public bool AllowExternalDrop { get; set; }
        /// <summary>
        /// Only stored and never read; the library hands these properties to the environment it
        /// creates, while this stub always starts the same chromium command line.
        /// </summary>
        public CoreWebView2CreationProperties CreationProperties { get; set; }
        /// <summary>
        /// Only stored and never applied to any page, unlike WebView2, where this colour shows
        /// behind the page until it paints.
        /// </summary>
        public Color DefaultBackgroundColor { get; set; }
        /// <summary>
        /// Only stored, so the page keeps chromium's default zoom, unlike WebView2, where setting
        /// this value zooms the page.
        /// </summary>
        public double ZoomFactor { get; set; } = 1;
        public CoreWebView2 CoreWebView2 { get; private set; }

        /// <summary>
        /// Both bodies are empty, so nothing starts at EndInit; the browser starts only through
        /// EnsureCoreWebView2Async.
        /// </summary>
        public void BeginInit() { }
        public void EndInit() { }

        /// <summary>
        /// The environment argument is ignored and chromium is always started with the same flags;
        /// the library uses a given environment for its browser folder and options.
        /// </summary>
        public async Task EnsureCoreWebView2Async(CoreWebView2Environment environment)
        {
            if (CoreWebView2 != null) return;
            var ui = SynchronizationContext.Current ?? new SynchronizationContext();
            var core = new CoreWebView2(this, ui);
            await Task.Run(() => core.ConnectAsync(StartChromium()));
            CoreWebView2 = core;
        }

        /// <summary>
        /// Starts chromium on a free loopback DevTools port and gives the web socket URL of its page.
        /// </summary>
        string StartChromium()
        {
            profileFolder = Path.Combine(Path.GetTempPath(), "webview2-stand-in-" + Guid.NewGuid().ToString("N"));
            var info = new ProcessStartInfo("chromium", "--headless --remote-debugging-port=0 --user-data-dir=\"" + profileFolder + "\" --no-sandbox --disable-gpu --no-first-run --disable-background-networking --disable-component-update --disable-sync --disable-quic --disable-auto-reload about:blank")
            {
                UseShellExecute = false,
                RedirectStandardError = true,
                RedirectStandardOutput = true,
            };
            var listening = new TaskCompletionSource<string>();
            chromium = new Process { StartInfo = info };
            chromium.ErrorDataReceived += (s, e) =>
            {
                if (e.Data != null && e.Data.StartsWith("DevTools listening on ")) listening.TrySetResult(e.Data.Substring("DevTools listening on ".Length));
            };
            chromium.Start();
            chromium.BeginErrorReadLine();
            chromium.BeginOutputReadLine();
            if (!listening.Task.Wait(60000)) throw new TimeoutException("chromium did not open its DevTools port.");
            var browserSocket = new Uri(listening.Task.Result);
            var request = WebRequest.Create("http://127.0.0.1:" + browserSocket.Port + "/json/list");
            request.Proxy = null;
            using (var response = request.GetResponse())
            using (var reader = new StreamReader(response.GetResponseStream()))
            {
                foreach (JToken target in JArray.Parse(reader.ReadToEnd()))
                {
                    if ((string)target["type"] == "page") return (string)target["webSocketDebuggerUrl"];
                }
            }
            throw new InvalidOperationException("chromium has no page.");
        }

        public Task<string> ExecuteScriptAsync(string javaScript) => CoreWebView2.ExecuteScriptAsync(javaScript);

        public bool CanGoBack => CoreWebView2 != null && CoreWebView2.HistoryStep(-1, false);
        public bool CanGoForward => CoreWebView2 != null && CoreWebView2.HistoryStep(1, false);
        public void GoBack() => CoreWebView2.HistoryStep(-1, true);
        public void GoForward() => CoreWebView2.HistoryStep(1, true);

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // Draws a single line with the current URL, unlike WebView2, which renders the page
            // inside the control.
            TextRenderer.DrawText(e.Graphics, "chromium (headless): " + CoreWebView2?.Source, Font, new Point(8, 8), ForeColor);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && chromium != null)
            {
                CoreWebView2?.Close();
                try { if (!chromium.WaitForExit(5000)) chromium.Kill(); } catch (Exception) { }
                try { Directory.Delete(profileFolder, true); } catch (Exception) { }
                chromium = null;
            }
            base.Dispose(disposing);
        }
    }
}
