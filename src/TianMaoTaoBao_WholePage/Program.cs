/*
 * Chooses the window to open from the name of its own executable: the purchase mode copies three
 * command-line values into static fields before its form starts, the second named mode sets up its
 * form from fixed argument positions, and any other name opens the Pdd form.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using TianMaoTaoBao_WholePage.common;

namespace TianMaoTaoBao_WholePage
{
    static class Program
    {
        public static AppInfo appInfo = AppInfo.Load();
        /// <summary>
        /// 启动参数
        /// </summary>
        public static List<string> args_list = new List<string>();
        /// <summary>
        /// 采购：订单号、采购地址、店铺名
        /// </summary>
        public static string OrderNo = "";
        public static string caigouUrl = "";
        public static string ShopName = "";

        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            args_list = args.ToList();
            // ProcessName leaves out the .exe extension, so renaming the file to CaiGou.exe
            // selects the first branch.
            string processName = Process.GetCurrentProcess().ProcessName;
            if (processName == "CaiGou")
            {
                OrderNo = args[0];
                caigouUrl = args[1];
                ShopName = args[2];
                Application.Run(new PurchaseForm());
            }
            else if (processName == "LiaoTianFu")
            {
                LiaoTianFu.Form1 form1 = new LiaoTianFu.Form1();
                form1.zhanghao = args[0];
                // This branch needs at least nine arguments; an empty value counts as zero (""
                // becomes "0" and then 0), while non-numeric text throws a FormatException.
                form1.Expiration = Convert.ToInt32(string.IsNullOrEmpty(args[7]) ? "0" : args[7]);
                form1.Servertime = Convert.ToInt32(string.IsNullOrEmpty(args[8]) ? "0" : args[8]);
                form1.youxiaoqi = Helper.ShiJianChuoZhuanHuan(form1.Expiration);
                Application.Run(form1);
            }
            else
            {
                Application.Run(new Pdd.Fm_UrlCaiji());
            }
        }
    }
}
