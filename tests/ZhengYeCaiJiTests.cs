using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using CefSharp;
using Pdd;
using Xunit;

namespace TianMaoTaoBao_WholePage.Tests
{
    /// <summary>
    /// 整页采集 Fm_UrlCaiji：打开网页、抓取、勾选删除、确定、导出、暂停继续停止、使用教程，弹出的页面在本浏览器打开
    /// </summary>
    public class ZhengYeCaiJiTests : IDisposable
    {
        /// <summary>
        /// Two items with ids 101 and 102. The title's inner span should flatten to "红色 连衣裙".
        /// </summary>
        const string SearchPage = "<div class=\"m-itemlist\"><div class=\"item J_MouserOnverReq \" data-nid=\"101\"><strong>12.50</strong><div class=\"row row-2 title\"><a href=\"#\">红色 <span class=\"H\">连衣裙</span></a></div><div class=\"wangwang\"></div></div>"
            + "<div class=\"item J_MouserOnverReq \" data-nid=\"102\"><strong>8</strong><div class=\"row row-2 title\"><a href=\"#\">白色T恤</a></div><div class=\"wangwang\"></div></div></div><div id=\"J_itemlistCont\"></div>";
        /// <summary>
        /// Titles come from the img alt text. The second item has no price element.
        /// </summary>
        const string ShopPage = "<div class=\"J_TItems\"><dl class=\"item\" data-id=\"201\"><dt><img alt=\"男鞋 A款\" src=\"a.jpg\"></dt><dd><span class=\"c-price\">99</span></dd></dl>"
            + "<dl class=\"item\" data-id=\"202\"><dt><img alt=\"男鞋 B款\" src=\"b.jpg\"></dt></dl></div><div class=\"pagination\"></div>";

        readonly PageServer server = new PageServer(new Dictionary<string, string>
        {
            { "/s.taobao.com/search", SearchPage },
            { "/shop1.taobao.com/category.htm", ShopPage },
            { "/a", "<p>a</p>" },
            { "/b", "<p>b</p>" },
        });
        readonly Fm_UrlCaiji form;
        readonly DataGridView grid;
        volatile string loaded;

        public ZhengYeCaiJiTests()
        {
            Ui.Init();
            Program.args_list = Ui.LauncherArgs().ToList();
            form = new Fm_UrlCaiji();
            form.Show();
            form.webBrowser1.FrameLoadEnd += (sender, e) => loaded = e.Browser.MainFrame.Url;
            // Waits for the form's start-up page, so later loads start from a settled browser.
            Assert.True(Ui.Pump(() => loaded != null));
            grid = Ui.Get<DataGridView>(form, "dgv_UrlCaiji");
        }

        public void Dispose()
        {
            form.Close();
            server.Dispose();
        }

        T Control<T>(string name)
        {
            return Ui.Get<T>(form, name);
        }

        void GoTo(string url)
        {
            Control<TextBox>("txt_wangzhi").Text = url;
            Control<Button>("btn_zhuandao").PerformClick();
            Assert.True(Ui.Pump(() => loaded == url));
        }

        void AddRows(int count)
        {
            // Each row is "url|title", with the URL on the local server, e.g. "…/item1|商品1".
            List<string> rows = Enumerable.Range(1, count).Select(i => server.Root + "item" + i + "|商品" + i).ToList();
            Ui.Call(form, "Bing_dv", rows, "");
        }

        string[] Column(int index)
        {
            return grid.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[index].Value)).ToArray();
        }

        void ClickCell(int column, int row)
        {
            Ui.Call(form, "dgv_UrlCaiji_CellContentClick", grid, new DataGridViewCellEventArgs(column, row));
        }

        [Fact]
        public void GoToLoadsTheAddressAndBackReturns()
        {
            AddRows(2);
            GoTo(server.Root + "a");
            // Going to a new address clears the grid and resets the header count to "共0".
            Assert.Equal(0, grid.Rows.Count);
            Assert.Equal("共0", grid.Columns[0].HeaderText);
            GoTo(server.Root + "b");
            Assert.Equal("<p>b</p>", form.webBrowser1.GetMainFrame().GetSourceAsync().Result);
            Control<Button>("btn_houtui").PerformClick();
            Assert.True(Ui.Pump(() => loaded == server.Root + "a"));
            Assert.Equal(server.Root + "a", Control<TextBox>("txt_wangzhi").Text);
            Control<Button>("btn_Qianjin").PerformClick();
            Assert.True(Ui.Pump(() => loaded == server.Root + "b"));
            Assert.Equal(server.Root + "b", Control<TextBox>("txt_wangzhi").Text);
        }

        [Theory]
        [InlineData("s.taobao.com/search?q=x", "101|红色 连衣裙", "102|白色T恤")]
        [InlineData("shop1.taobao.com/category.htm", "201|男鞋 A款", "202|男鞋 B款")]
        public void GrabTurnsThePageIntoRows(string path, string first, string second)
        {
            GoTo(server.Root + path);
            Control<Button>("btn_zhuaqu").PerformClick();
            // The button is disabled while the grab runs and enabled again when it ends.
            Assert.False(Control<Button>("btn_zhuaqu").Enabled);
            Assert.True(Ui.Pump(() => Control<Button>("btn_zhuaqu").Enabled));
            Assert.Equal(new[] { "1", "2" }, Column(0));
            Assert.Equal(new[] { first.Split('|')[1], second.Split('|')[1] }, Column(2));
            // Ids become item.taobao.com addresses whichever server served the page.
            Assert.Equal(new[] { "https://item.taobao.com/item.htm?id=" + first.Split('|')[0], "https://item.taobao.com/item.htm?id=" + second.Split('|')[0] }, Column(3));
            Assert.Equal("正在抓取第1页，请等待...", Control<Label>("lbl_jindu").Text);
            // The progress label must hide within ten seconds after the grab.
            Assert.True(Ui.Pump(() => !Control<Label>("lbl_jindu").Visible, 10));
        }

        [Fact]
        public void APopupOpensInTheSameBrowser()
        {
            IWebBrowser newBrowser;
            bool noJavascriptAccess = false;
            // Returning true with no new browser cancels the popup. Its address is expected to
            // load in this browser instead.
            Assert.True(form.webBrowser1.LifeSpanHandler.OnBeforePopup(form.webBrowser1, form.webBrowser1, form.webBrowser1.MainFrame, server.Root + "b", "_blank", WindowOpenDisposition.NewForegroundTab, true, null, null, null, ref noJavascriptAccess, out newBrowser));
            Assert.Null(newBrowser);
            Assert.True(Ui.Pump(() => loaded == server.Root + "b"));
            Assert.Equal(server.Root + "b", Control<TextBox>("txt_wangzhi").Text);
        }

        [Fact]
        public void RowsAreTickedDeletedAndRenumbered()
        {
            AddRows(4);
            Control<Button>("btn_Quanxuan").PerformClick();
            Assert.All(Column(1), v => Assert.Equal("True", v));
            Control<Button>("btn_FanXuan").PerformClick();
            Assert.All(Column(1), v => Assert.Equal("False", v));
            ClickCell(1, 2);
            Assert.Equal(new[] { "False", "False", "True", "False" }, Column(1));
            // A click in column 4 deletes that row. The rest are renumbered and the header count
            // drops to 3.
            ClickCell(4, 0);
            Assert.Equal(new[] { "1", "2", "3" }, Column(0));
            Assert.Equal("共3", grid.Columns[0].HeaderText);
            Control<Button>("btn_del_goods").PerformClick();
            // 商品1 was removed by the row click and 商品3 was the ticked row, so 商品2 and 商品4 remain.
            Assert.Equal(new[] { "商品2", "商品4" }, Column(2));
            Assert.Equal(new[] { "1", "2" }, Column(0));
            Assert.Equal("共2", grid.Columns[0].HeaderText);
            // A click in column 3 opens that row's URL, here item4, in the browser.
            ClickCell(3, 1);
            Assert.Equal(server.Root + "item4", Control<TextBox>("txt_wangzhi").Text);
            Assert.True(Ui.Pump(() => loaded == server.Root + "item4"));
            //表头的全选框勾的是勾选列
            Ui.Call(form, "AddFullSelect");
            grid.Controls.OfType<CheckBox>().Single().Checked = true;
            Assert.Equal(new[] { "True", "True" }, Column(1));
            Assert.Equal(new[] { "1", "2" }, Column(0));
        }

        [Fact]
        public void ConfirmAppendsTheTickedUrlsAndSignals()
        {
            // Both files are deleted first, so the absence check and the appended text belong to
            // this test.
            File.Delete(Ui.Dir + "/GoodUrls.txt");
            File.Delete(Ui.Dir + "/Config.ini");
            AddRows(3);
            // With nothing ticked a message box appears, so the click runs under Modal.
            Ui.Modal(Control<Button>("btn_Enter").PerformClick);
            Assert.True(Ui.MessageBoxShown("请选择商品"));
            Assert.False(File.Exists(Ui.Dir + "/GoodUrls.txt"));
            ClickCell(1, 0);
            ClickCell(1, 2);
            Control<Button>("btn_Enter").PerformClick();
            // Each ticked URL is followed by "\r\n", in row order.
            Assert.Equal(server.Root + "item1\r\n" + server.Root + "item3\r\n", File.ReadAllText(Ui.Dir + "/GoodUrls.txt"));
            Assert.Contains("SendUrl=1", File.ReadAllLines(Ui.Dir + "/Config.ini"));
        }

        [Fact]
        public void ExportWritesTheTickedUrlsToTheChosenFile()
        {
            string path = Ui.Dir + "/export.txt";
            File.Delete(path);
            AddRows(2);
            ClickCell(1, 1);
            // Set before the click. Modal's timer fills the save dialog with this path and presses
            // save.
            Ui.SaveAs = path;
            Ui.Modal(Control<Button>("btn_DaoChu").PerformClick);
            Assert.Equal(server.Root + "item2\r\n", File.ReadAllText(path));
            Assert.True(Ui.MessageBoxShown("导入文件成功!"));
        }

        [Fact]
        public void PauseHoldsTheGrabUntilContinueAndStopEnablesTheButtons()
        {
            GoTo(server.Root + "s.taobao.com/search?q=x");
            Control<Button>("btn_zhuaqu").PerformClick();
            Control<Button>("btn_zanting").PerformClick();
            // Two seconds with the grab paused. Fewer than two rows shows the pause held.
            Ui.Pump(() => false, 2);
            Assert.True(grid.Rows.Count < 2);
            Control<Button>("btn_jixu").PerformClick();
            Assert.True(Ui.Pump(() => grid.Rows.Count == 2 && Control<Button>("btn_zhuaqu").Enabled));
            // Page "a" has no items, so this grab is stopped while it is still running.
            GoTo(server.Root + "a");
            Control<Button>("btn_zhuaqu").PerformClick();
            Assert.False(Control<Button>("btn_Enter").Enabled);
            Control<Button>("btn_stop").PerformClick();
            Assert.True(Control<Button>("btn_Enter").Enabled);
            Assert.True(Control<Button>("btn_zhuaqu").Enabled);
            Assert.Equal("1", Ui.Get<string>(form, "stop_state"));
            Assert.True(Ui.Pump(() => !Control<Button>("btn_zanting").Enabled));
        }

        [Fact]
        public void PauseAfterAFailedGrabDoesNotThrow()
        {
            //首页还没加载完就抓取：抓取线程出错结束
            Fm_UrlCaiji early = new Fm_UrlCaiji();
            early.Show();
            Ui.Get<Button>(early, "btn_zhuaqu").PerformClick();
            // Waits until the grab thread is dead. Pause and continue then run against a thread
            // that has already ended.
            Assert.True(Ui.Pump(() => Ui.MessageBoxShown("抓取出错！") && !Ui.Get<Thread>(early, "thr").IsAlive));
            Ui.Get<Button>(early, "btn_zanting").PerformClick();
            Ui.Get<Button>(early, "btn_jixu").PerformClick();
            early.Close();
        }

        [Fact]
        public void AgentTwentyFiveIsToldToAskSupportForTheTutorial()
        {
            // The agent is argument [1].
            Program.args_list = Ui.LauncherArgs(agent: "25").ToList();
            Ui.Modal(() => Ui.Call(form, "linkLabel1_LinkClicked", null, null));
            Assert.True(Ui.MessageBoxShown("请联系客服获取教程"));
        }
    }
}
