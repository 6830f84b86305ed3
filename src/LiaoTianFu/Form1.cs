using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Threading;
using TianMaoTaoBao_WholePage;
using TianMaoTaoBao_WholePage.common;
using System.IO;
using System.Data.SQLite;

namespace LiaoTianFu
{
    public partial class Form1 : Form
    {
        private List<IntPtr> list_Child_jubing = new List<IntPtr>();
        /// <summary>
        /// Shop key mapped to the handle of its embedded child window.
        /// </summary>
        private Dictionary<string, IntPtr> dic_jubing = new Dictionary<string, IntPtr>();

        //此变量用于保存打开的子窗体在哪一个
        private IntPtr lastjubing;
        private int fu_Hight = 0;//记录父窗体窗体的高度
        private int fu_Width = 0;//记录父窗体的宽度

        [DllImport("user32.dll", EntryPoint = "FindWindow")]
        public static extern IntPtr FindWindow(string lpClassName, string lpWindowName);
        [DllImport("user32.dll", EntryPoint = "IsWindow", CharSet = CharSet.Auto)]
        public static extern int IsWindow(IntPtr hWnd);

        [DllImport("user32.dll", EntryPoint = "FindWindowEx")]
        private static extern System.IntPtr FindWindowEx(System.IntPtr hwndParent, System.IntPtr hwndChildAfter, string lpszClass, string lpszWindow);

        [DllImport("user32.dll", SetLastError = true)]
        static extern long SetParent(IntPtr hWndChild, IntPtr hWndNewParent);
        [DllImport("user32.dll", EntryPoint = "GetWindowLong")]
        public static extern int GetWindowLong(IntPtr hWnd, int nIndex);
        [DllImport("user32.dll", EntryPoint = "SetWindowLong")]
        public static extern int SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong);

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern int MoveWindow(IntPtr hWnd, int x, int y, int nWidth, int nHeight, bool BRePaint);

        /// <summary>
        /// 到期时间
        /// </summary>
        public double Expiration = 0;

        /// <summary>
        /// 服务器当前时间
        /// </summary>
        public double Servertime = 0;
        /// <summary>
        /// 账号
        /// </summary>
        public string zhanghao = "";


        /// <summary>
        /// 有效期
        /// </summary>
        public string youxiaoqi = "";


        private double daoqi_time_ = 0;
        private double fuwuqi_time_ = 0;
        /// <summary>
        /// 父句柄
        /// </summary>
        private IntPtr fujubing = new IntPtr(0);//父窗体句柄
        /// <summary>
        /// 子窗体嵌入父窗体的句柄
        /// </summary>
        private IntPtr QianRujubing = new IntPtr(0);//嵌入点窗口句柄

        public Form1()
        {
            InitializeComponent();




        }

        private void Form1_Load(object sender, EventArgs e)
        {
            try
            {

                toolStripStatusLabel1.Text = "账号: " + zhanghao.Replace("\r", "").Replace("\n", "") + "  有效期: " + youxiaoqi;
                toolStripStatusLabel2.Text = "12345678901";
                // Must stay before Bindcontrol, which looks this form up by this exact title.
                this.Text = "拼多多客服聊天";

                // timer4 advances these copies, not the public fields.
                daoqi_time_ = this.Expiration;
                fuwuqi_time_ = this.Servertime;

                Bindcontrol();
                //设置声音提醒

                if (Helper.GetValue("cb_voiceTiXing") == "1")
                {
                    cb_voiceTiXing.Checked = true;
                }

                // rb_TiShi: "1" is the default sound, "2" the custom file. Setting Checked fires
                // CheckedChanged, which writes the same value back.
                if (Helper.GetValue("rb_TiShi") == "1")
                {
                    rb_MoRenTiShi.Checked = true;
                }
                else if (Helper.GetValue("rb_TiShi") == "2")
                {
                    rb_ZiDingYi.Checked = true;
                }

                // Fires TextChanged, which saves the trimmed text again.
                txt_mp3path.Text = Helper.GetValue("txt_mp3path");

            }
            catch (Exception ex)
            {
                MessageBox.Show("程序出错！");
                Helper.jilu_error(ex.Message + "|" + ex.StackTrace, "Form1_Load");
            }
        }


        private void Bindcontrol()
        {


            lv_DpShow.Items.Clear();



            List<string> list = new List<string>();

            #region

            int li = 0;

            ListViewItem lv = new ListViewItem();
            lv.Text = (li + 1).ToString();
            lv.SubItems.Add("shop_user1");

            lv.SubItems.Add("已授权");
            lv_DpShow.Items.Add(lv);

            #endregion
            list.Add("shop_user1");
            // Finds this form by its title, so Form1_Load must set this.Text to the same string
            // before calling Bindcontrol.
            fujubing = FindWindow(null, "拼多多客服聊天");                         //父窗体
            // The embed target is groupBox1, found by its caption. Changing groupBox1.Text breaks
            // the lookup.
            QianRujubing = FindWindowEx(fujubing, (IntPtr)0, null, "等待嵌入");


            for (int i = 0; i < list.Count; i++)
            {
                Process exep = StartProc(Directory.GetCurrentDirectory() + "\\Child_page.exe", list[i]);

                IntPtr jubing = DengDaiJubing(exep);

                SetParent(jubing, QianRujubing);
                MoveWindow(jubing, 0, 0, 1325, 660, true);

                // If a key repeats, the first handle is kept.
                if (!dic_jubing.ContainsKey(list[i]))
                {
                    dic_jubing.Add(list[i], jubing);
                }
                // The last child embedded is treated as the one on show. Every child is placed at
                // 0,0.
                lastjubing = jubing;
            }



            // Persists the shop-to-handle map.
            TianMaoTaoBao_WholePage.Program.appInfo.dic_jubing = dic_jubing;
            TianMaoTaoBao_WholePage.Program.appInfo.Save();

            // Sizes used by the switch code. They stay 0 until Bindcontrol has run.
            fu_Width = groupBox1.Width;//记录父窗体的宽度
            fu_Hight = groupBox1.Height;//记录父窗体窗体的高度
        }



        /// <summary>
        /// 启动进程
        /// </summary>
        /// <param name="ProcName">进程名称＋路径</param>
        /// <param name="args">传递的参数</param>
        /// <returns>启动的进程，启动不了时为 null</returns>
        public static Process StartProc(string ProcName, string args)
        {
            Process exep = new Process();
            exep.StartInfo.FileName = ProcName;
            exep.StartInfo.Arguments = args;

            try
            {
                // Children start minimized. Only Win32Exception is turned into null. Other
                // exceptions reach the caller.
                exep.StartInfo.WindowStyle = ProcessWindowStyle.Minimized;//窗口最小化
                exep.Start();
                return exep;
            }
            catch (System.ComponentModel.Win32Exception)
            {
                //此异常发生在用户点取消时
                return null;
            }
        }

        /// <summary>
        /// 等子窗体 chatOnline 出来（最多 30 秒），返回它的句柄；进程没起来或已退出时为 0
        /// </summary>
        /// <param name="exep">子窗体进程</param>
        private static IntPtr DengDaiJubing(Process exep)
        {
            IntPtr jubing = IntPtr.Zero;
            // Polls every 100 ms, at most 300 times (about 30 s). It stops early once the window
            // shows up, or when the process is null or has exited. The window is found by its
            // title, not by process.
            for (int i = 0; i < 300 && jubing == IntPtr.Zero && exep != null && !exep.HasExited; i++)
            {
                Thread.Sleep(100);
                jubing = FindWindow(null, "chatOnline");
            }
            return jubing;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            IntPtr fujubing = FindWindow(null, "测试父窗体");                         //父窗体

            IntPtr QianRujubing = FindWindowEx(fujubing, (IntPtr)0, null, "等待嵌入");   //嵌入窗体


            MessageBox.Show(QianRujubing.ToString());
            IntPtr jubing = FindWindow(null, "测试子窗体");//子窗体
            MessageBox.Show(jubing.ToString());
            SetParent(jubing, QianRujubing);

        }

        private void btn_Dp1_Click(object sender, EventArgs e)
        {
            try
            {
                if (lastjubing != dic_jubing["shop_user1"])
                {
                    // Switching hides the old child by moving it just outside the area, at
                    // (fu_Width + 1, fu_Hight + 1). For a 1325×654 group box that is (1326, 655).
                    // The chosen child is then moved to 0,0.
                    MoveWindow(lastjubing, fu_Width + 1, fu_Hight + 1, fu_Width, fu_Hight, true);
                    MoveWindow(dic_jubing["shop_user1"], 0, 0, fu_Width, fu_Hight, true);
                    lastjubing = dic_jubing["shop_user1"];

                }

            }
            catch (Exception ex)
            {


            }

        }

        private void btn_Dp2_Click(object sender, EventArgs e)
        {
            try
            {

                if (lastjubing != dic_jubing["shop_user2"])
                {

                    MoveWindow(lastjubing, fu_Width + 1, fu_Hight + 1, fu_Width, fu_Hight, true);
                    MoveWindow(dic_jubing["shop_user2"], 0, 0, fu_Width, fu_Hight, true);
                    lastjubing = dic_jubing["shop_user2"];
                }
            }
            catch (Exception ex)
            {


            }

        }

        private void Form1_FormClosed(object sender, FormClosedEventArgs e)
        {



            // Child processes are ended by process name when this form closes.
            Helper.KillProcess("Child_page");
            Helper.KillProcess("面兜兜shoppe聊聊助手");

        }




        /// <summary>
        /// 选项卡变化时候切换页面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lv_DpShow_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                string iskehuan = "1";
                if (iskehuan == "1")
                {
                    if (lv_DpShow.SelectedItems.Count > 0)
                    {
                        if (e.Button == MouseButtons.Left)
                        {
                            // Tag holds the Dp_Info id that chongxinLv puts on each row.
                            string dp_id = Convert.ToString(lv_DpShow.SelectedItems[0].Tag);
                            // Single quotes are doubled so the id stays one SQL string literal.
                            string chaXunSql = "select * from  Dp_Info  where id='" + dp_id.Replace("'", "''") + "' ";
                            string cc_sqliteYuanpath = System.IO.Directory.GetCurrentDirectory() + "\\dp.sqlite";
                            System.Data.DataTable dt_Dp_Info = SQLiteHelper.QueryData(chaXunSql, cc_sqliteYuanpath);
                            if (dt_Dp_Info != null && dt_Dp_Info.Rows.Count > 0)
                            {
                                string Dp_no = dt_Dp_Info.Rows[0]["Dp_no"].ToString();
                                if (dic_jubing.ContainsKey(Dp_no))
                                {
                                    if (lastjubing != dic_jubing[Dp_no])
                                    {
                                        // Same switch as above. It only happens when the clicked
                                        // shop's key has an embedded window and is not already
                                        // shown.
                                        MoveWindow(lastjubing, fu_Width + 1, fu_Hight + 1, fu_Width, fu_Hight, true);
                                        MoveWindow(dic_jubing[Dp_no], 0, 0, fu_Width, fu_Hight, true);
                                        lastjubing = dic_jubing[Dp_no];

                                    }
                                }
                            }
                            // After every left click the list is rebuilt from the database on the
                            // UI thread.
                            lv_DpShow.Items.Clear();

                            chongxinLv();
                        }

                    }

                }
                else
                {
                    return;
                }


            }
            catch (Exception ex)
            {


            }

        }




        /// <summary>
        /// 重新刷新授权列表
        /// </summary>
        private void chongxinLv()
        {
            try
            {
                // chongxinLv runs on a worker thread from timer1, so UI work and sound go through
                // Invoke with these delegates.
                PalyMp3dele bofang = new PalyMp3dele(boFangMp3);//跨线程不安全问题

                string cc_sqliteYuanpath = System.IO.Directory.GetCurrentDirectory() + "\\dp.sqlite";
                //检查数据库有没有，没有返回
                if (!File.Exists(cc_sqliteYuanpath))
                {
                    return;
                }

                int meiyoushouquan = 0;
                int weidu = 0;

                List<ListViewItem> list_lv = new List<ListViewItem>();
                string chaXunSql = "select * from Dp_Info";

                System.Data.DataTable dt_Dp_List = SQLiteHelper.QueryData(chaXunSql, cc_sqliteYuanpath);
                if (dt_Dp_List != null && dt_Dp_List.Rows.Count > 0)
                {
                    weidu = 0;
                    for (int i = 0; i < dt_Dp_List.Rows.Count; i++)
                    {

                        ListViewItem lv = new ListViewItem();
                        lv.Text = dt_Dp_List.Rows[i]["Dp_no"].ToString();

                        // code "1" means authorised, and anything else is shown as expired.
                        // msg_state "1" means unread messages.
                        lv.SubItems.Add(dt_Dp_List.Rows[i]["code"].ToString() == "1" ? "已授权" : "已失效");  //code=1授权成功。-1失效
                        lv.SubItems.Add(dt_Dp_List.Rows[i]["msg_state"].ToString() == "1" ? "有" : "无");


                        if (dt_Dp_List.Rows[i]["code"].ToString() != "1")
                        {
                            lv.BackColor = Color.Red;
                            meiyoushouquan = 1;
                        }

                        // Checked after the authorisation test, so a row that is both unauthorised
                        // and unread ends up yellow, not red.
                        if (dt_Dp_List.Rows[i]["msg_state"].ToString() == "1")
                        {
                            lv.BackColor = Color.Yellow;

                            // Invoke needs a window handle. Before it exists, sounds and list
                            // updates are skipped.
                            if (this.IsHandleCreated)
                            {
                                // weidu makes the unread sound play at most once per refresh,
                                // however many rows are unread.
                                if (weidu == 0)
                                {
                                    this.Invoke(bofang, Directory.GetCurrentDirectory() + "\\虾皮未读提醒.mp3");
                                    weidu = 1;
                                }

                            }

                        }
                        else if (dt_Dp_List.Rows[i]["code"].ToString() == "1")
                        {
                            lv.BackColor = Color.White;
                        }


                        lv.Tag = dt_Dp_List.Rows[i]["id"].ToString();
                        list_lv.Add(lv);
                    }

                    if (this.IsHandleCreated)
                    {
                        AddLvv addlv = new AddLvv(AddLv);//跨线程不安全问题
                        this.Invoke(addlv, list_lv);
                    }


                    // One alert per refresh if any row is unauthorised. rb_TiShi "1" plays the
                    // bundled file and "2" plays the custom path. Any other value plays nothing.
                    if (meiyoushouquan == 1)
                    {
                        if (Helper.GetValue("cb_voiceTiXing") == "1")
                        {
                            //播放声音


                            //播放默认声音
                            if (Helper.GetValue("rb_TiShi") == "1")
                            {

                                if (this.IsHandleCreated)
                                {
                                    this.Invoke(bofang, Directory.GetCurrentDirectory() + "\\DxTiShi.mp3");
                                }

                            }
                            else if (Helper.GetValue("rb_TiShi") == "2")
                            {
                                //自定义连接

                                if (this.IsHandleCreated)
                                {
                                    this.Invoke(bofang, Helper.GetValue("txt_mp3path"));
                                }

                            }


                        }
                    }

                }

            }
            catch (Exception ex)
            {
                Helper.jilu_error(ex.Message + "|" + ex.StackTrace, "chongxinLv");
            }

        }

        /// <summary>
        ///加载窗体列表
        /// </summary>
        /// <param name="list_lv"></param>
        void AddLv(List<ListViewItem> list_lv)
        {
            try
            {
                lv_DpShow.Items.Clear();
                lv_DpShow.Items.AddRange(list_lv.ToArray());

            }
            catch (Exception)
            {


            }
        }


        /// <summary>
        /// Decodes the whole MP3 into memory and wraps it as a 16-bit PCM WAV before playing it.
        /// Errors are swallowed.
        /// </summary>
        void boFangMp3(string mp3Path)
        {
            NLayer.MpegFile mp3 = null;
            try
            {
                //NLayer 解码 MP3，转成 16 位 PCM 的 wav 交给 SoundPlayer 播放
                mp3 = new NLayer.MpegFile(mp3Path);
                MemoryStream pcm = new MemoryStream();
                BinaryWriter pcmWriter = new BinaryWriter(pcm);
                float[] buffer = new float[4096];
                int count;
                while ((count = mp3.ReadSamples(buffer, 0, buffer.Length)) > 0)
                {
                    for (int i = 0; i < count; i++)
                    {
                        // Clamp each decoded sample to [-1, 1], then scale it to a signed 16-bit
                        // value. 0.5 becomes 16383 (0.5 × 32767, truncated), and 1.2 is clamped to
                        // 32767 so it cannot wrap round.
                        pcmWriter.Write((short)(Math.Max(-1f, Math.Min(1f, buffer[i])) * short.MaxValue));
                    }
                }
                mp3.Dispose();
                MemoryStream wav = new MemoryStream();
                BinaryWriter wavWriter = new BinaryWriter(wav);
                wavWriter.Write(System.Text.Encoding.ASCII.GetBytes("RIFF"));
                // RIFF size is the file length minus 8: "WAVE" (4) + fmt chunk header and body (8
                // + 16) + data header (8) = 36, plus the PCM bytes. 1000 PCM bytes gives 1036.
                wavWriter.Write(36 + (int)pcm.Length);
                wavWriter.Write(System.Text.Encoding.ASCII.GetBytes("WAVEfmt "));
                // The fmt chunk body is 16 bytes for plain PCM, and format tag 1 means
                // uncompressed PCM.
                wavWriter.Write(16);
                wavWriter.Write((short)1);
                wavWriter.Write((short)mp3.Channels);
                wavWriter.Write(mp3.SampleRate);
                // Byte rate is sample rate × channels × 2 bytes per sample. 44100 Hz stereo gives
                // 176400.
                wavWriter.Write(mp3.SampleRate * mp3.Channels * 2);
                // Block align is bytes per sample frame: 4 for stereo, 2 for mono.
                wavWriter.Write((short)(mp3.Channels * 2));
                wavWriter.Write((short)16);
                wavWriter.Write(System.Text.Encoding.ASCII.GetBytes("data"));
                wavWriter.Write((int)pcm.Length);
                pcm.WriteTo(wav);
                wav.Position = 0;
                // SoundPlayer.Play returns at once and plays on its own, so a new call can start
                // while an earlier sound is still playing.
                new System.Media.SoundPlayer(wav).Play();
            }
            catch (Exception)
            {
                // On success the decoder was already disposed before the header was built. Only
                // the failure path needs to release it here. Any failure means no sound is played.
                if (mp3 != null)
                {
                    mp3.Dispose();
                }


            }
        }

        /// <summary>
        /// 刷新消息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timer1_Tick(object sender, EventArgs e)
        {
            try
            {
                // timer1 fires every 30 s. The list is cleared here and refilled by the worker
                // through AddLv.
                lv_DpShow.Items.Clear();


                Thread myThread = new Thread(() => chongxinLv());//创建所用线程
                // Background thread, so it does not keep the process alive on exit.
                myThread.IsBackground = true;
                myThread.Start();
            }
            catch (Exception)
            {
            }

        }




        /// <summary>
        /// 选择提示音
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_XuanZe_Click(object sender, EventArgs e)
        {
            try
            {
                OpenFileDialog openFileDialog = new OpenFileDialog();
                openFileDialog.Filter = "MP3语音文件|*.mp3";
                openFileDialog.RestoreDirectory = true;
                openFileDialog.FilterIndex = 1;

                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    // Setting Text fires txt_mp3path_TextChanged, which stores the path under
                    // "txt_mp3path". That is the key read at load and when alerting.
                    txt_mp3path.Text = openFileDialog.FileName;
                    Helper.SaveValue("mp3SavePath", txt_mp3path.Text.Trim());
                }


            }
            catch (Exception)
            {


            }
        }

        /// <summary>
        /// 声音掉线提醒
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cb_voiceTiXing_CheckedChanged(object sender, EventArgs e)
        {
            if (cb_voiceTiXing.Checked)
            {
                Helper.SaveValue("cb_voiceTiXing", "1");
            }
            else
            {
                Helper.SaveValue("cb_voiceTiXing", "0");
            }

        }

        private void rb_MoRenTiShi_CheckedChanged(object sender, EventArgs e)
        {
            if (rb_MoRenTiShi.Checked)
            {
                Helper.SaveValue("rb_TiShi", "1");
            }
        }

        private void rb_ZiDingYi_CheckedChanged(object sender, EventArgs e)
        {
            if (rb_ZiDingYi.Checked)
            {
                Helper.SaveValue("rb_TiShi", "2");
            }
        }

        private void txt_mp3path_TextChanged(object sender, EventArgs e)
        {
            Helper.SaveValue("txt_mp3path", txt_mp3path.Text.Trim());
        }

        private void btn_ceshibofang_Click(object sender, EventArgs e)
        {
            try
            {
                if (rb_MoRenTiShi.Checked)
                {
                    boFangMp3(Directory.GetCurrentDirectory() + "\\DxTiShi.mp3");
                }
                else if (rb_ZiDingYi.Checked)
                {
                    boFangMp3(txt_mp3path.Text.Trim());
                }
            }
            catch (Exception)
            {


            }
        }

        private void timer3_Tick(object sender, EventArgs e)
        {
            try
            {
                if (TianMaoTaoBao_WholePage.Program.args_list.Count > 0)
                {
                    // Entries 1 and 3 are read, with empty treated as "0". Kills when entry 1 is 0
                    // or entry 3 is not positive. Non-numeric text or fewer than four entries
                    // throws, and the catch ignores it.
                    if ((Convert.ToInt32(string.IsNullOrEmpty(TianMaoTaoBao_WholePage.Program.args_list[1]) ? "0" : TianMaoTaoBao_WholePage.Program.args_list[1]) == 0)
                             || !(Convert.ToInt32(string.IsNullOrEmpty(TianMaoTaoBao_WholePage.Program.args_list[3]) ? "0" : TianMaoTaoBao_WholePage.Program.args_list[3]) > 0))
                    {
                        Helper.KillProcess("Child_page");
                        Helper.KillProcess("LiaoTianFu");
                    }
                }


            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 判断失效时间，可使用时间
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timer4_Tick(object sender, EventArgs e)
        {
            try
            {
                // timer4 ticks every 1000 ms, so the server time advances by 1 per tick. With
                // Expiration 1000 and Servertime 940, the child processes are killed after about
                // 60 ticks.
                fuwuqi_time_++;
                // Reaching the expiry exactly counts as expired.
                if (this.daoqi_time_ - this.fuwuqi_time_ <= 0)
                {
                    Helper.KillProcess("Child_page");
                    Helper.KillProcess("LiaoTianFu");
                    // Stop the timer so the kill runs only once.
                    timer4.Enabled = false;
                    timer4.Dispose();
                }
            }
            catch (Exception)
            {
            }
        }

        private void timer2_Tick(object sender, EventArgs e)
        {
            try
            {

                Th_ChongxinLoadExe();
            }
            catch (Exception)
            {


            }
        }



        private void Th_ChongxinLoadExe()
        {
            try
            {
                if (dic_jubing.Keys.Count > 0)
                {
                    // Keys are copied first because the loop writes dic_jubing[item].
                    foreach (var item in dic_jubing.Keys.ToList())
                    {
                        // A handle that no longer names a window means the child is gone. It is
                        // relaunched with the same shop key as its argument.
                        if (IsWindow(dic_jubing[item]) != 1)
                        {
                            Process exep = StartProc(Directory.GetCurrentDirectory() + "\\Child_page.exe", item);

                            IntPtr jubing = DengDaiJubing(exep);

                            SetParent(jubing, QianRujubing);
                            // A relaunched child is parked just past the bottom-right of the view
                            // so it does not cover the shop being shown. Its new handle replaces
                            // the old one in the map.
                            MoveWindow(jubing, fu_Width + 1, fu_Hight + 1, fu_Width, fu_Hight, true);
                            dic_jubing[item] = jubing;

                        }
                    }

                }

            }
            catch (Exception)
            {


            }
        }






        /// <summary>
        /// "1" does nothing. Any other value rebuilds the list and embeds the children again.
        /// </summary>
        public void load_qiehuan(string username, string password)
        {

            if (username == "1")
            {


            }
            else
            {


                Bindcontrol();


            }

        }

        private void button1_Click_1(object sender, EventArgs e)
        {

        }

        private void button2_Click(object sender, EventArgs e)
        {
          
        }


        private delegate void AddLvv(List<ListViewItem> list_lv);



        private delegate void PalyMp3dele(string path);

    }
}
