// 替身（stand-in）：CefSharp 的 Chromium 浏览器在这里跑不起来，这是它的一个普通替身。
// 只有本程序调用到的成员。ChromiumWebBrowser 只取 http(s)/file 地址的文档文本（不执行脚本、不渲染），
// 保存 Cookie 和前进后退的历史，触发 AddressChanged 和 FrameLoadEnd；脚本调用没有结果。
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace CefSharp
{
    public enum CefState { Default, Enabled, Disabled }

    public class CefSettings
    {
        public bool PersistSessionCookies { get; set; }
        public string Locale { get; set; }
        public string CachePath { get; set; }
        public string AcceptLanguageList { get; set; }
        public string UserAgent { get; set; }
    }

    public class BrowserSettings
    {
        public CefState FileAccessFromFileUrls { get; set; }
        public CefState UniversalAccessFromFileUrls { get; set; }
        public CefState WebSecurity { get; set; }
    }

    public class Cookie
    {
        public string Name { get; set; }
        public string Value { get; set; }
        public string Domain { get; set; }
    }

    public interface ICookieVisitor : IDisposable
    {
        bool Visit(Cookie cookie, int count, int total, ref bool deleteCookie);
    }

    public interface ICookieManager
    {
        bool VisitAllCookies(ICookieVisitor visitor);
    }

    public static class Cef
    {
        internal static CefSettings Settings = new CefSettings();
        /// <summary>所有浏览器共用的 Cookie</summary>
        internal static readonly CookieContainer Cookies = new CookieContainer();
        static readonly Dictionary<string, System.Net.Cookie> visited = new Dictionary<string, System.Net.Cookie>();

        public static bool Initialize(CefSettings settings)
        {
            // This stub only stores the settings for later requests and always returns true,
            // whereas CefSharp's Initialize starts the Chromium runtime and can be called only
            // once per process.
            Settings = settings;
            return true;
        }

        /// <summary>
        /// Empty in this stub, whereas CefSharp's version makes the process DPI-aware.
        /// </summary>
        public static void EnableHighDPISupport()
        {
        }

        public static ICookieManager GetGlobalCookieManager()
        {
            return new CookieManager();
        }

        internal static void Keep(CookieCollection cookies)
        {
            lock (visited)
            {
                foreach (System.Net.Cookie c in cookies)
                {
                    visited[c.Domain + c.Path + ";" + c.Name] = c;
                }
            }
        }

        class CookieManager : ICookieManager
        {
            public bool VisitAllCookies(ICookieVisitor visitor)
            {
                List<System.Net.Cookie> all;
                lock (visited)
                {
                    all = visited.Values.Where(c => !c.Expired).ToList();
                }
                using (visitor)
                {
                    for (int i = 0; i < all.Count; i++)
                    {
                        bool deleteCookie = false;
                        Cookie cookie = new Cookie { Name = all[i].Name, Value = all[i].Value, Domain = all[i].Domain };
                        // A deleteCookie set to true by the visitor is ignored here, while
                        // CefSharp deletes that cookie.
                        if (!visitor.Visit(cookie, i, all.Count, ref deleteCookie))
                        {
                            break;
                        }
                    }
                }
                // Always true here, whereas CefSharp returns false when the cookies cannot be
                // accessed.
                return true;
            }
        }
    }

    public interface IFrame
    {
        string Url { get; }
        Task<string> GetSourceAsync();
        void ExecuteJavaScriptAsync(string code, string scriptUrl = "about:blank", int startLine = 1);
    }

    public interface IBrowser
    {
        IFrame MainFrame { get; }
    }

    public interface IWebBrowser
    {
        void Load(string url);
    }

    public interface IPopupFeatures { }
    public interface IWindowInfo { }
    public interface IBrowserSettings { }
    public enum WindowOpenDisposition { Unknown, CurrentTab, SingletonTab, NewForegroundTab, NewBackgroundTab, NewPopup, NewWindow }

    public interface ILifeSpanHandler
    {
        bool OnBeforePopup(IWebBrowser chromiumWebBrowser, IBrowser browser, IFrame frame, string targetUrl, string targetFrameName, WindowOpenDisposition targetDisposition, bool userGesture, IPopupFeatures popupFeatures, IWindowInfo windowInfo, IBrowserSettings browserSettings, ref bool noJavascriptAccess, out IWebBrowser newBrowser);
    }

    public class AddressChangedEventArgs : EventArgs
    {
        public string Address { get; set; }
    }

    public class FrameLoadEndEventArgs : EventArgs
    {
        /// <summary>
        /// This stub carries only the browser, whereas CefSharp's arguments also give the frame,
        /// its URL and the HTTP status code.
        /// </summary>
        public IBrowser Browser { get; set; }
    }

    public class JavascriptResponse
    {
        public object Result { get; set; }
    }
}

namespace CefSharp.WinForms
{
    public class ChromiumWebBrowser : Control, IWebBrowser, IBrowser
    {
        class Frame : IFrame
        {
            public string Url { get; set; }
            public string Source = "";

            public Task<string> GetSourceAsync()
            {
                return Task.FromResult(Source);
            }

            /// <summary>
            /// Does nothing in this stub, whereas CefSharp runs the code in the frame.
            /// </summary>
            public void ExecuteJavaScriptAsync(string code, string scriptUrl = "about:blank", int startLine = 1)
            {
            }
        }

        string firstAddress;
        volatile Frame mainFrame = new Frame();
        readonly List<string> history = new List<string>();
        int historyIndex = -1;
        int loadCount = 0;

        public ChromiumWebBrowser(string address)
        {
            firstAddress = address;
        }

        public BrowserSettings BrowserSettings { get; set; }
        public ILifeSpanHandler LifeSpanHandler { get; set; }
        public string Address { get; private set; }
        public IFrame MainFrame { get { return mainFrame; } }

        public event EventHandler<AddressChangedEventArgs> AddressChanged;
        public event EventHandler<FrameLoadEndEventArgs> FrameLoadEnd;

        public IFrame GetMainFrame()
        {
            return mainFrame;
        }

        /// <summary>
        /// 句柄建好、窗体 Load 返回之后才开始加载第一个地址
        /// </summary>
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            if (firstAddress != null)
            {
                string address = firstAddress;
                firstAddress = null;
                BeginInvoke(new Action(() => Load(address)));
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            TextRenderer.DrawText(e.Graphics, Address, Font, ClientRectangle, ForeColor, TextFormatFlags.Left);
        }

        public void Load(string url)
        {
            lock (history)
            {
                history.RemoveRange(historyIndex + 1, history.Count - historyIndex - 1);
                history.Add(url);
                historyIndex++;
            }
            Navigate(url);
        }

        public void Back()
        {
            Walk(-1);
        }

        public void Forward()
        {
            Walk(1);
        }

        void Walk(int step)
        {
            string url;
            lock (history)
            {
                if (historyIndex + step < 0 || historyIndex + step >= history.Count)
                {
                    return;
                }
                historyIndex += step;
                url = history[historyIndex];
            }
            Navigate(url);
        }

        void Navigate(string url)
        {
            int load = Interlocked.Increment(ref loadCount);
            ThreadPool.QueueUserWorkItem(state => Fetch(url, load));
        }

        /// <summary>
        /// 在工作线程取文档文本，再像真浏览器一样从工作线程触发事件
        /// </summary>
        void Fetch(string url, int load)
        {
            Frame frame = new Frame { Url = url };
            try
            {
                WebRequest request = WebRequest.Create(url);
                HttpWebRequest http = request as HttpWebRequest;
                if (http != null)
                {
                    http.UserAgent = Cef.Settings.UserAgent;
                    http.CookieContainer = Cef.Cookies;
                }
                using (WebResponse response = request.GetResponse())
                {
                    Encoding encoding = Encoding.UTF8;
                    string contentType = response.ContentType ?? "";
                    int charset = contentType.IndexOf("charset=", StringComparison.OrdinalIgnoreCase);
                    if (charset >= 0)
                    {
                        encoding = Encoding.GetEncoding(contentType.Substring(charset + 8).Split(';')[0].Trim('"', ' '));
                    }
                    using (StreamReader reader = new StreamReader(response.GetResponseStream(), encoding))
                    {
                        frame.Source = reader.ReadToEnd();
                    }
                    frame.Url = response.ResponseUri.ToString();
                    if (http != null)
                    {
                        Cef.Keep(((HttpWebResponse)response).Cookies);
                    }
                }
            }
            catch (Exception)
            {
                //加载失败也结束于 FrameLoadEnd，源码为空
            }
            if (load != loadCount || IsDisposed)
            {
                return;
            }
            mainFrame = frame;
            Address = frame.Url;
            if (IsHandleCreated)
            {
                BeginInvoke(new Action(Invalidate));
            }
            AddressChanged?.Invoke(this, new AddressChangedEventArgs { Address = frame.Url });
            FrameLoadEnd?.Invoke(this, new FrameLoadEndEventArgs { Browser = this });
        }

        /// <summary>
        /// Both script methods do nothing here, whereas CefSharp runs the script in the main frame.
        /// </summary>
        public void ExecuteScriptAsync(string script)
        {
        }

        public Task<JavascriptResponse> EvaluateScriptAsync(string script)
        {
            // Result stays null here, unlike CefSharp, which returns the script's value and
            // whether it succeeded.
            return Task.FromResult(new JavascriptResponse());
        }
    }
}
