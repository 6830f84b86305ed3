using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using TianMaoTaoBao_WholePage.common;
using Xunit;

namespace TianMaoTaoBao_WholePage.Tests
{
    /// <summary>
    /// 采购 PurchaseForm：订单显示、自动下单、付款记录、登录 Cookie
    /// </summary>
    public class CaiGouTests : IDisposable
    {
        /// <summary>
        /// The page carries a nick, a shopId inside g_config and a userId in the shop link. The
        /// tests expect "淘宝：买家小张", shopid "123" and sellerid "456" from it.
        /// </summary>
        const string ItemPage = "<a class=\"site-nav-login-info-nick \">买家小张</a><script>g_config={shopId=123;};</script><a href=\"//shop1.taobao.com/?userId=456&x=1\">店</a>";
        const string Cashier = "excashier.alipay.com/standard/lightpay/lightPayCashier.htm?orderId=778899&x=1";
        const string Result = "excashier.alipay.com/standard/result/payResult.htm?statusCode=SUCCESS";

        /// <summary>
        /// Pages are keyed by path only, so query strings are ignored. With four pages the server's
        /// cookie is "_tb_token_=t4", which the login cookie test depends on.
        /// </summary>
        readonly PageServer server = new PageServer(new Dictionary<string, string>
        {
            { "/item.taobao.com/item.htm", ItemPage },
            { "/buy.taobao.com/auction/buy_now.jhtml", "<p>buy</p>" },
            { "/excashier.alipay.com/standard/lightpay/lightPayCashier.htm", "<p>应付<em class=\"\">35.80</em></p>" },
            { "/excashier.alipay.com/standard/result/payResult.htm", "<p>支付宝已收到您的付款</p><a href=\"https://trade.taobao.com/trade/detail?biz_order_id=55667788&x=1\">订单</a>" },
        });
        readonly string orderDb;
        PurchaseForm form;
        volatile string loaded;

        public CaiGouTests()
        {
            Ui.Init();
            orderDb = Ui.NewDb("Order.sqlite");
            string thumb = Ui.Dir + "/thumb.png";
            using (Bitmap bitmap = new Bitmap(3, 2))
            {
                bitmap.Save(thumb, System.Drawing.Imaging.ImageFormat.Png);
            }
            // The thumbnail is stored as a file URI to a 3×2 PNG, so the picture box size check
            // proves the image was loaded from this row.
            SQLiteHelper.CUDData("insert into Order_Info (OrderNo, Thumb_url, Spec1, Number, Price, ReceiverPeople, ReceiverPhone, ReceiverAddress, PddRemake) values ('A1', '" + new Uri(thumb).AbsoluteUri + "', '红色,XL', '2', '19.90', '张三', '13800000000', '北京市', '尽快发货')", orderDb);
            Program.OrderNo = "A1";
            Program.ShopName = "店1";
            Program.caigouUrl = server.Root + "item.taobao.com/item.htm?id=1";
        }

        /// <summary>像 CaiGou 一样打开采购窗口，等它认出商品页；keepPay 为假时不启动付款线程</summary>
        void Open(bool keepPay)
        {
            // Creating the folder first lets the recursive Delete run without a missing-folder
            // exception. The Cache checks afterwards then only see what this form created.
            Directory.CreateDirectory(Ui.Dir + "/Cache");
            Directory.Delete(Ui.Dir + "/Cache", true);
            form = new PurchaseForm();
            form.Show();
            form.webBrowser1.FrameLoadEnd += (sender, e) => loaded = e.Browser.MainFrame.Url;
            Ui.Get<Timer>(form, "timer1").Stop();
            if (!keepPay)
            {
                // Per the summary above, timer2 starts the payment thread. Only the paid-order
                // test leaves it running.
                Ui.Get<Timer>(form, "timer2").Stop();
            }
            Assert.True(Ui.Pump(() => Label("lb_dltb") == "淘宝：买家小张"));
        }

        string Label(string name)
        {
            return Ui.Get<Control>(form, name).Text;
        }

        void Load(string path)
        {
            form.webBrowser1.Load(server.Root + path);
            // Waits for the load of this exact address. The handler writes loaded outside the pump
            // loop, so the field is volatile.
            Assert.True(Ui.Pump(() => loaded == server.Root + path));
        }

        void Set(string flag, bool value)
        {
            typeof(PurchaseForm).GetField(flag, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(form, value);
        }

        public void Dispose()
        {
            form.Close();
            server.Dispose();
        }

        [Fact]
        public void TheOrderIsShownAndThePurchasePageOpensWithTheTaobaoCache()
        {
            Open(false);
            Assert.Equal("红色,XL", Label("lb_spec"));
            Assert.Equal("2", Label("lb_num"));
            Assert.Equal("19.90", Label("lb_price"));
            Assert.Equal("张三", Label("lb_shouhuoren"));
            Assert.Equal("13800000000", Label("lb_mobile"));
            Assert.Equal("北京市", Label("textBox2"));
            Assert.Equal("尽快发货", Label("textBox1"));
            Assert.Equal(new Size(3, 2), Ui.Get<PictureBox>(form, "pictureBox1").Image.Size);
            Assert.Equal(Program.caigouUrl, Label("txt_wangzhi"));
            Assert.True(Directory.Exists(Ui.Dir + "/Cache/Taobao"));
            Assert.False(Directory.Exists(Ui.Dir + "/Cache/Pdd"));
        }

        [Fact]
        public void TheItemPageGivesTheNickTheShopAndAnUnmatchedSpecMessage()
        {
            SQLiteHelper.CUDData("update Order_Info set Spec1 = '红色'", orderDb);
            Open(false);
            Assert.True(Ui.Pump(() => Ui.MessageBoxShown("规格未匹配到，请手动选择！")));
            Assert.Equal("123", Ui.Get<string>(form, "shopid"));
            Assert.Equal("456", Ui.Get<string>(form, "sellerid"));
        }

        [Fact]
        public void ThePaidOrderIsWrittenBackAndTheMemoPageOpens()
        {
            Open(true);
            Load(Cashier);
            // A fixed three-second wait with a never-true condition. It gives the payment thread
            // time on the cashier page, where the paid amount 35.80 is shown, before the result
            // page replaces it.
            Ui.Pump(() => false, 3);
            Load(Result);
            Assert.True(Ui.Pump(() => Ui.Get<bool>(form, "remakeflag")));
            DataRow row = SQLiteHelper.QueryData("select * from Order_Info where OrderNo = 'A1'", orderDb).Rows[0];
            Assert.Equal("55667788", row["BuyOrderNo"]);
            Assert.Equal("35.80", row["Price"]);
            Assert.Equal("买家小张", row["PurchasingAccount"]);
            Assert.StartsWith("https://trade.taobao.com/trade/memo/update_buy_memo.htm?", form.webBrowser1.Address);
            // buyerId is 456, the userId parsed from the item page's shop link. bizOrderId is
            // 55667788, from the result page's biz_order_id.
            Assert.Contains("&bizOrderId=55667788&buyerId=456&", form.webBrowser1.Address);
            //放走付款线程
            Set("zhifuflag", false);
            Set("fukuanflag", false);
            Set("remakesub", true);
        }

        [Fact]
        public void TheLoginCookieIsKeptOnTheBuyPage()
        {
            Open(false);
            // Cleared first, so the value read afterwards can only come from this load.
            Helper.SaveValue("logincookie", "");
            Load("buy.taobao.com/auction/buy_now.jhtml");
            // Four pages on the server, so the cookie is t4. The trailing "; " is part of the
            // stored form.
            Assert.Equal("_tb_token_=t4; ", Helper.GetValue("logincookie"));
        }
    }
}
