using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using TianMaoTaoBao_WholePage.common;
using Xunit;

// 有的测试按进程名结束进程，有的测试启动这些进程：不并行
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TianMaoTaoBao_WholePage.Tests
{
    /// <summary>
    /// 测试助手：程序在运行目录里读写文件，测试也以输出目录为运行目录
    /// </summary>
    static class Ui
    {
        public static readonly string Dir = Path.GetDirectoryName(typeof(Ui).Assembly.Location);
        /// <summary>弹出过的 MessageBox 的文字（已自动关掉）</summary>
        public static readonly List<string> MessageBoxes = new List<string>();
        /// <summary>不为空时，存盘对话框填入这个文件名并点保存</summary>
        public static string SaveAs;

        /// <summary>ALSA 把播放的声音写进这个文件</summary>
        public static readonly string SoundFile = Dir + "/sound.raw";

        /// <summary>
        /// Runs on first use of Ui, which is why each test calls Init before touching Program or
        /// Helper. It sets the working directory and points ALSA at a config that writes playback
        /// to SoundFile.
        /// </summary>
        static Ui()
        {
            Directory.SetCurrentDirectory(Dir);
            // The ALSA file plugin writes raw samples to SoundFile and sends the stream on to a
            // null device.
            File.WriteAllText(Dir + "/alsa.conf", "pcm.!default { type file; slave.pcm { type null }; file \"" + SoundFile + "\"; format \"raw\" }\n");
            Environment.SetEnvironmentVariable("ALSA_CONFIG_PATH", Dir + "/alsa.conf");
        }

        /// <summary>在用到 Program、Helper 之前调用：它们的静态路径取自当时的运行目录</summary>
        public static void Init()
        {
        }

        /// <summary>点下会弹出模态框的按钮：定时器在模态循环里关掉 MessageBox、填好存盘对话框</summary>
        public static void Modal(Action click)
        {
            using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer())
            {
                // A WinForms timer ticks on the UI message loop, so it keeps firing inside the
                // modal loop that click() enters.
                timer.Interval = 100;
                timer.Tick += (sender, e) => CloseMessageBoxes();
                timer.Start();
                click();
            }
        }

        static void CloseMessageBoxes()
        {
            try
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                {
                    // A form with a private msgbox_text field is taken as a message box. Its text
                    // is recorded before it is closed.
                    FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                    if (text != null && form.IsHandleCreated && !form.Disposing && !form.IsDisposed && form.Visible)
                    {
                        MessageBoxes.Add((string)text.GetValue(form));
                        // Closed through BeginInvoke so the close runs on the form's own thread,
                        // after this pass.
                        form.BeginInvoke(new Action(form.Close));
                    }
                    FieldInfo owner = form.GetType().GetField("owner", BindingFlags.Instance | BindingFlags.NonPublic);
                    string path = SaveAs;
                    if (owner != null && path != null && form.Visible && owner.GetValue(form) is SaveFileDialog)
                    {
                        // SaveAs is cleared before posting, so a later tick cannot fill the same
                        // dialog twice. The local path keeps the value for the posted action.
                        SaveAs = null;
                        SaveFileDialog dialog = (SaveFileDialog)owner.GetValue(form);
                        form.BeginInvoke(new Action(() =>
                        {
                            Get<ComboBox>(dialog, "fileNameComboBox").Text = path;
                            typeof(FileDialog).GetMethod("OnClickOpenSaveButton", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(dialog, new object[] { null, EventArgs.Empty });
                        }));
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        public static bool MessageBoxShown(string text)
        {
            return MessageBoxes.Contains(text);
        }

        /// <summary>处理窗口消息（并关掉别的线程弹出的 MessageBox），直到 done 成立或超时</summary>
        public static bool Pump(Func<bool> done, int seconds = 15)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            // The condition is checked before the first pump, so an already-true condition returns
            // at once even with a zero timeout.
            while (!done())
            {
                if (DateTime.Now > end)
                {
                    return false;
                }
                Application.DoEvents();
                // Also closes message boxes raised from other threads, which Modal's timer on this
                // thread would not reach in time.
                CloseMessageBoxes();
                Thread.Sleep(10);
            }
            return true;
        }

        public static object Call(object target, string method, params object[] args)
        {
            return target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(target, args);
        }

        public static T Get<T>(object target, string field)
        {
            Type type = target.GetType();
            // Walks up to the type that declares the field. A name no type declares ends in a
            // NullReferenceException once BaseType runs out.
            while (type.GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly) == null)
            {
                type = type.BaseType;
            }
            return (T)type.GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(target);
        }

        /// <summary>按 schema.sql 新建数据库</summary>
        public static string NewDb(string name)
        {
            string path = Dir + "/" + name;
            // File.Delete does not throw for a missing file, so the first run needs no special
            // case.
            File.Delete(path);
            SQLiteHelper.CUDData(File.ReadAllText(Dir + "/schema.sql"), path);
            return path;
        }

        /// <summary>启动器的 10 个参数，到期时间 = 现在 + expiresIn 秒（默认十秒前已到期：测试在到期检查之后开始）</summary>
        public static string[] LauncherArgs(int expiresIn = -10, string agent = "5", string arg3 = "1")
        {
            // Unix seconds. Index 7 becomes the expiry and index 8 the current server time.
            long now = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
            return new[] { "user1", agent, "", arg3, "", "", "", (now + expiresIn).ToString(), now.ToString(), "" };
        }

        public static Process Start(string exe, string[] args)
        {
            // Every argument is quoted, so the empty ones still count and the process sees all ten
            // in position.
            ProcessStartInfo info = new ProcessStartInfo("mono", exe + " " + string.Join(" ", args.Select(a => "\"" + a + "\"")));
            info.UseShellExecute = false;
            info.WorkingDirectory = Dir;
            // MONO_IOMAP=all lets Mono resolve Windows-style paths and file-name case.
            info.EnvironmentVariables["MONO_IOMAP"] = "all";
            return Process.Start(info);
        }
    }

    /// <summary>
    /// 127.0.0.1 上的小网站
    /// </summary>
    class PageServer : IDisposable
    {
        readonly HttpListener listener = new HttpListener();
        public readonly string Root;

        public PageServer(Action<HttpListenerContext> handle)
        {
            // Binding port 0 yields a free port. The probe is stopped so HttpListener can take
            // that port.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            Root = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/";
            probe.Stop();
            listener.Prefixes.Add(Root);
            listener.Start();
            Thread thread = new Thread(() =>
            {
                while (listener.IsListening)
                {
                    try
                    {
                        HttpListenerContext context = listener.GetContext();
                        handle(context);
                        // The response is closed after every handler. Exceptions are swallowed so
                        // one bad request does not stop the loop. After Dispose, IsListening is
                        // false and the loop ends.
                        context.Response.Close();
                    }
                    catch (Exception)
                    {
                    }
                }
            });
            // A background thread does not keep the test process alive.
            thread.IsBackground = true;
            thread.Start();
        }

        /// <summary>按路径给出页面，并设一个 Cookie</summary>
        public PageServer(Dictionary<string, string> pages)
            : this(context =>
            {
                string html;
                pages.TryGetValue(context.Request.Url.AbsolutePath, out html);
                // The cookie value depends on the page count, e.g. four pages give
                // "_tb_token_=t4".
                context.Response.AppendHeader("Set-Cookie", "_tb_token_=t" + pages.Count + "; path=/");
                // An unknown path still gets an empty page, not an error.
                Write(context.Response, html ?? "", "utf-8");
            })
        {
        }

        public static void Write(HttpListenerResponse response, string text, string charset)
        {
            response.ContentType = "text/html; charset=" + charset;
            byte[] body = Encoding.GetEncoding(charset).GetBytes(text);
            response.OutputStream.Write(body, 0, body.Length);
        }

        public void Dispose()
        {
            listener.Close();
        }
    }
}
