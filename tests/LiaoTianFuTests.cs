using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using LiaoTianFu;
using TianMaoTaoBao_WholePage.common;
using Xunit;

namespace TianMaoTaoBao_WholePage.Tests
{
    /// <summary>
    /// 聊聊助手 Form1：启动、店铺列表刷新、点店铺、声音设置与试听
    /// </summary>
    public class LiaoTianFuTests : IDisposable
    {
        Form1 form;

        public LiaoTianFuTests()
        {
            Ui.Init();
            // Index 0 is the account, 7 is the expiry and 8 is the server time, all in Unix
            // seconds.
            Program.args_list = Ui.LauncherArgs().ToList();
        }

        /// <summary>像 LiaoTianFu 一样打开窗口</summary>
        void Open()
        {
            form = new Form1();
            form.zhanghao = Program.args_list[0];
            form.Expiration = Convert.ToInt32(Program.args_list[7]);
            form.Servertime = Convert.ToInt32(Program.args_list[8]);
            form.youxiaoqi = Helper.ShiJianChuoZhuanHuan(form.Expiration);
            form.Show();
        }

        public void Dispose()
        {
            form.Close();
        }

        T Control<T>(string name)
        {
            return Ui.Get<T>(form, name);
        }

        ListView List
        {
            get { return Control<ListView>("lv_DpShow"); }
        }

        void AddShop(int id, string name, string code, string unread)
        {
            SQLiteHelper.CUDData("insert into Dp_Info (id, Dp_no, code, msg_state) values (" + id + ", '" + name + "', '" + code + "', '" + unread + "')", Ui.Dir + "/dp.sqlite");
        }

        /// <summary>三家店：已授权、已失效、有未读；刷新列表</summary>
        void Refresh()
        {
            // The database is recreated on every refresh, so exactly these three shops exist.
            Ui.NewDb("dp.sqlite");
            AddShop(1, "店A", "1", "0");
            // Code "-1" should show 已失效 on red. msg_state "1" on 店C should show 有 on yellow.
            AddShop(2, "店B", "-1", "0");
            AddShop(3, "店C", "1", "1");
            // The tick handler is called directly instead of waiting for the timer.
            Ui.Call(form, "timer1_Tick", null, EventArgs.Empty);
            Assert.True(Ui.Pump(() => List.Items.Count == 3));
        }

        [Fact]
        public void StartShowsTheAccountTheShopAndTheSavedSoundSettings()
        {
            Helper.SaveValue("cb_voiceTiXing", "1");
            // "2" selects rb_ZiDingYi. "1" selects rb_MoRenTiShi, as the sound settings test
            // shows.
            Helper.SaveValue("rb_TiShi", "2");
            Helper.SaveValue("txt_mp3path", "/tmp/提示.mp3");
            Open();
            Assert.Equal("账号: user1  有效期: " + form.youxiaoqi, Control<StatusStrip>("statusStrip1").Items[0].Text);
            // The expiry is ten seconds before now (the LauncherArgs default), so the shown date
            // matches now minus ten seconds to the hour.
            Assert.Equal(DateTime.Now.AddSeconds(-10).ToString("yyyy/MM/dd HH"), form.youxiaoqi.Substring(0, 13));
            Assert.Equal("拼多多客服聊天", form.Text);
            Assert.Equal("shop_user1", List.Items[0].SubItems[1].Text);
            Assert.True(Control<CheckBox>("cb_voiceTiXing").Checked);
            Assert.True(Control<RadioButton>("rb_ZiDingYi").Checked);
            Assert.Equal("/tmp/提示.mp3", Control<TextBox>("txt_mp3path").Text);
        }

        [Fact]
        public void TheListShowsEachShopsStateUnreadAndColour()
        {
            Open();
            //控件只能在界面线程里改
            System.Windows.Forms.Control.CheckForIllegalCrossThreadCalls = true;
            try
            {
                Refresh();
            }
            finally
            {
                // Restored in finally, so a failing refresh does not leave cross-thread checks on
                // for later tests in the same process.
                System.Windows.Forms.Control.CheckForIllegalCrossThreadCalls = false;
            }
            Assert.Equal(new[] { "店A|已授权|无", "店B|已失效|无", "店C|已授权|有" }, List.Items.Cast<ListViewItem>().Select(i => string.Join("|", i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text))));
            Assert.Equal(new[] { Color.White, Color.Red, Color.Yellow }, List.Items.Cast<ListViewItem>().Select(i => i.BackColor));
        }

        [Fact]
        public void AClickOnAShopRereadsTheList()
        {
            Open();
            Refresh();
            AddShop(4, "店D", "1", "0");
            List.Items[1].Selected = true;
            // 店D was added after the refresh. It only appears if the click reads the list again.
            Ui.Call(form, "lv_DpShow_MouseClick", List, new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
            Assert.Equal(4, List.Items.Count);
            Assert.Equal("店D", List.Items[3].Text);
        }

        [Fact]
        public void SoundSettingsAreKept()
        {
            Open();
            // Unchecking then checking fires the change handler even when the saved setting
            // already had the box checked.
            Control<CheckBox>("cb_voiceTiXing").Checked = false;
            Control<CheckBox>("cb_voiceTiXing").Checked = true;
            Control<RadioButton>("rb_ZiDingYi").Checked = true;
            // The padded path should be saved trimmed.
            Control<TextBox>("txt_mp3path").Text = " /tmp/b.mp3 ";
            AppInfo saved = AppInfo.Load();
            Assert.Equal("1", saved.dic1["cb_voiceTiXing"]);
            Assert.Equal("2", saved.dic1["rb_TiShi"]);
            Assert.Equal("/tmp/b.mp3", saved.dic1["txt_mp3path"]);
            Control<RadioButton>("rb_MoRenTiShi").Checked = true;
            Assert.Equal("1", Helper.GetValue("rb_TiShi"));
        }

        [Fact]
        public void ThePromptButtonPlaysTheChosenSound()
        {
            Open();
            Control<RadioButton>("rb_MoRenTiShi").Checked = true;
            // The sound file is deleted first, so its reappearance proves this click played
            // something.
            File.Delete(Ui.SoundFile);
            Control<Button>("btn_ceshibofang").PerformClick();
            Assert.True(Ui.Pump(() => File.Exists(Ui.SoundFile) && new FileInfo(Ui.SoundFile).Length > 0));
        }
    }
}
