using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Net;
using System.Text;
using TianMaoTaoBao_WholePage.common;
using TianMaoTaoBao_WholePage.Model;
using Xunit;

namespace TianMaoTaoBao_WholePage.Tests
{
    /// <summary>
    /// 采购账号入库、HttpHelper 提交表单、取中间字符串、数字判断与 INIhelp
    /// </summary>
    public class HelperTests
    {
        public HelperTests()
        {
            Ui.Init();
        }

        [Fact]
        public void InsInfoAddsAPurchaseAccount()
        {
            string db = Ui.NewDb("Purchase.sqlite");
            Helper.Ins_Info(new PurchaseModel { PurchasePlatformType = "1", PurchaseLoginCode = "a" });
            // The second insert gets id 2. The apostrophe in the login code checks that the value
            // survives quoting.
            int id = Helper.Ins_Info(new PurchaseModel { PurchasePlatformType = "2", PurchaseLoginCode = "o'neil", PurchaseLoginCodeNickname = "小王", IsDefault = "1" });
            Assert.Equal(2, id);
            DataRow row = SQLiteHelper.QueryData("select * from Purchase_Info where id = 2", db).Rows[0];
            Assert.Equal("o'neil", row["PurchaseLoginCode"]);
            Assert.Equal("小王", row["PurchaseLoginCodeNickname"]);
            // PddToken is not set on the model and is read back as an empty string.
            Assert.Equal("", row["PddToken"]);
        }

        [Fact]
        public void HttpPostSendsTheFormAndReadsTheAnswerInItsEncoding()
        {
            string seen = null;
            using (PageServer server = new PageServer(context =>
            {
                HttpListenerRequest request = context.Request;
                // The body is decoded as GBK, so "淘宝" only round-trips if HttpPost encodes the
                // form in the charset it is given.
                seen = new StreamReader(request.InputStream, Encoding.GetEncoding("gbk")).ReadToEnd() + "|" + request.ContentType + "|" + request.Headers["Cookie"] + "|" + request.Headers["X-CSRF-Token"] + "|" + request.UrlReferrer;
                PageServer.Write(context.Response, "{\"domain\":\"店铺\"}", "gbk");
            }))
            {
                Dictionary<string, string> headers = new Dictionary<string, string> { { "X-CSRF-Token", "t1" } };
                string answer = HttpHelper.HttpPost(server.Root + "post", "shop=淘宝&a=1", "gbk", "sid=9", "http://ref.example/", server.Root.Substring(7).TrimEnd('/'), headers);
                Assert.Equal("{\"domain\":\"店铺\"}", answer);
                Assert.Equal("shop=淘宝&a=1|application/x-www-form-urlencoded|sid=9|t1|http://ref.example/", seen);
            }
        }

        [Fact]
        public void GetDominStrSaysCookieExpiredWhenTheServiceFails()
        {
            string name = "";
            Assert.Equal("cookie失效", Helper.GetDominStr("https://shop1.taobao.com", "t", "c", "1", ref name));
        }

        [Fact]
        public void GetZhongjianStrTakesTheTextAfterTheLeftMarkerUpToTheRightOne()
        {
            //倒查：最后一个左标记之后
            Assert.Equal("b", Helper.GetZhongjianStr("[a] [b]", "[", "]", "", "", 0, 1));
            //右标记不在：空
            Assert.Equal("", Helper.GetZhongjianStr("lightPayCashier.htm?orderId=778899", "orderId=", "&", "", "", 1, 0));
        }

        [Fact]
        public void JudgeNumChecksEveryCharacter()
        {
            Assert.True(Helper.Judge_num("123"));
            Assert.False(Helper.Judge_num("12a"));
        }

        [Fact]
        public void IniSetValueReplacesOnlyItsKey()
        {
            // Both sections hold SendUrl. Only the one under [Config] may change, so the [Other]
            // value 7 must stay.
            File.WriteAllText(Ui.Dir + "/Config.ini", "[Other]\nSendUrl=7\n[Config]\nSendUrl=0\nName=x\n");
            INIhelp.SetValue("SendUrl", "1");
            Assert.Equal(new[] { "[Other]", "SendUrl=7", "[Config]", "SendUrl=1", "Name=x" }, File.ReadAllLines(Ui.Dir + "/Config.ini"));
        }
    }
}
