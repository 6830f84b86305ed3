/*
 * Automates one purchase in an embedded Chromium browser. On load it reads the current order from
 * the local SQLite file into the side panel, then opens Program.caigouUrl with a cache folder
 * picked from that URL. Each page load sets flags from URL patterns and collects cookies. Three
 * background threads poll those flags in turn: Get_xiadan works the item page and picks the SKU,
 * AutoRemake fills the order memo field, and Pay waits for the payment pages, writes the bought
 * order number back to the database and then fills and submits the seller memo page.
 */
using CefSharp;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using System.Web;
using System.Windows.Forms;
using CefSharp.WinForms;
using TianMaoTaoBao_WholePage.common;

namespace TianMaoTaoBao_WholePage
{
    public partial class PurchaseForm : Form
    {
        /// <summary>
        /// The database path is built from the current working directory, so Order.sqlite must be
        /// in the folder the process was started from, not necessarily beside the executable.
        /// </summary>
        string Order_Db = Directory.GetCurrentDirectory() + "\\Order.sqlite";

        public ChromiumWebBrowser webBrowser1;
        /// <summary>
        /// Holds only the most recently started worker; each timer tick overwrites it, so earlier
        /// threads are no longer referenced here.
        /// </summary>
        private Thread trd;
        /// <summary>
        /// Collects "name=value; " pairs during one cookie visit; the VisitEnd handlers in
        /// WebBrowser1_FrameLoadEnd save it and then reset it to empty for the next load.
        /// </summary>
        string ltcook = "";
        /// <summary>
        /// When not empty, it is typed into the username box whenever the login page finishes
        /// loading.
        /// </summary>
        public string uname = "";

        public string buy_id = "";
        /// <summary>
        /// shopid and sellerid are filled by Get_xiadan from the item page source; Pay later sends
        /// sellerid as the buyerId parameter of the memo page URL.
        /// </summary>
        private string shopid = "";
        private string sellerid = "";
        /// <summary>
        /// Set to true by WebBrowser1_FrameLoadEnd when a page of the matching kind loads, and
        /// polled by the worker threads. Only Pay sets any of them back to false, and it does so
        /// only for remakeflag and remakesub.
        /// </summary>
        bool goodurl = false;
        bool Buyurl = false;
        bool zhifuflag = false;
        bool fukuanflag = false;
        bool remakeflag = false;
        bool remakesub = false;

        /// <summary>
        /// Lets the background thread in Get_xiadan run qingkong on the UI thread through
        /// Control.Invoke.
        /// </summary>
        public delegate void AddLable(string name);

        /// <summary>
        /// Only builds the designer controls; the browser and the worker threads are created later,
        /// in PurchaseForm_Load.
        /// </summary>
        public PurchaseForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a single-quoted SQL literal, and
        /// turns null into an empty string; for example a'b becomes a''b.
        /// </summary>
        private static string SqlText(string value)
        {
            return (value ?? "").Replace("'", "''");
        }

        /// <summary>
        /// Escapes the value for use inside a JavaScript string literal without adding quotes;
        /// every caller wraps the result in its own single quotes.
        /// </summary>
        private static string JsText(string value)
        {
            return HttpUtility.JavaScriptStringEncode(value);
        }

        /// <summary>
        /// Runs once when the form opens and must finish before any worker thread starts.
        /// Get_xiadan reads lb_spec, and Pay reads textBox1 and lb_dltb, all of which are filled
        /// here or later.
        /// </summary>
        private void PurchaseForm_Load(object sender, EventArgs e)
        {
            //获取订单的信息在右边表格详细展示 
            DataTable dt = SQLiteHelper.QueryData("select * from Order_Info where OrderNo = '"+SqlText(Program.OrderNo)+"' ",Order_Db);
            // Only the first matching row is used; if no row matches, the side panel keeps its
            // designer placeholder text.
            if (dt.Rows.Count > 0)
            {
                string Thumb_url = dt.Rows[0]["Thumb_url"].ToString();
                try
                {
                    // Downloads the thumbnail synchronously while the form loads; any failure,
                    // including an empty or bad URL, leaves the picture box empty.
                    pictureBox1.Image = Image.FromStream(new MemoryStream(new WebClient().DownloadData(Thumb_url)));
                }
                catch (Exception)
                {
                    //缩略图取不到时不显示
                }
                // lb_spec is not just for display: Get_xiadan later splits its text on a comma to
                // choose the SKU, so the Spec1 format decides what gets clicked.
                lb_spec.Text = dt.Rows[0]["Spec1"].ToString();
                lb_num.Text = dt.Rows[0]["Number"].ToString();
                lb_price.Text = dt.Rows[0]["Price"].ToString();
                lb_shouhuoren.Text = dt.Rows[0]["ReceiverPeople"].ToString();
                lb_mobile.Text = dt.Rows[0]["ReceiverPhone"].ToString();
                textBox2.Text = dt.Rows[0]["ReceiverAddress"].ToString();
                // The PddRemake value goes into textBox1, which AutoRemake keeps copying into the
                // checkout page memo field.
                textBox1.Text = dt.Rows[0]["PddRemake"].ToString();
            }


            // Program.caigouUrl is the page the browser starts on and also the URL from which
            // GetSkuID takes the item id.
            string caigouUrl = Program.caigouUrl;
            //取到数据库的采购地址 判断是进行跳转到淘宝还是拼多多
            txt_wangzhi.Text = caigouUrl;
            string cachepath = "";
            // A mobile.yangkeduo.com URL gets its own cache folder and every other URL uses the
            // Taobao one, so the cookies and login of each site are stored in separate folders.
            if (caigouUrl.Contains("mobile.yangkeduo.com"))
            {
                cachepath = Directory.GetCurrentDirectory() + "\\Cache\\Pdd";
            }
            else
            {
                cachepath = Directory.GetCurrentDirectory() + "\\Cache\\Taobao";
            }
            if (!Directory.Exists(cachepath))
            {
                Directory.CreateDirectory(cachepath);
            }
            // CefSharp allows Cef.Initialize only once per process, so these settings, including
            // the cache path chosen above, apply to the first form that runs this code.
            var settings = new CefSharp.CefSettings();
            settings.PersistSessionCookies = true;
            settings.Locale = "zh-CN";
            settings.CachePath = cachepath;
            settings.AcceptLanguageList = "zh-CN,zh;q=0.8";
            settings.PersistSessionCookies = true;
            settings.UserAgent = "Mozilla/5.0(Windows NT 6.1; WOW64) AppleWebKit/537.36(KHTML, like Gecko) Chrome/70.0.3538.102 Safari/537.36";
            Cef.Initialize(settings);
            Cef.EnableHighDPISupport();

            // The browser starts loading caigouUrl as soon as it is created; it fills panel1 once
            // Dock is set below.
            webBrowser1 = new ChromiumWebBrowser(caigouUrl);
            panel1.Controls.Add(webBrowser1);
            var webBrowserSettings = new CefSharp.BrowserSettings();
            webBrowserSettings.FileAccessFromFileUrls = CefState.Enabled;
            webBrowserSettings.UniversalAccessFromFileUrls = CefState.Enabled;
            webBrowserSettings.WebSecurity = CefState.Enabled;
            webBrowser1.BrowserSettings = webBrowserSettings;
            webBrowser1.LifeSpanHandler = new OpenPageSelf();
            webBrowser1.Dock = DockStyle.Fill;
            //加载地址改变触发事件-------------------------------------------------------------
            webBrowser1.AddressChanged += WebBrowser1_AddressChanged;
            //客户端网页加载完成后的事件-------------------------------------------------------------
            webBrowser1.FrameLoadEnd += WebBrowser1_FrameLoadEnd;

           

            // A background thread, so it cannot keep the process alive after the form closes. It
            // waits until goodurl is set by an item page load.
            trd = new Thread(new ThreadStart(() => Get_xiadan()));
            trd.IsBackground = true;
            trd.Start();

            // Both timers fire after 1000 ms, and each tick handler stops and disposes its own
            // timer, so each one only starts its worker thread once.
            timer1.Interval = 1000;
            timer1.Start();
            timer2.Interval = 1000;
            timer2.Start();

        }
        private void WebBrowser1_AddressChanged(object sender, AddressChangedEventArgs e)
        {
        }

        /// <summary>
        /// Called once for each cookie during a visit. It appends the cookie to ltcook, updates the
        /// shared MyCookies dictionary under a lock, and adds a System.Net.Cookie with the same
        /// domain to BaseToolsCls.container.
        /// </summary>
        private void visitor_SendCookie(CefSharp.Cookie obj)//获取cookie
        {
            var cookie = new System.Net.Cookie(obj.Name, obj.Value);
            ltcook = ltcook + obj.Name + "=" + obj.Value + "; ";
            cookie.Domain = obj.Domain;
            lock (MyCookies)
            {
                // Keys are cookie names only, so when two domains send a cookie with the same
                // name, the last one visited wins.
                if (MyCookies.ContainsKey(obj.Name))
                {
                    MyCookies[obj.Name] = obj.Value;
                }
                else
                {
                    MyCookies.Add(obj.Name, obj.Value);
                }
            }
            BaseToolsCls.container.Add(cookie);
        }
        /// <summary>
        /// Static, so every PurchaseForm instance in the process shares it; any access from CEF
        /// callback threads must take this lock.
        /// </summary>
        public static Dictionary<string, string> MyCookies = new Dictionary<string, string>();

        /// <summary>
        /// Turns CefSharp cookie visits into events, so the form can handle each cookie and the end
        /// of the visit without subclassing.
        /// </summary>
        public class CookieVisitor : ICookieVisitor
        {
            public event Action<CefSharp.Cookie> SendCookie;
            /// <summary>
            /// 遍历完所有 Cookie（遍历结束时 Dispose）
            /// </summary>
            public event Action VisitEnd;
            public void Dispose()
            {
                VisitEnd?.Invoke();
            }

            /// <summary>
            /// Setting deleteCookie to false keeps each cookie in the store, and returning true
            /// asks CEF to go on to the next cookie.
            /// </summary>
            public bool Visit(CefSharp.Cookie cookie, int count, int total, ref bool deleteCookie)
            {
                deleteCookie = false;
                SendCookie?.Invoke(cookie);
                return true;
            }
        }
        //网页加载完成事件
        private void WebBrowser1_FrameLoadEnd(object sender, FrameLoadEndEventArgs e)
        {
            // A new visitor is made on every load, so handlers from earlier loads are never
            // attached to it.
            var visitor = new CookieVisitor();
            visitor.SendCookie += visitor_SendCookie;
            var cookieManager = Cef.GetGlobalCookieManager();

            string _m_h5_tk = null;
            // The lookup runs under the same lock that visitor_SendCookie uses to write MyCookies.
            lock (MyCookies)
            {
                MyCookies.TryGetValue("_m_h5_tk", out _m_h5_tk);
            }

            // The username script runs only on the Taobao login page and only when uname has been
            // set; the value is escaped with JsText before it is placed in the script.
            if (!string.IsNullOrEmpty(uname))
            {
                if (e.Browser.MainFrame.Url.Contains("login.taobao.com/member/login.jhtml"))
                {
                    e.Browser.MainFrame.ExecuteJavaScriptAsync("document.getElementById('TPL_username_1').value='" + JsText(uname) + "'", "about:blank", 0);
                }
            }
            //判断是否登录成功
            if (e.Browser.MainFrame.Url.Contains("buy.taobao.com"))
            {
                Buyurl = true;
                // Added before the ltcook reset, and multicast delegates run in the order they
                // were added, so the full cookie string is saved first and then cleared.
                visitor.VisitEnd += () => Helper.SaveValue("logincookie", this.ltcook);
            }
            if (e.Browser.MainFrame.Url.Contains("member1.taobao.com/member/fresh/deliver_address.htm"))
            {
                visitor.VisitEnd += () => Helper.SaveValue("logincookie", this.ltcook);
            }
            if (e.Browser.MainFrame.Url.Contains("h5.m.taobao.com/awp/core/detail.htm") || e.Browser.MainFrame.Url.Contains("item.taobao.com/item.htm") || e.Browser.MainFrame.Url.Contains("detail.tmall.com/item.htm"))
            {
                goodurl = true;
            }

            // Both parts are required: the Alipay result page alone does not set zhifuflag unless
            // its URL also carries statusCode=SUCCESS.
            if (e.Browser.MainFrame.Url.Contains("alipay.com/standard/result/payResult.htm") && e.Browser.MainFrame.Url.Contains("statusCode=SUCCESS"))
            {
                zhifuflag = true;
            }
            if (e.Browser.MainFrame.Url.Contains("maliprod.alipay.com/w/trade_pay.do?") || e.Browser.MainFrame.Url.Contains("alipay.com/standard/lightpay/lightPayCashier.htm"))
            {
                fukuanflag = true;
            }
            // remakeflag and remakesub are the signals Pay waits on after it loads the memo page
            // and submits the memo form.
            if (e.Browser.MainFrame.Url.Contains("trade.taobao.com/trade/memo/update_buy_memo.htm"))
            {
                remakeflag = true;
            }
            if (e.Browser.MainFrame.Url.Contains("buyertrade.taobao.com/trade/itemlist/list_bought_items.htm"))
            {
                remakesub = true;
            }
            //Cookie 遍历完再保存登录 Cookie，之后清空，下次加载重新拼
            visitor.VisitEnd += () => ltcook = "";
            // The visit runs asynchronously; the SendCookie and VisitEnd handlers run on a CEF
            // thread, not on the UI thread.
            cookieManager.VisitAllCookies(visitor);
        }
        /// <summary>
        /// A hidden test button. It blocks the UI thread on GetSourceAsync().Result while it reads
        /// the page source.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            //获取网页的源码
            string sourceHtml = webBrowser1.GetMainFrame().GetSourceAsync().Result;
            if (sourceHtml.Contains("南郭老先生"))
            {
                string FromStr = "class=\"site-nav-login-info-nick \">";
                string ToStr = "</a>";
                string name = Helper.GetZhongjianStr(sourceHtml, FromStr, ToStr, "", "", 1, 1);
            }
        }
        //对采购软件标题进行清空
        public void qingkong(string name)
        {
            this.lb_dltb.Text = "淘宝：" + name;
        }

        //自动下单 点击立即购买
        private void Get_xiadan()
        {
            // Polls with BaseTools.wait(1) until an item page load sets goodurl; the if below is
            // then always true.
            while (!goodurl)
            {
                BaseTools.wait(1);
            }
            if (goodurl)
            {
                //获取网页的源码
                string sourceHtml = webBrowser1.GetMainFrame().GetSourceAsync().Result;
                string FromStr = "class=\"site-nav-login-info-nick \">";
                string ToStr = "</a>";
                // Reads the logged-in nick from the page header. When it is not found the result
                // is empty, and the label keeps its old text.
                string name = Helper.GetZhongjianStr(sourceHtml, FromStr, ToStr, "", "", 1, 1);
                if (name != "")
                {
                    AddLable addlabel = new AddLable(qingkong);
                    this.Invoke(addlabel, name);
                }
                //获取网页url 从源码获取店铺id和卖家id
                string curUrl = webBrowser1.GetMainFrame().Url;
               
                // Tmall pages carry the seller id as "userid=" up to ";". Other item pages first
                // try "?userId=" up to "&" and, if that lookup throws, fall back to "userId=" up
                // to "\"}". Index [0] takes the first match.
                if (curUrl.Contains("detail.tmall.com/item.htm"))
                {
                    string str1 = webBrowser1.GetMainFrame().GetSourceAsync().Result;
                    string FromStr1 = "shopId=";
                    string ToStr1 = ";";
                    shopid = BaseTools.str_FindStr(str1, FromStr1, ToStr1, 1, false, false, false, "", "", "", "")[0];
                    FromStr1 = "userid=";
                    ToStr1 = ";";
                    sellerid = BaseTools.str_FindStr(str1, FromStr1, ToStr1, 1, false, false, false, "", "", "", "")[0];
                }
                else
                {
                    try
                    {
                        string str1 = webBrowser1.GetMainFrame().GetSourceAsync().Result;
                        string FromStr1 = "shopId=";
                        string ToStr1 = ";";
                        shopid = BaseTools.str_FindStr(str1, FromStr1, ToStr1, 1, false, false, false, "", "", "", "")[0];
                        try
                        {
                            FromStr1 = "?userId=";
                            ToStr1 = "&";
                            sellerid = BaseTools.str_FindStr(str1, FromStr1, ToStr1, 1, false, false, false, "", "", "", "")[0];
                        }
                        catch (Exception)
                        {
                            FromStr1 = "userId=";
                            ToStr1 = "\"}";
                            sellerid = BaseTools.str_FindStr(str1, FromStr1, ToStr1, 1, false, false, false, "", "", "", "")[0];
                        }
                    }
                    catch (Exception)
                    {
                        // Runs on the worker thread, so this message box is not owned by the form;
                        // shopid or sellerid may stay empty after it.
                        MessageBox.Show("获取异常");
                    }
                    
                }
                string itemid = "";
                //从参数里获取商品地址进行订单匹配

                string itemUrl = Program.caigouUrl;
                string yanse = "";
                string chima = "";
                string guige = "";
                //订单的规格
                string ttguige = lb_spec.Text;

                //订单的规格名称最多分2个 订单的规格有可能为空 也可能只有一个 分成两个时，对应的是颜色和尺码
                string sku_id = null;

                // An empty spec skips SKU selection completely. "A,B" gives yanse A and chima B.
                // "A,B,C" also gives only A and B, because anything after the second comma is
                // dropped. Text without a comma becomes guige, matched on its own.
                if (!string.IsNullOrEmpty(ttguige))
                {
                    if (ttguige.Contains(","))
                    {
                        yanse = ttguige.Split(',')[0];
                        chima = ttguige.Split(',')[1];
                        //取商品的sku_id
                        sku_id = GetSkuID(itemUrl, yanse, chima, out itemid);
                    }
                    else
                    {
                        //这是把获取到的规格赋值给字符串
                        guige = ttguige;
                        sku_id = GetSkuID(itemUrl, guige, "", out itemid);
                        // Only the single-spec branch warns the user when nothing was clicked; a
                        // two-part spec that matches nothing gets no message.
                        if (sku_id == "0")
                        {
                            MessageBox.Show("规格未匹配到，请手动选择！");
                        }
                    }

                }

                // Clicks the first J_LinkBuy element right after GetSkuID returns. The SKU clicks
                // inside GetSkuID are not awaited, so the page may still be applying them.
                if (ck_lijigoumai.Checked)
                {
                    string script = "javascript:document.getElementsByClassName('J_LinkBuy')[0].click()";
                    webBrowser1.ExecuteScriptAsync(script);
                }

            }
        }
        /// <summary>
        /// Runs on the thread started by timer1. After a buy.taobao.com load, it keeps reading the
        /// page source and writing textBox1 into the memo input, whose id it finds in the text
        /// between the placeholder attribute and maxlength.
        /// </summary>
        private void AutoRemake()
        {
            while (!Buyurl)
            {
                BaseTools.wait(1);
            }
            // Buyurl is only ever set to true in this class, so this loop keeps rewriting the memo
            // field, with no pause, for as long as the thread runs.
            while (Buyurl)
            {
                String sourceHtml = webBrowser1.GetMainFrame().GetSourceAsync().Result;
                string strbegin = "placeholder=\"选填,请先和商家协商一致\"";
                string strend = "maxlength";
                string Memo = Helper.GetZhongjianStr(sourceHtml, strbegin, strend, "", "", 1, 0);
                if (Memo != "")
                {
                    // Strips the id=" prefix and the quotes from the captured attribute text,
                    // leaving the element id that the script below looks up.
                    Memo = Memo.Replace("id=\"", "").Replace("\"", "");
                }
                string cimi = textBox1.Text;
                string script = "javascript:document.getElementById('" + Memo + "').value='" + JsText(cimi) + "'";
                webBrowser1.ExecuteScriptAsync(script);
            }
        }
        /// <summary>
        /// Runs on the thread started by timer2. The first stage starts when a cashier page sets
        /// fukuanflag. The second stage, after zhifuflag, repeats the success check on each pass.
        /// Each time the source contains the Alipay payment-received text, the whole update, memo
        /// and submit sequence runs.
        /// </summary>
        private void Pay()
        {
            while (!fukuanflag)
            {
                BaseTools.wait(1);
            }
            while (fukuanflag)
            {
                string orderid = "";
                string price = "";
                string url = webBrowser1.Address;
                string strs = "";
                if (webBrowser1.Address.Contains("maliprod.alipay.com/w/trade_pay.do?") || webBrowser1.Address.Contains("alipay.com/standard/lightpay/lightPayCashier.htm"))
                {
                    // The order id shows up URL-encoded in one cashier URL form and as a plain
                    // query parameter in the other, so the start marker is chosen to fit the URL.
                    if (url.Contains("OrderId%3D"))
                    {
                        strs = "OrderId%3D";
                    }
                    else
                    {
                        strs = "orderId=";
                    }
                    string strend = "&";
                    orderid = Helper.GetZhongjianStr(url, strs, strend, "", "", 1, 0);
                    string Source = webBrowser1.GetMainFrame().GetSourceAsync().Result;
                    string strbegin1 = "<em class=\"\">";
                    string strend1 = "</em>";
                    //获取实际付款的价格
                    price = Helper.GetZhongjianStr(Source, strbegin1, strend1, "", "", 1, 0);
                }
                while (!zhifuflag)
                {
                    BaseTools.wait(1);
                }
                while (zhifuflag)
                {

                    string contentSource = webBrowser1.GetMainFrame().GetSourceAsync().Result;
                    if (contentSource.Contains("支付宝已收到您的付款"))
                    {
                        string OrderNo = Program.OrderNo;
                        string ShopName = Program.ShopName;
                        string PurchasingAccount = lb_dltb.Text.Replace("淘宝：", "");
                        string strbegin2 = "biz_order_id=";
                        string strend2 = "&";
                        // The bought order number is read from the biz_order_id= parameter in the
                        // result page source, up to the next "&".
                        string BuyOrderNo = Helper.GetZhongjianStr(contentSource, strbegin2, strend2, "", "", 1, 0);
                        //获取购买成功的订单号写入数据库
                        string sql_update = " update Order_Info set BuyOrderNo='" + SqlText(BuyOrderNo) + "',Price='" + SqlText(price) + "',PurchasingAccount='" + SqlText(PurchasingAccount) + "' where OrderNo='" + SqlText(OrderNo) + "'   ";
                        SQLiteHelper.CUDData(sql_update, Order_Db);
                        // Both flags are cleared before the memo page loads, so the waits below
                        // only respond to loads that happen after this point.
                        remakesub = false;
                        remakeflag = false;
                        string remake_url = "https://trade.taobao.com/trade/memo/update_buy_memo.htm?spm=a1z09.2.0.0.738f2e8dFprSp3&bizOrderId=" + BuyOrderNo + "&buyerId=" + sellerid + "&user_type=0&pageNum=1&auctionTitle=null&daetBegin=0&dateEnd=0&commentStatus=&sellerNick=&auctionStatus=&isArchive=false&logisticsService=&visibility=true";
                        webBrowser1.Load(remake_url);
                        //确认是否加载成功
                        while (!remakeflag)
                        {
                            BaseTools.wait(1);
                        }
                        // For example, OrderNo A1 and ShopName S give the memo #A1#S#.
                        string remake = "#" + OrderNo + "#" + ShopName + "#";
                        string script = "javascript:document.getElementById('memo').value='" + JsText(remake) + "'";
                        webBrowser1.ExecuteScriptAsync(script);
                        // ExecuteScriptAsync does not wait for the script to finish, so the waits
                        // between the memo, checkbox and submit scripts are there to keep them in
                        // order.
                        BaseTools.wait(1);
                        //勾选完成星级
                        string script1 = "javascript:document.getElementById('flag1').checked=true";
                        webBrowser1.ExecuteScriptAsync(script1);
                        BaseTools.wait(1);
                        //提交
                        string script2 = "javascript:document.getElementById('form1').submit()";
                        webBrowser1.ExecuteScriptAsync(script2);
                        // The thread waits here until FrameLoadEnd sees a load of the bought-items
                        // list page after the memo form is submitted.
                        while (!remakesub)
                        {
                            BaseTools.wait(1);
                        }
                        //提交后等待2秒钟关闭采购软件
                        BaseTools.wait(2);
                        // checkBox1 starts checked, so by default the purchase ends by calling
                        // Helper.KillProcess with "CaiGou", just as closing the form does.
                        if (checkBox1.Checked)
                        {
                            Helper.KillProcess("CaiGou");
                        }
                    }


                }

            }
        }

        //获取SKUID
        private string GetSkuID(string itemUrl, string yanse, string chima, out string itemid)
        {
            // Returns a status, not a real SKU id. It returns "0" when it clicked no option and
            // "1" when it clicked some; for a two-part spec with exactly one click, it returns an
            // empty string after a second pass. The out parameter itemid gets the URL id value, or
            // "-1" when there is none.
            string skuid = "";
            string sourceHtml = webBrowser1.GetMainFrame().GetSourceAsync().Result;
            // Each match is the HTML of one <li data-value=...> option up to its </li>. These come
            // from the page source, while the clicks below go to the live DOM.
            List<string> strguige = Helper.str_FindStr(sourceHtml, "<li data-value=", "</li>", 0, true, false, false, "", "", "", "");
            var li1 = webBrowser1.EvaluateScriptAsync("document.getElementsByTagName('li').length");
            string lilength = "";
            // Blocks until the li count comes back from the page; a null result leaves lilength
            // empty, and then all the DOM loops are skipped.
            li1.Wait();

            // Appending "&" means an id at the end of the URL is still closed off. For example
            // ...item.htm?id=123 becomes ...id=123&, which gives 123.
            string goods_id = Helper.GetZhongjianStr(itemUrl+"&", "id=", "&", "", "", 1, 1);
            if (string.IsNullOrEmpty(goods_id))
            {
                itemid = "-1";
            }
            else
            {
                itemid = goods_id;
            }

            if (li1.Result.Result != null)
            {
                lilength = li1.Result.Result.ToString();
            }
            li1.Dispose();
            string classname = "";
            int jishu = 0;
            //外国货专用匹配规格
            if (strguige.Count > 0)
            {
                // An option matches when its <span> text is exactly equal to yanse or to chima.
                // Its data-value, the text between the first pair of double quotes, is then
                // compared with the data-value of every li in the page.
                foreach (string item in strguige)
                {
                    classname = "";
                    string itemyanse = Helper.GetZhongjianStr(item, "<span>", "</span>", "", "", 1, 1);
                    if (itemyanse == yanse || itemyanse == chima)
                    {
                        string itemSkuID = Helper.GetZhongjianStr(item, "\"", "\"", "", "", 1, 1);
                        if (!string.IsNullOrEmpty(lilength))
                        {
                            for (int i = 0; i < Convert.ToInt32(lilength); i++)
                            {
                                classname = "";
                                var li2 = webBrowser1.EvaluateScriptAsync("document.getElementsByTagName('li')[" + i + "].getAttribute('data-value')");
                                li2.Wait();
                                //匹配id
                                var li3 = webBrowser1.EvaluateScriptAsync("document.getElementsByTagName('li')[" + i + "].getAttribute('class')");
                                //匹配class名
                                li3.Wait();
                                if (li3.Result.Result != null)
                                {
                                    classname = li3.Result.Result.ToString();
                                }
                                if (li2.Result.Result != null)
                                {
                                    if (itemSkuID == li2.Result.Result.ToString())
                                    {
                                        // The class comparison is exact, so an li whose class is
                                        // "tb-selected" plus another name still counts as not
                                        // selected and is clicked. Each click adds one to jishu
                                        // and is not awaited.
                                        if (classname != "tb-selected")
                                        {
                                            jishu = jishu + 1;
                                            webBrowser1.EvaluateScriptAsync("document.getElementsByTagName('li')[" + i + "].click()");
                                        }
                                    }
                                }
                                li2.Dispose();
                                li3.Dispose();
                            }
                        }
                    }
                }
            }
            // For "A,B" where both options were clicked, jishu is 2 and the result is "1". If only
            // one was clicked, jishu is 1 and the second pass runs.
            if (yanse != "" && chima != "")
            {
                if (jishu == 0)
                {
                    skuid = "0";
                }
                else if (jishu == 1)
                {
                    classname = "";
                    jishu = 0;
                    if (strguige.Count > 0)
                    {
                        foreach (string item in strguige)
                        {
                            classname = "";
                            string itemyanse = Helper.GetZhongjianStr(item, "<span>", "</span>", "", "", 1, 1);
                            // The second pass cuts each name at its first space before matching,
                            // so "XL (A)" is compared as "XL". jishu is reset first, and its count
                            // from this pass does not change the return value.
                            if (yanse.Contains(" "))
                            {
                                yanse = yanse.Split(' ')[0];
                            }
                            if (chima.Contains(" "))
                            {
                                chima = chima.Split(' ')[0];
                            }
                            if (itemyanse == yanse || itemyanse == chima)
                            {
                                string itemSkuID = Helper.GetZhongjianStr(item, "\"", "\"", "", "", 1, 1);
                                if (!string.IsNullOrEmpty(lilength))
                                {
                                    for (int i = 0; i < Convert.ToInt32(lilength); i++)
                                    {
                                        classname = "";
                                        var li2 = webBrowser1.EvaluateScriptAsync("document.getElementsByTagName('li')[" + i + "].getAttribute('data-value')");
                                        li2.Wait();
                                        //匹配id
                                        var li3 = webBrowser1.EvaluateScriptAsync("document.getElementsByTagName('li')[" + i + "].getAttribute('class')");
                                        //匹配class名
                                        li3.Wait();
                                        if (li3.Result.Result != null)
                                        {
                                            classname = li3.Result.Result.ToString();
                                        }
                                        if (li2.Result.Result != null)
                                        {
                                            if (itemSkuID == li2.Result.Result.ToString())
                                            {
                                                if (classname != "tb-selected")
                                                {
                                                    jishu = jishu + 1;
                                                    webBrowser1.EvaluateScriptAsync("document.getElementsByTagName('li')[" + i + "].click()");
                                                }

                                            }
                                        }
                                        li2.Dispose();
                                        li3.Dispose();
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    skuid = "1";
                }
            }
            else
            {
                // Single-spec case: with chima empty, only an option whose span text is empty
                // could match on chima, so the result depends on whether yanse caused a click.
                if (jishu == 0)
                {
                    skuid = "0";
                }
                else
                {
                    skuid = "1";
                }
            }
            return skuid;
        }

        /// <summary>
        /// Uses the browser's own history; nothing happens if there is no earlier page.
        /// </summary>
        private void btn_houtui_Click(object sender, EventArgs e)
        {
            webBrowser1.Back();
        }

        private void btn_Qianjin_Click(object sender, EventArgs e)
        {
            webBrowser1.Forward();

        }

        /// <summary>
        /// Reloads the main frame's current URL; the flags that page sets in FrameLoadEnd are set
        /// again when it finishes loading.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            string curUrl = webBrowser1.GetMainFrame().Url;//当前加载的地址
            webBrowser1.Load(curUrl);
            BaseTools.wait(1);
        }

        /// <summary>
        /// Starts AutoRemake about one second after load, and overwrites trd with the new thread.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            this.timer1.Stop();
            this.timer1.Dispose();
            trd = new Thread(new ThreadStart(() => AutoRemake()));
            trd.IsBackground = true;
            trd.Start();
        }

        /// <summary>
        /// Starts Pay the same way; Pay then waits for its own flags.
        /// </summary>
        private void timer2_Tick(object sender, EventArgs e)
        {
            this.timer2.Stop();
            this.timer2.Dispose();
            trd = new Thread(new ThreadStart(() => Pay()));
            trd.IsBackground = true;
            trd.Start();
        }

        /// <summary>
        /// Closing the form always calls Helper.KillProcess with "CaiGou", whether or not checkBox1
        /// is checked.
        /// </summary>
        private void PurchaseForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            Helper.KillProcess("CaiGou");
        }
    }

}
