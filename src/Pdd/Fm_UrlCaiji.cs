/*
 * Collects product links from a page shown in an embedded CefSharp browser into a grid, and passes
 * the checked links on through a text file or a saved export. Fm_UrlCaiji_Load builds the browser
 * inside panel1 and reads two counters from Program.args_list. Each address change copies the
 * address into txt_wangzhi and rebuilds cookieStr from every cookie. The 抓取 button starts a
 * background thread that reads the page HTML, cuts item blocks out with str_FindStr and
 * common.Helper, and sends each "url|title" entry back to the UI thread through Invoke. Pause,
 * continue and stop talk to that thread through zanting_event and stop_state, and timer1 watches
 * zhuaqu_state to hide the progress label once the run ends.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Web;
using CefSharp.WinForms;
using CefSharp;
using TianMaoTaoBao_WholePage;
using Newtonsoft.Json;
using System.Net.Sockets;
using System.Net;
using TianMaoTaoBao_WholePage.Model;
using common = TianMaoTaoBao_WholePage.common;

namespace Pdd
{
    public partial class Fm_UrlCaiji : Form
    {
        /// <summary>
        /// Only builds the designer controls. webBrowser1 is created later, in Fm_UrlCaiji_Load, so
        /// it stays null until the form has loaded.
        /// </summary>
        public Fm_UrlCaiji()
        {
            InitializeComponent();
        }

        //跳转到页面时弹出框
        public delegate void addtext(string str);
        public addtext adt;

        //选择地址框获取焦点
        public delegate void jujiao();
        public jujiao jj;
        private Thread th;
        /// <summary>
        /// The native library is loaded on the first call, not when the form starts, so a missing
        /// or mismatched DLL only fails when HttpQq_Y is invoked.
        /// </summary>
        [DllImport("http_Y.dll", EntryPoint = "HttpQq_Y")]
        public static extern string HttpQq_Y(string url);

        /// <summary>
        /// Running row count used by Bing_dv to number new rows. Dgv_CxPx sets it back to the real
        /// row count after deletions. Example: with 5 rows, deleting 2 renumbers them 1..3 and sets
        /// it to 3, so the next added row is numbered 4.
        /// </summary>
        public int count_jichu = 0;
        /// <summary>
        /// Holds "name=value; " pairs, which are appended by visitor_SendCookie as the cookie
        /// visitor reports them, not by the visit call itself. It is emptied on every address
        /// change before a new visit starts.
        /// </summary>
        public string cookieStr = "";
        /// <summary>
        /// Start time for wait(). It is static, so every call to wait shares it.
        /// </summary>
        private static DateTime dt = DateTime.MinValue;

        private void btn_cancle_Click(object sender, EventArgs e)
        {
            common.Helper.KillProcess("TianMaoTaoBao_WholePage.exe");
        }

        /// <summary>
        /// The browser is docked to fill panel1. Background threads read the page source through
        /// it, and the grid's link column and the navigation buttons load pages into it.
        /// </summary>
        public ChromiumWebBrowser webBrowser1;
        /// <summary>
        /// Last address reported by WebBrowser1_AddressChanged. Fm_UrlCaiji_Load declares its own
        /// local url, so this field only changes in the address handler.
        /// </summary>
        string url = "";
        /// <summary>
        /// 窗体加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Fm_UrlCaiji_Load(object sender, EventArgs e)
        {
            // Reading indexes 7 and 8 below requires at least 9 arguments. With exactly 10
            // arguments the tutorial link is hidden.
            if (Program.args_list.Count == 10)
            {
                linkLabel1.Visible = false;
            }
            // The progress label and the pause, stop and continue buttons stay hidden or disabled
            // until 抓取 is clicked. btn_zhuaqu_Click enables them.
            lbl_jindu.Visible = false;
            btn_zanting.Enabled = false;
            btn_stop.Enabled = false;
            btn_jixu.Enabled = false;
            // Argument 7 becomes daoqi_time_ and argument 8 becomes fuwuqi_time_. timer4 adds 1 to
            // the second one every second and compares the two.
            string daoqi_time_str = (Program.args_list)[7];
            string fuwuqi_time_str = (Program.args_list)[8];
            // Empty or null values become "0" so Convert.ToInt32 does not throw on them.
            // Non-numeric text still throws FormatException here.
            if (string.IsNullOrEmpty(daoqi_time_str))
            {
                daoqi_time_str = "0";
            }
            if (string.IsNullOrEmpty(fuwuqi_time_str))
            {
                fuwuqi_time_str = "0";
            }
            // With both values at 0, the first timer4 tick raises fuwuqi_time_ to 1, giving a
            // difference of -1, so the process kill runs after about one second.
            daoqi_time_ = Convert.ToInt32(daoqi_time_str);
            fuwuqi_time_ = Convert.ToInt32(fuwuqi_time_str);

            //实例化一个Chrome浏览器
            string url = "https://www.taobao.com/";
            // The browser always opens the fixed home page, whatever txt_wangzhi holds. The text
            // box only follows later address changes.
            webBrowser1 = new ChromiumWebBrowser(url);
            this.panel1.Controls.Add(webBrowser1);
            BrowserSettings browserSettings = new BrowserSettings();
            browserSettings.FileAccessFromFileUrls = CefSharp.CefState.Enabled;//开启文件和Url访问
            browserSettings.UniversalAccessFromFileUrls = CefSharp.CefState.Enabled;//开启UniversalAccess访问
            browserSettings.WebSecurity = CefSharp.CefState.Enabled;
            this.webBrowser1.BrowserSettings = browserSettings;
            webBrowser1.Dock = System.Windows.Forms.DockStyle.Fill;
            // Handling of new windows and pop-ups is delegated to common.OpenPageSelf.
            webBrowser1.LifeSpanHandler = new common.OpenPageSelf();//弹框问题
            //替换地址栏
            webBrowser1.AddressChanged += WebBrowser1_AddressChanged;
            webBrowser1.FrameLoadEnd += WebBrowser1_FrameLoadEnd;
        }
        /// <summary>
        /// Renumbers column 0 as 1..n in row order, and sets count_jichu to n so rows added later
        /// continue the sequence.
        /// </summary>
        private void Dgv_CxPx()
        {
            //添加序号
            count_jichu = dgv_UrlCaiji.Rows.Count;
            if (dgv_UrlCaiji.Rows.Count > 0)
            {
                for (int i = 0; i < dgv_UrlCaiji.Rows.Count; i++)
                {
                    dgv_UrlCaiji.Rows[i].Cells[0].Value = (i + 1).ToString();
                }
            }
        }
        /// <summary>
        /// Type 0 shows "page N in progress" using yema. Type 1 shows the finished text. Any other
        /// type leaves the label unchanged. The worker thread calls it through Invoke.
        /// </summary>
        private void Update_lbl(string yema, int type)
        {
            if (type == 0)
            {
                lbl_jindu.Text = "正在抓取第" + yema + "页，请等待...";
            }
            else if (type == 1)
            {
                lbl_jindu.Text = "抓取完成";
            }
        }
        /// <summary>
        /// Delegate type that lets a non-UI thread call Uptxt through Control.Invoke.
        /// </summary>
        public delegate void Uptxt_val(TextBox tb, string str);
        /// <summary>
        /// Invoke blocks the browser's thread until txt_wangzhi shows the new address. After that
        /// the handler clears cookieStr and starts a fresh visit of the global cookie manager, so
        /// cookieStr holds cookies from all sites, not just the current page.
        /// </summary>
        private void WebBrowser1_AddressChanged(object sender, AddressChangedEventArgs e)
        {
            url = e.Address.ToString();
            Uptxt_val ad = new Uptxt_val(Uptxt);
            this.Invoke(ad, new object[] { txt_wangzhi, url });
            //獲取cookie
            cookieStr = "";
            // A new visitor is created and subscribed on every navigation, so each visit reports
            // to its own instance.
            CookieVisitor visitor = new CookieVisitor();
            visitor.SendCookie += visitor_SendCookie;
            ICookieManager cookieManager = Cef.GetGlobalCookieManager();
            cookieManager.VisitAllCookies(visitor);

        }
        private void Uptxt(TextBox tb, string str)
        {
            tb.Text = str;
        }
        private void WebBrowser1_FrameLoadEnd(object sender, FrameLoadEndEventArgs e)
        {
        }
        /// <summary>
        /// Each reported cookie appends "name=value; ". Example: cookies a=1 and b=2 give "a=1;
        /// b=2; ", which keeps the trailing separator.
        /// </summary>
        private void visitor_SendCookie(CefSharp.Cookie obj)
        {
            cookieStr += obj.Name + "=" + obj.Value + "; ";
        }
        /// <summary>
        /// Places an unlabeled checkbox over the grid's header. Its position comes from column 0's
        /// header cell (row index -1 is the header row) and its width from column 1. Toggling it
        /// drives ckBox_CheckedChanged.
        /// </summary>
        private void AddFullSelect()
        {
            //添加全选框
            CheckBox ckAll = new CheckBox();
            ckAll.Text = "";
            ckAll.Checked = false;

            #region 为datagridview添加CheckBox列
            System.Drawing.Rectangle rect = dgv_UrlCaiji.GetCellDisplayRectangle(0, -1, true);
            ckAll.Size = new System.Drawing.Size(dgv_UrlCaiji.Columns[1].Width, 18);
            ckAll.Location = rect.Location;
            ckAll.CheckedChanged += ckBox_CheckedChanged;
            dgv_UrlCaiji.Controls.Add(ckAll);
            #endregion
        }
        /// <summary>
        /// Copies the header checkbox state into column 1 of every row. EndEdit commits any cell
        /// still in edit mode so the grid shows the new values.
        /// </summary>
        private void ckBox_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox ckAll = (CheckBox)sender;
            for (int i = 0; i < dgv_UrlCaiji.Rows.Count; i++)
            {
                dgv_UrlCaiji.Rows[i].Cells[1].Value = ckAll.Checked;
            }
            dgv_UrlCaiji.EndEdit();
        }

        /// <summary>
        /// 转到按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_zhuandao_Click(object sender, EventArgs e)
        {
            // Trims only spaces, not tabs or line breaks. The grid and its count are cleared even
            // when the address is empty; in that case no page is loaded.
            string wangzhi = txt_wangzhi.Text.Trim(' ');
            #region 清空商品链接框
            dgv_UrlCaiji.Rows.Clear();
            dgv_UrlCaiji.Columns[0].HeaderText = "共0";
            count_jichu = 0;
            #endregion
            if (!string.IsNullOrEmpty(wangzhi))
            {
                webBrowser1.Load(wangzhi);
            }
        }

        /// <summary>
        /// The stop flag and done flag are reset, and zanting_event is set, before Th_zhuaqu starts
        /// the worker. This order is needed because a run after an earlier pause would otherwise
        /// block at WaitOne, and one after a stop would quit at once.
        /// </summary>
        private void btn_zhuaqu_Click(object sender, EventArgs e)
        {
            btn_zanting.Enabled = true;
            btn_stop.Enabled = true;
            btn_jixu.Enabled = true;
            stop_state = "";
            zhuaqu_state = "";
            zanting_event.Set();

            lbl_jindu.Text = "初始化数据，请等待...";
            Th_zhuaqu();
        }

        /// <summary>
        /// Set to "1" by zhuqu when it finishes. timer1_Tick polls it to hide the progress label.
        /// </summary>
        private string zhuaqu_state = "";
        //多线程
        Thread thr = null;
        /// <summary>
        /// 暂停时复位，继续、停止时置位：抓取线程每加一条前等它
        /// </summary>
        private ManualResetEvent zanting_event = new ManualResetEvent(true);
        /// <summary>
        /// "1" asks the worker to stop. The worker checks it right after zanting_event.WaitOne, so
        /// a stop sent during a pause takes effect as soon as the event is set again.
        /// </summary>
        private string stop_state = "";
        private Socket sSocket = null;
        private Socket serverSocket = null;
        private Thread th_socket = null;
        /// <summary>
        /// Threshold compared against fuwuqi_time_ in timer4_Tick. Both come from Program.args_list
        /// in Fm_UrlCaiji_Load.
        /// </summary>
        private int daoqi_time_ = 0;
        private int fuwuqi_time_ = 0;
        /// <summary>
        /// Runs on the UI thread. It disables every button that could navigate the browser or
        /// change the grid while the worker reads them. upbtn_state(true) at the end of zhuqu, or
        /// btn_stop_Click, enables them again.
        /// </summary>
        public void Th_zhuaqu()
        {
            try
            {
                lbl_jindu.Visible = true;
                // timer1 ticks every 3000 ms and only hides the progress label after zhuaqu_state
                // becomes "1".
                timer1.Enabled = true;
                timer1.Start();
                btn_houtui.Enabled = false;
                btn_Qianjin.Enabled = false;
                btn_zhuaqu.Enabled = false;
                btn_ZhanTie.Enabled = false;
                btn_zhuandao.Enabled = false;
                btn_Quanxuan.Enabled = false;
                btn_Quanbuxuan.Enabled = false;
                btn_FanXuan.Enabled = false;
                btn_Enter.Enabled = false;
                btn_del_goods.Enabled = false;
                btn_DaoChu.Enabled = false;
                btn_clear.Enabled = false;
                // A background thread, so it does not keep the process alive after the form
                // closes. zhuqu reads webBrowser1 from this thread and changes the grid only
                // through Invoke.
                thr = new Thread(() => zhuqu());
                thr.IsBackground = true;
                thr.Start();
            }
            catch (Exception ex)
            {
                MessageBox.Show("程序出错！");
                common.Helper.jilu_error(ex.Message + "|" + ex.StackTrace, "Th_zhuaqu");
            }
        }

        /// <summary>
        /// Signature matches Update_lbl so the worker can call it through Invoke.
        /// </summary>
        private delegate void uplable(String yema, int type);

        private delegate void upBtn(bool state);
        /// <summary>
        /// true enables the navigation, selection and export buttons and disables pause, stop and
        /// continue; false does the reverse. zhuqu calls it with true once a run completes.
        /// </summary>
        private void upbtn_state(bool state)
        {
            btn_houtui.Enabled = state;
            btn_Qianjin.Enabled = state;
            btn_zhuaqu.Enabled = state;
            btn_ZhanTie.Enabled = state;
            btn_zhuandao.Enabled = state;
            btn_Quanxuan.Enabled = state;
            btn_Quanbuxuan.Enabled = state;
            btn_FanXuan.Enabled = state;
            btn_Enter.Enabled = state;
            btn_del_goods.Enabled = state;
            btn_DaoChu.Enabled = state;
            btn_clear.Enabled = state;
            btn_zanting.Enabled = !state;
            btn_stop.Enabled = !state;
            btn_jixu.Enabled = !state;
        }

        /// <summary>
        /// Returns each substring found between beginStr and endStr. It optionally trims spaces,
        /// replaces oldStr, and wraps each result in addLStr and addRStr. ReturnCount 0 means no
        /// limit. Example: "&lt;a&gt;1&lt;/a&gt;&lt;a&gt;2&lt;/a&gt;" with "&lt;a&gt;" and
        /// "&lt;/a&gt;" and isAll false gives begin at 0, content at 3, end at 4, so "1". The next
        /// search starts at 8, giving "2". Searching from 16 then finds nothing, so the method
        /// returns ["1","2"].
        /// </summary>
        public static List<string> str_FindStr(string str, string beginStr, string endStr, int ReturnCount, bool isAll, bool isLTrim, bool isRTrim, string addLStr, string addRStr, string oldStr, string newStr)
        {
            int iStart = -1;
            int iEnd = 0;
            bool iFirst = true;
            List<string> r = new List<string>();
            do
            {
                // With isAll, the next search starts one character past the previous content
                // start, so a begin marker inside earlier content is found again. Without it, the
                // search resumes after the previous end marker.
                if (isAll || iFirst)
                {
                    iStart++;
                }
                else
                {
                    iStart = iEnd + endStr.Length;
                }
                iFirst = false;
                iStart = str.IndexOf(beginStr, iStart);

                if (iStart == -1)
                {
                    return r;
                }
                iStart = iStart + beginStr.Length;
                // If a begin marker has no end marker after it, iEnd is -1 and the loop ends. Any
                // later begin markers are then ignored.
                iEnd = str.IndexOf(endStr, iStart);
                if (iEnd >= iStart)
                {
                    string value = str.Substring(iStart, iEnd - iStart);
                    if (isLTrim == true)
                    {
                        value = value.TrimStart(" ".ToCharArray());
                    }
                    if (isRTrim == true)
                    {
                        value = value.TrimEnd(" ".ToCharArray());
                    }
                    if (oldStr != "")
                    {
                        value = value.Replace(oldStr, newStr);
                    }
                    value = addLStr + value;
                    value = value + addRStr;
                    r.Add(value);
                    if (ReturnCount > 0 && r.Count >= ReturnCount)
                    {
                        return r;
                    }
                }
            } while (iEnd >= iStart);
            return r;
        }
        /// <summary>
        /// Spins until sec seconds have passed, pumping messages with Application.DoEvents so the
        /// window keeps painting during the wait.
        /// </summary>
        public static void wait(int sec)
        {
            dt = DateTime.Now;
            while (dt.AddSeconds(sec) > DateTime.Now)
            {
                Application.DoEvents();
            }
        }
        /// <summary>
        /// Worker body started by Th_zhuaqu. It takes one snapshot of the current page's HTML,
        /// picks a parsing layout by address, collects items that have an id, and then adds them
        /// one row at a time to the grid, honouring pause and stop between rows.
        /// </summary>
        public void zhuqu()
        {
            try
            {
                uplable uq = new uplable(Update_lbl);
                upBtn ubt = new upBtn(upbtn_state);
                BingDv ud = new BingDv(Bing_dv);
                int num = 0;
                string pang_state = "";
                List<ms_model> ModelList = new List<ms_model>();

                // .Result blocks this worker thread until CefSharp returns the main frame's HTML.
                // Content added to the page afterwards is not seen.
                string source = webBrowser1.GetMainFrame().GetSourceAsync().Result;
                //获取搜索结果
                if (webBrowser1.Address.Contains("taobao.com/search?"))
                {
                    // Search results page. The item list area is cut between m-itemlist and
                    // J_itemlistCont, and then split into item blocks. An error here is only
                    // reported, and the rows collected so far are still added below.
                    try
                    {

                        string b_str = "class=\"m-itemlist\"";
                        string e_str = "id=\"J_itemlistCont\"";
                        var rStr1 = str_FindStr(source, b_str, e_str, 1, false, false, false, "", "", "", "");
                        if (rStr1.Count > 0)
                        {
                            b_str = "class=\"item J_MouserOnverReq";
                            e_str = "class=\"wangwang\"";
                            rStr1 = str_FindStr(rStr1[0], b_str, e_str, 0, false, false, false, "", "", "", "");
                            for (int i = 0; i < rStr1.Count; i++)
                            {
                                b_str = "data-nid=\"";
                                e_str = "\"";
                                // The id is cut from the data-nid attribute, and the price from
                                // the first <strong> element.
                                string goods_id = common.Helper.GetZhongjianStr(rStr1[i], b_str, e_str, "", "", 1, 1);
                                b_str = "<strong>";
                                e_str = "</strong>";
                                string price = common.Helper.GetZhongjianStr(rStr1[i], b_str, e_str, "", "", 1, 1);
                                b_str = "class=\"row row-2 title\">";
                                e_str = "/a>";
                                // The raw title runs up to "/a>". Highlight spans and newlines are
                                // removed. If anything is left, a second cut keeps only the text
                                // between the first '>' and the next '<'.
                                string goods_title = common.Helper.GetZhongjianStr(rStr1[i], b_str, e_str, "", "", 1, 1).Replace("<span class=\"H\">", "").Replace("\n", "").Replace("</span>", "").Replace("<span class=\"baoyou-intitle icon-service-free\">", "").Trim();
                                if (goods_title != "")
                                {
                                    b_str = ">";
                                    e_str = "<";
                                    goods_title = common.Helper.GetZhongjianStr(goods_title, b_str, e_str, "", "", 1, 1).Replace("<span class=\"H\">", "").Replace("\n", "").Replace("</span>", "").Trim();
                                }
                                ms_model m = new ms_model();
                                m.goods_id = goods_id.Trim();
                                m.price = price.Trim();
                                m.title = goods_title.Trim();
                                // Blocks without an id are dropped, so the number of rows can be
                                // smaller than the number of blocks.
                                if (!string.IsNullOrEmpty(m.goods_id))
                                {
                                    ModelList.Add(m);
                                }
                            }
                        }
                    }
                    catch (Exception exp) { MessageBox.Show("抓取出错！"); common.Helper.jilu_error(exp.Message + "|" + exp.StackTrace, "zhuqu"); }
                }
                else
                {
                    //优先取第一个
                    string b_str = "class=\"J_TItems\">";
                    string e_str = "class=\"pagination\"";
                    var rStr1 = str_FindStr(source, b_str, e_str, 1, false, false, false, "", "", "", "");

                    // Other pages try region marker pairs in turn: J_TItems..pagination, then
                    // m-itemlist..J_itemlistCont, then item3line1..pagination, then
                    // item3line1..skin-box-bt, and finally skin-box-bd..pagination. The first pair
                    // that matches is used.
                    if (rStr1.Count == 0)
                    {
                        b_str = "class=\"m-itemlist\"";//宝贝列表
                        e_str = "id=\"J_itemlistCont\"";
                        rStr1 = str_FindStr(source, b_str, e_str, 1, false, false, false, "", "", "", "");
                        if (rStr1.Count == 0)
                        {
                            b_str = "class=\"item3line1\">";//店内第一页

                            e_str = "class=\"pagination\"";
                            rStr1 = str_FindStr(source, b_str, e_str, 1, false, false, false, "", "", "", "");
                        }
                        if (rStr1.Count == 0)
                        {
                            b_str = "class=\"item3line1\">";
                            e_str = "class=\"skin-box-bt\"";
                            rStr1 = str_FindStr(source, b_str, e_str, 1, false, false, false, "", "", "", "");
                            if (rStr1.Count == 0)
                            {
                                b_str = "class=\"skin-box-bd\"";//宝贝列表
                                e_str = "class=\"pagination\"";
                                rStr1 = str_FindStr(source, b_str, e_str, 1, false, false, false, "", "", "", "");
                            }
                        }
                    }
                    // The chosen region is split into <dl>..</dl> blocks. Within each block, the
                    // id comes from data-id, the price from the c-price span and the title from
                    // the image's alt attribute.
                    if (rStr1.Count > 0)
                    {
                        b_str = "<dl";
                        e_str = "/dl>";
                        rStr1 = str_FindStr(rStr1[0], b_str, e_str, 0, false, false, false, "", "", "", "");
                        for (int i = 0; i < rStr1.Count; i++)
                        {
                            b_str = "data-id=\"";
                            e_str = "\">";
                            string goods_id = common.Helper.GetZhongjianStr(rStr1[i], b_str, e_str, "", "", 1, 1);
                            b_str = "class=\"c-price\">";
                            e_str = "</span>";
                            string price = common.Helper.GetZhongjianStr(rStr1[i], b_str, e_str, "", "", 1, 1);
                            b_str = "alt=\"";
                            e_str = "\"";
                            string goods_title = common.Helper.GetZhongjianStr(rStr1[i], b_str, e_str, "", "", 1, 1);
                            ms_model m = new ms_model();
                            m.goods_id = goods_id.Trim();
                            m.price = price.Trim();
                            m.title = goods_title.Trim();
                            if (!string.IsNullOrEmpty(m.goods_id))
                            {
                                ModelList.Add(m);
                            }
                        }
                    }
                }
                // num is incremented once per run, so the progress label reports page 1 for every
                // row here.
                if (ModelList.Count > 0)
                {
                    num++;
                    for (int i = 0; i < ModelList.Count; i++)
                    {
                        // Blocks while paused. The stop check comes right after, so a stop clicked
                        // during a pause ends the loop before another row is added.
                        zanting_event.WaitOne();
                        if (stop_state == "1")
                        {
                            break;
                        }
                        List<string> r = new List<string>();
                        // Entry format is "url|title". Bing_dv keeps only the part between the
                        // first and second '|', so a title containing '|' is cut there.
                        r.Add("https://item.taobao.com/item.htm?id=" + ModelList[i].goods_id + "|" + ModelList[i].title);
                        // Each entry goes to the grid in its own synchronous Invoke, so rows
                        // appear one by one and a pause takes effect between them.
                        this.Invoke(ud, new object[] { r, "" });
                        this.Invoke(uq, new object[] { num.ToString(), 0 });
                    }
                }
                pang_state = "1";
                if (pang_state == "1")
                {
                    // Marks the run as done so timer1 hides the progress label, then gives the
                    // buttons back on the UI thread.
                    zhuaqu_state = "1";
                    //单页的话
                    this.Invoke(ubt, new object[] { true });
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("抓取出错！");
                common.Helper.jilu_error(ex.Message + "|" + ex.StackTrace, "zhuqu");
            }
        }
        /// <summary>
        /// Posts a product-search form to a remote endpoint using the token and cookie saved
        /// through common.Helper, parses the HTML table it returns, and adds each product to the
        /// grid. It returns the raw response, the IP-limit message, or "" on stop or error. It sets
        /// state to "1" when a page yields no products.
        /// </summary>
        private string CaijiBingLv(string dp_name, string yema, ref string state, string domin_str, string source_s1, string dpName_s1)//domin_str是domin地址
        {
            uplable uq = new uplable(Update_lbl);
            upBtn ubt = new upBtn(upbtn_state);
            BingDv ud = new BingDv(Bing_dv);
            string r = "";
            try
            {
                string seller = dpName_s1;
                string token = common.Helper.GetValue("daldatra_token");
                string cookie_ms = common.Helper.GetValue("cookie_ms");
                string domin_str_new = domin_str;
                string category_id_str = "";
                string domin_s = "";

                //判断是否有店铺部分分类
                if (dp_name.Contains("category-"))
                {
                    // Example: a dp_name ending in "category-123.htm" sends categoryId 123.
                    // Without that marker, category 0 is sent.
                    category_id_str = common.Helper.GetZhongjianStr(dp_name, "category-", ".htm", "", "", 1, 1);
                }
                else
                {
                    category_id_str = "0";
                }
                string st = "";
                int ct = 0;
                while (true)
                {
                    string new_domin_url = "http://plds.szchengji-inc.com/move/batch/search_products";
                    // Only the domain and seller are URL-encoded. The source, category and yema
                    // values are inserted as given.
                    string new_domin_url_send = "keyword=&onlineTimeLimit=&domain=" + HttpUtility.UrlEncode(domin_str_new) + "&source=" + source_s1 + "&categoryId=" + category_id_str + "&sortValue=&pageSpan=1&seller=" + System.Web.HttpUtility.UrlEncode(seller) + "&minPrice=&maxPrice=&isFastMode=0&pageNo=" + yema + "&postPrroductTotal=1126&pageSize=30";


                    Dictionary<string, string> dic = new Dictionary<string, string>();
                    dic.Add("X-CSRF-Token", token);
                    dic.Add("X-Requested-With", "XMLHttpRequest");
                    dic.Add("Origin", "http://plds.szchengji-inc.com");
                    r = common.HttpHelper.HttpPost(new_domin_url, new_domin_url_send, "", cookie_ms, "http://plds.szchengji-inc.com/move/batch/target?copyType=shopCopy", "", dic);
                    // The IP-limit text is returned as is, before JSON parsing, so the caller can
                    // show it.
                    if (r == "IP受限，请换IP后继续采集")
                    {
                        return "IP受限，请换IP后继续采集";
                    }

                    // A response that is not the expected JSON leaves pm null or throws. Either
                    // way the outer catch shows a message and returns "".
                    productList_model pm = JsonConvert.DeserializeObject<productList_model>(r);
                    st = pm.productListHmtl;
                    // The loop ends on a usable list or when ct reaches 3, so at most four POSTs
                    // are sent. After a failure marker, the shop domain is looked up again before
                    // the next try.
                    if (ct == 3 || (st != null && !st.Contains("此次搜索商品失败，您可以点此")))
                    {
                        break;
                    }
                    else
                    {
                        // When the lookup reports an expired cookie, a new token and cookie pair,
                        // split on "----", is fetched and saved, and then the lookup is repeated.
                        // seller can be changed by the lookup through ref.
                        string url_gate = common.Helper.GetDominStr(dp_name, token, cookie_ms, source_s1, ref seller);
                        if (url_gate == "cookie失效")
                        {
                            string come_str = common.Helper.GetTokenAndCookie();
                            if (!string.IsNullOrEmpty(come_str))
                            {
                                if (come_str.Contains("----"))
                                {
                                    token = common.Helper.splitSpecial(come_str, "----", true)[0];
                                    cookie_ms = common.Helper.splitSpecial(come_str, "----", true)[1];
                                    common.Helper.SaveValue("daldatra_token", token);
                                    common.Helper.SaveValue("cookie_ms", cookie_ms);
                                    url_gate = common.Helper.GetDominStr(dp_name, token, cookie_ms, source_s1, ref seller);
                                    domin_str_new = url_gate;
                                }
                            }
                        }
                        else
                        {
                            domin_str_new = url_gate;
                        }
                        ct++;
                    }
                }

                string text = "";
                // Line breaks and tabs are removed so row markers match even when the HTML spans
                // several lines.
                st = st.Replace("\r", "").Replace("\n", "").Replace("\t", "");
                List<ms_model> ModelList = new List<ms_model>();
                var rStr1 = common.Helper.str_FindStr(st, "<tr>", "</tr>", 0, true, false, false, "", "", "", "");
                if (rStr1.Count > 0)
                {
                    foreach (string r1 in rStr1)
                    {
                        // A stop request is honoured only while rows are parsed. Rows already
                        // parsed are not added.
                        if (stop_state == "1")
                        {
                            return "";
                        }
                        ms_model m = new ms_model();
                        // The id runs from the 商品ID： label to the next '<', the price from ￥ to
                        // the end of the cell, and the title is the link text inside the
                        // text-muted div.
                        m.goods_id = common.Helper.GetZhongjianStr(r1, "商品ID：", "<", "", "", 1, 1);
                        m.price = common.Helper.GetZhongjianStr(r1, "￥", "</td>", "", "", 1, 1);
                        string title_str = common.Helper.GetZhongjianStr(r1, "<div class=\"text-muted\">", "</div>", "", "", 1, 1);
                        m.title = common.Helper.GetZhongjianStr(title_str, ">", "</a>", "", "", 1, 1);
                        if (!string.IsNullOrEmpty(m.goods_id))
                        {
                            ModelList.Add(m);
                        }
                    }
                }
                if (ModelList.Count > 0)
                {
                    for (int i = 0; i < ModelList.Count; i++)
                    {
                        List<string> r1 = new List<string>();
                        r1.Add("https://item.taobao.com/item.htm?id=" + ModelList[i].goods_id + "|" + ModelList[i].title);
                        this.Invoke(ud, new object[] { r1, "" });
                        this.Invoke(uq, new object[] { yema.ToString(), 0 });
                    }
                }
                else
                {
                    // No products on this page. state "1" tells the caller that no more results
                    // came back.
                    state = "1";
                }
                return r;
            }
            catch (Exception ex)
            {
                MessageBox.Show("采集绑定控件出错！");
                common.Helper.jilu_error(ex.Message + "|" + ex.StackTrace, "CaijiBingLv");
                return "";
            }
        }
        /// <summary>
        /// Picks the Taobao or Tmall branch by address. Whether an attribute list is present
        /// decides which item-page prefix the links get: Taobao pages with J_AttrUL get the Tmall
        /// prefix, and Tmall pages with attributes-list get the Taobao prefix. Other addresses add
        /// nothing. Bing_dv is called directly, so this method must run on the UI thread.
        /// </summary>
        private void DoTh(string url_str, string html_str, List<string> rStr1)
        {
            List<string> ls = new List<string>();
            //淘宝
            if (url_str.Contains("taobao.com"))
            {
                //判断是否有【其他款式】
                string b_str = "<ul id=\"J_AttrUL\">";
                string e_str = "</ul>";

                var rStr2 = common.Helper.str_FindStr(html_str, b_str, e_str, 1, false, false, false, "", "", "", "");
                if (rStr2.Count > 0)
                {
                    b_str = "item.htm?id=";
                    e_str = "/a>";
                    rStr1 = common.Helper.str_FindStr(html_str, b_str, e_str, 0, true, false, false, "https://detail.tmall.com/item.htm?id=", "", "", "");
                    ls = GetListNew(rStr1, html_str, "https://detail.tmall.com/item.htm?id=");
                }
                else
                {
                    b_str = "item.htm?id=";
                    e_str = "/a>";
                    rStr1 = common.Helper.str_FindStr(html_str, b_str, e_str, 0, true, false, false, "https://item.taobao.com/item.htm?id=", "", "", "");
                    ls = GetListNew(rStr1, html_str, "https://item.taobao.com/item.htm?id=");
                }
                Bing_dv(ls, "taobao");
            }
            //天猫
            else if (url_str.Contains("tmall.com"))
            {
                string b_str = "<ul class=\"attributes-list\">";
                string e_str = "</ul>";
                var rStr2 = common.Helper.str_FindStr(html_str, b_str, e_str, 1, false, false, false, "", "", "", "");
                if (rStr2.Count > 0)//天猫【其他款式】detail.tmall.com
                {
                    b_str = "item.htm?id=";
                    e_str = "/a>";
                    rStr1 = common.Helper.str_FindStr(html_str, b_str, e_str, 0, true, false, false, "https://item.taobao.com/item.htm?id=", "", "", "");
                    ls = GetListNew(rStr1, html_str, "https://item.taobao.com/item.htm?id=");
                }
                else
                {
                    b_str = "item.htm?id=";
                    e_str = "/a>";
                    rStr1 = common.Helper.str_FindStr(html_str, b_str, e_str, 0, true, false, false, "https://detail.tmall.com/item.htm?id=", "", "", "");
                    ls = GetListNew(rStr1, html_str, "https://detail.tmall.com/item.htm?id=");
                }
                Bing_dv(ls, "tianmao");
            }
        }
        /// <summary>
        /// 不用
        /// </summary>
        /// <param name="rStr1"></param>
        /// <param name="type"></param>
        /// <param name="htmlStr"></param>
        /// <returns></returns>
        private List<string> GetGoodsList(List<string> rStr1, int type, string htmlStr)
        {
            List<string> ls = new List<string>();
            List<string> ls_2 = new List<string>();
            if (rStr1.Count > 0)
            {
                //淘宝
                for (int i = 0; i < rStr1.Count; i++)
                {
                    string b_str = "";
                    string addlstr = "";
                    if (type == 0)
                    {
                        b_str = "//item.taobao.com/item.htm";
                        addlstr = "https://item.taobao.com/item.htm";
                    }
                    else if (type == 1)
                    {
                        b_str = "//detail.tmall.com/item.htm";
                        addlstr = "https://detail.tmall.com/item.htm";
                    }
                    string e_str = "\"";
                    var rStr2 = common.Helper.str_FindStr(rStr1[i], b_str, e_str, 1, false, false, false, addlstr, "", "", "");
                    string left_ = "";
                    if (rStr2.Count > 0)
                    {
                        left_ = rStr2[0];
                    }
                    b_str = "\">";
                    e_str = "<";
                    var rStr3 = common.Helper.str_FindStr(rStr1[i], b_str, e_str, 1, false, false, false, "", "", "", "");
                    string right_ = "";
                    if (rStr3.Count > 0)
                    {
                        right_ = rStr3[0];
                    }
                    ls.Add(left_ + "|" + right_);
                }
            }
            else
            {
                string b_str = "";
                string addlstr = "";
                string e_str = "\"";
                if (type == 0)
                {
                    b_str = "//item.taobao.com/item.htm";
                    addlstr = "https://item.taobao.com/item.htm";
                }
                else if (type == 1)
                {
                    b_str = "//detail.tmall.com/item.htm";
                    addlstr = "https://detail.tmall.com/item.htm";
                }
                ls_2 = common.Helper.str_FindStr(htmlStr, b_str, e_str, 0, true, false, false, addlstr, "", "", "");
                if (ls_2.Count > 0)
                {
                    for (int i = 0; i < ls_2.Count; i++)
                    {
                        ls.Add(ls_2[i] + "|");
                    }
                }
                else
                {
                    ls.Add("|");
                }
            }
            return ls;
        }
        /// <summary>
        /// 获取淘宝，天猫的最新方法
        /// </summary>
        /// <param name="rStr1"></param>
        /// <param name="html_str"></param>
        /// <param name="addleft"></param>
        /// <returns></returns>
        private List<string> GetListNew(List<string> rStr1, string html_str, string addleft)
        {
            List<string> ls = new List<string>();
            for (int i = 0; i < rStr1.Count; i++)
            {
                if (common.Helper.HasChinese(rStr1[i]))
                {
                    string newName = common.Helper.zhengZe_zhongwen(rStr1[i], 1);//获取中文字段
                    string first_lstr = newName.Substring(0, 1);
                    string last_rstr = newName.Substring(newName.Length - 1);
                    newName = rStr1[i].Substring(rStr1[i].IndexOf(first_lstr), rStr1[i].LastIndexOf(last_rstr) - rStr1[i].IndexOf(first_lstr) + 1);
                    if (newName.IndexOf("\">") != -1)
                    {
                        newName = newName.Substring(0, newName.IndexOf("\">"));
                    }
                    string tmall_url = "";
                    string b_str1 = "item.htm?id=";
                    string e_str1 = "\"";
                    var rStr3 = common.Helper.str_FindStr(rStr1[i], b_str1, e_str1, 1, true, false, false, addleft, "", "", "");
                    if (rStr3.Count > 0)
                    {
                        tmall_url = rStr3[0];
                        if (!ls.Contains(tmall_url))
                        {
                            if (newName != "商品图片")
                            {
                                ls.Add(tmall_url + "|" + newName);
                            }
                        }
                    }
                }
            }
            return ls;
        }
        private delegate void BingDv(List<string> list, string type);
        /// <summary>
        /// Must run on the UI thread. Duplicates are removed only within the list passed in; rows
        /// already in the grid are not checked, so when zhuqu passes one entry per call a repeated
        /// item appears twice.
        /// </summary>
        private void Bing_dv(List<string> rStr1, string type)
        {
            try
            {
                //去重
                if (rStr1.Count > 0)
                {
                    rStr1 = rStr1.Distinct().ToList();
                    for (int i = 0; i < rStr1.Count; i++)
                    {
                        string name_str = "";
                        string url_str = "";
                        // An entry without '|' still adds a row, with empty name and address
                        // cells.
                        if (rStr1[i].Contains("|"))
                        {
                            name_str = rStr1[i].Split('|')[1];
                            url_str = rStr1[i].Split('|')[0];
                        }
                        int n = dgv_UrlCaiji.Rows.Add();
                        // Rows are numbered from count_jichu so numbering continues after earlier
                        // runs and deletions. The header total is refreshed after each row.
                        dgv_UrlCaiji.Rows[n].Cells[0].Value = count_jichu + 1;
                        dgv_UrlCaiji.Rows[n].Cells[1].Value = false;
                        dgv_UrlCaiji.Rows[n].Cells[2].Value = name_str;
                        dgv_UrlCaiji.Rows[n].Cells[3].Value = url_str;
                        count_jichu++;
                        dgv_UrlCaiji.Columns[0].HeaderText = "共" + dgv_UrlCaiji.Rows.Count.ToString();
                    }
                }
            }
            catch (Exception ex) { MessageBox.Show("绑定控件时出错！"); common.Helper.jilu_error(ex.Message + "|" + ex.StackTrace, "Bing_dv"); }
        }
        /// <summary>
        /// 操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgv_UrlCaiji_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks have RowIndex -1 and are ignored.
            if (e.RowIndex < 0)
                return;
            // Clicking the link column loads that address in the browser and shows it in the
            // address box. An empty cell is ignored.
            if (e.ColumnIndex == 3)
            {
                DataGridViewRow row = this.dgv_UrlCaiji.Rows[e.RowIndex];
                if (row.Cells[3].Value == null) return;
                string url_str = row.Cells[3].Value.ToString();
                txt_wangzhi.Text = url_str;
                webBrowser1.Load(url_str);
            }
            // The grid is read-only, so the checkbox does not toggle itself and is flipped here.
            // Convert.ToBoolean(null) is false, so an unset cell becomes checked.
            if (e.ColumnIndex == 1)
            {
                DataGridViewRow row = this.dgv_UrlCaiji.Rows[e.RowIndex];
                row.Cells[1].Value = !Convert.ToBoolean(row.Cells[1].Value);
            }
            // The delete button removes the row, updates the header total, and renumbers the
            // remaining rows.
            if (e.ColumnIndex == 4)
            {
                this.dgv_UrlCaiji.Rows.RemoveAt(e.RowIndex);
                dgv_UrlCaiji.Columns[0].HeaderText = "共" + dgv_UrlCaiji.Rows.Count.ToString();
                Dgv_CxPx();
            }
        }

        /// <summary>
        /// 全选
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Quanxuan_Click(object sender, EventArgs e)
        {
            if (dgv_UrlCaiji.Rows.Count > 0)
            {
                for (int i = 0; i < dgv_UrlCaiji.Rows.Count; i++)
                {
                    dgv_UrlCaiji.Rows[i].Cells[1].Value = true;
                }
            }
        }

        /// <summary>
        /// 全不选
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Quanbuxuan_Click(object sender, EventArgs e)
        {
            if (dgv_UrlCaiji.Rows.Count > 0)
            {
                for (int i = 0; i < dgv_UrlCaiji.Rows.Count; i++)
                {
                    dgv_UrlCaiji.Rows[i].Cells[1].Value = false;
                }
            }
        }

        /// <summary>
        /// 反选
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_FanXuan_Click(object sender, EventArgs e)
        {
            if (dgv_UrlCaiji.Rows.Count > 0)
            {
                for (int i = 0; i < dgv_UrlCaiji.Rows.Count; i++)
                {
                    // Unset cells count as unchecked, because Convert.ToBoolean(null) is false,
                    // and so become checked.
                    if (Convert.ToBoolean(dgv_UrlCaiji.Rows[i].Cells[1].Value))
                    {
                        dgv_UrlCaiji.Rows[i].Cells[1].Value = false;
                    }
                    else
                    {
                        dgv_UrlCaiji.Rows[i].Cells[1].Value = true;
                    }
                }
            }
        }

        /// <summary>
        /// 删除商品
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_del_goods_Click(object sender, EventArgs e)
        {
            // Rows are walked from last to first, so removing one does not shift the indexes still
            // to be visited. Dgv_CxPx then renumbers the rows and sets count_jichu to the number
            // left.
            count_jichu = 0;
            if (dgv_UrlCaiji.Rows.Count > 0)
            {
                for (int index = dgv_UrlCaiji.Rows.Count - 1; index >= 0; index--)
                {
                    DataGridViewCheckBoxCell cell = (DataGridViewCheckBoxCell)dgv_UrlCaiji.Rows[index].Cells[1];
                    bool isSelected = Convert.ToBoolean(cell.Value);
                    if (isSelected)
                    {
                        dgv_UrlCaiji.Rows.Remove(dgv_UrlCaiji.Rows[index]);
                    }
                }
                dgv_UrlCaiji.Columns[0].HeaderText = "共" + dgv_UrlCaiji.Rows.Count.ToString();
                Dgv_CxPx();
            }
        }

        /// <summary>
        /// 确定按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Enter_Click(object sender, EventArgs e)
        {
            // Joins the address column of the checked rows with CRLF and writes it to GoodUrls.txt
            // in the current directory. The SendUrl INI flag is set only after the write and a 500
            // ms pause. With nothing checked, a message is shown and nothing is written.
            try
            {
                string url_str = "";
                for (int i = 0; i < dgv_UrlCaiji.Rows.Count; i++)
                {
                    if (Convert.ToBoolean(dgv_UrlCaiji.Rows[i].Cells[1].Value))
                    {
                        url_str += dgv_UrlCaiji.Rows[i].Cells[3].Value + "\r\n";
                    }
                }
                if (!string.IsNullOrEmpty(url_str))
                {
                    common.Helper.Write_txt(Directory.GetCurrentDirectory() + "\\GoodUrls.txt", url_str, 1);
                    Thread.Sleep(500);
                    common.INIhelp.SetValue("SendUrl", "1");
                }
                else
                {
                    MessageBox.Show("请选择商品");
                    return;
                }
            }
            catch (Exception ex)
            {
                // The error is only shown, not logged.
                MessageBox.Show("导入文本框出错！");
            }
        }

        /// <summary>
        /// Writes the addresses of the checked rows to a chosen .txt file. With an empty grid the
        /// dialog is not opened. With rows but none checked, an empty string is written and success
        /// is still reported.
        /// </summary>
        private void btn_DaoChu_Click(object sender, EventArgs e)
        {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = "txt Files(*.txt)|*.txt";
            if (dgv_UrlCaiji.Rows.Count > 0)
            {
                if (sfd.ShowDialog() == DialogResult.OK)
                {
                    // Append mode keeps any existing file content. The text is written in the
                    // system's default ANSI encoding.
                    StreamWriter sw = new StreamWriter(sfd.FileName, true, Encoding.Default);
                    string url_str = "";
                    for (int i = 0; i < dgv_UrlCaiji.Rows.Count; i++)
                    {
                        if (Convert.ToBoolean(dgv_UrlCaiji.Rows[i].Cells[1].Value))
                        {
                            url_str += dgv_UrlCaiji.Rows[i].Cells[3].Value + "\r\n";
                        }
                    }
                    sw.Write(url_str);
                    sw.Close();
                    MessageBox.Show("导入文件成功!");
                }
            }
        }
        //后退
        private void btn_houtui_Click(object sender, EventArgs e)
        {
            webBrowser1.Back();
        }

        //前进
        private void btn_Qianjin_Click(object sender, EventArgs e)
        {
            webBrowser1.Forward();
        }

        //粘贴
        private void btn_ZhanTie_Click(object sender, EventArgs e)
        {
            // If the clipboard holds no text, the cast gives null, which the TextBox shows as
            // empty.
            IDataObject data = Clipboard.GetDataObject();
            txt_wangzhi.Text = (string)data.GetData(DataFormats.Text);

        }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // When args_list[1] is "25", a message is shown instead of opening the tutorial page
            // in the default browser.
            if (Program.args_list.Count > 0)
            {
                if (Program.args_list[1] == "25")
                {
                    MessageBox.Show("请联系客服获取教程");
                }
                else
                {
                    common.Helper.Open_Moren_url("http://www.tutorial-help.example/singlePage.html?positionkey=150");
                }
            }
        }

        /// <summary>
        /// Polls every 3000 ms. Once the worker has marked the run done, the timer stops, disposes
        /// itself and hides the progress label.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (zhuaqu_state == "1")
            {
                timer1.Enabled = false;
                timer1.Dispose();
                lbl_jindu.Visible = false;
            }
        }

        private void btn_clear_Click(object sender, EventArgs e)
        {
            txt_wangzhi.Text = "";
        }

        /// <summary>
        /// Kills the named process and drops the thread reference. The worker is a background
        /// thread, so it does not keep the process running.
        /// </summary>
        private void Fm_UrlCaiji_FormClosed(object sender, FormClosedEventArgs e)
        {
            common.Helper.KillProcess("TianMaoTaoBao_WholePage.exe");
            thr = null;

            timer1.Enabled = false;
            timer1.Dispose();
        }


        //结束
        private void btn_stop_Click(object sender, EventArgs e)
        {
            // The flag is set before the event so that a paused worker, once released, sees the
            // stop before adding another row. Clearing thr makes pause and continue do nothing
            // until the next run.
            stop_state = "1";
            zanting_event.Set();
            thr = null;
            btn_houtui.Enabled = true;
            btn_Qianjin.Enabled = true;
            btn_zhuaqu.Enabled = true;
            btn_ZhanTie.Enabled = true;
            btn_zhuandao.Enabled = true;
            btn_Quanxuan.Enabled = true;
            btn_Quanbuxuan.Enabled = true;
            btn_FanXuan.Enabled = true;
            btn_Enter.Enabled = true;
            btn_del_goods.Enabled = true;
            btn_DaoChu.Enabled = true;
            btn_clear.Enabled = true;
        }
        //暂停
        private void btn_zanting_Click(object sender, EventArgs e)
        {
            // Pausing without a running worker does nothing.
            if (thr == null)
            {
                return;
            }
            // The worker blocks at its next WaitOne, so the row being added may still appear.
            // Selection and export are enabled so the rows gathered so far can be used while
            // paused; navigation stays disabled.
            zanting_event.Reset();

            btn_Quanxuan.Enabled = true;
            btn_Quanbuxuan.Enabled = true;
            btn_FanXuan.Enabled = true;
            btn_Enter.Enabled = true;
            btn_del_goods.Enabled = true;
            btn_DaoChu.Enabled = true;
        }
        //继续
        private void btn_jixu_Click(object sender, EventArgs e)
        {
            if (thr == null)
            {
                return;
            }
            // Releases the worker, and disables selection and export again while it resumes
            // writing to the grid.
            zanting_event.Set();
            btn_Quanxuan.Enabled = false;
            btn_Quanbuxuan.Enabled = false;
            btn_FanXuan.Enabled = false;
            btn_Enter.Enabled = false;
            btn_del_goods.Enabled = false;
            btn_DaoChu.Enabled = false;
        }

        /// <summary>
        /// Runs every 1000 ms. Example: daoqi_time_ 100 and fuwuqi_time_ 95 reach a difference of 0
        /// after five ticks. The process is then killed and the timer stops and disposes itself.
        /// </summary>
        private void timer4_Tick(object sender, EventArgs e)
        {
            fuwuqi_time_++;
            if ((daoqi_time_ - fuwuqi_time_) <= 0)
            {
                common.Helper.KillProcess("TianMaoTaoBao_WholePage");
                timer4.Enabled = false;
                timer4.Dispose();
            }
        }

        /// <summary>
        /// Forwards every cookie CefSharp visits to SendCookie. Returning true keeps the visit
        /// going over all cookies, and leaving deleteCookie false keeps every cookie in the store.
        /// </summary>
        public class CookieVisitor : ICookieVisitor
        {
            public event Action<CefSharp.Cookie> SendCookie;

            public void Dispose()
            {
            }

            public bool Visit(CefSharp.Cookie cookie, int count, int total, ref bool deleteCookie)
            {
                deleteCookie = false;
                if (SendCookie != null)
                {
                    SendCookie(cookie);
                }
                return true;
            }
        }
    }
}
