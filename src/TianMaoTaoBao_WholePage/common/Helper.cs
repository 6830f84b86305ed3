/*
 * Static helpers for the forms code: delimiter- and regex-based text extraction, Unix timestamp
 * conversion, process launching and killing, text-file logging, and a key-value store kept in
 * Program.appInfo and written to disk through AppInfo.Save on each change. Two methods call remote
 * services through HttpHelper.HttpPost and parse the JSON replies with Json.NET into
 * GetToken_model and Model_domin.Rootobject; GetDominStr folds all of its failures into the single
 * result "cookie失效". Ins_Info adds a purchase-account row to a SQLite file in the working
 * directory via SQLiteHelper.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Diagnostics;
using Microsoft.Win32;
using System.ComponentModel;
using System.IO;
using System.Web;
using Newtonsoft.Json;
using TianMaoTaoBao_WholePage.Model;

namespace TianMaoTaoBao_WholePage.common
{
    public class Helper
    {
        /// <summary>
        /// Same algorithm and parameters as BaseTools.str_FindStr: returns the pieces between
        /// beginStr and endStr, each trimmed, replaced and wrapped as the flags say; a ReturnCount
        /// of zero or less means no limit.
        /// </summary>
        public static List<string> str_FindStr(string str, string beginStr, string endStr, int ReturnCount, bool isAll, bool isLTrim, bool isRTrim, string addLStr, string addRStr, string oldStr, string newStr)
        {
            int sPos = -1;
            int endPos = 0;
            bool firstFind = true;
            List<string> returnList = new List<string>();
            do
            {
                // isAll steps one character past the last content start and so finds overlapping
                // matches; otherwise the search resumes after the last endStr.
                if (isAll || firstFind)
                    sPos++;
                else
                    sPos = endPos + endStr.Length;

                firstFind = false;
                //开始字符串的位置
                sPos = str.IndexOf(beginStr, sPos);
                if (sPos == -1)
                    return returnList;
                sPos = sPos + beginStr.Length;

                //结束字符串的位置
                endPos = str.IndexOf(endStr, sPos);
                // A missing endStr makes endPos -1, and the loop test below then ends the scan.
                if (endPos < sPos)
                    continue;

                //找到了符合要求的字符串
                string curStr = str.Substring(sPos, (endPos - sPos));

                if (isLTrim)
                    curStr = curStr.TrimStart(" ".ToCharArray());
                if (isRTrim)
                    curStr = curStr.TrimEnd(" ".ToCharArray());


                if (oldStr != "")
                    curStr = curStr.Replace(oldStr, newStr);
                curStr = addLStr + curStr;
                curStr = curStr + addRStr;

                returnList.Add(curStr);

                if (ReturnCount > 0)
                {
                    if (returnList.Count >= ReturnCount)
                        return returnList;
                }

            } while (endPos >= sPos);

            return returnList;

        }

        /// <summary>
        /// 获取当前时间戳
        /// </summary>
        /// <returns></returns>
        public static string GetTimeStamp()
        {
            // Seconds since the Unix epoch in UTC; Convert.ToInt64 rounds the fraction to the
            // nearest whole number (ties to even) instead of truncating, so 10.6 s gives 11.
            return Convert.ToInt64((DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, 0)).TotalSeconds).ToString();
        }
        /// <summary>
        /// 特定字符串切割成数组
        /// </summary>
        /// <param name="str"></param>
        /// <param name="patternstr"></param>
        /// <returns></returns>
        public static string[] splitSpecial(string str, string patternstr, bool IsRemoveEmpty)
        {
            string[] strArray = null;
            // The pattern is one whole string, not a set of characters: "a||b||" split on "||"
            // gives a, b and an empty last item, or only a and b when IsRemoveEmpty is true.
            if (IsRemoveEmpty)
            {
                strArray = str.Split(new string[] { patternstr }, StringSplitOptions.RemoveEmptyEntries);
            }
            else
            {
                strArray = str.Split(new string[] { patternstr }, StringSplitOptions.None);
            }
            return strArray;
        }
        /// <summary>
        /// Returns the text between str_leftTxt and the first str_rightTxt after it, with
        /// str_frontTxt and str_afterTxt added around it. DaoChaState 0 anchors on the last
        /// occurrence of the left marker, any other value on the first. DelState 0 trims both ends,
        /// 2 removes every space, other values keep the text as it is. Example: "id=42;id=7;" with
        /// left "id=" and right ";" gives "7" for DaoChaState 0 and "42" otherwise.
        /// </summary>
        public static string GetZhongjianStr(string str_totalTxt,string str_leftTxt,string str_rightTxt,  string str_frontTxt,string str_afterTxt,int DaoChaState,int DelState)
        {
            string zhongjianStr = "";
            //倒查时取最后一个左边字符串，否则取第一个
            int sPos = DaoChaState == 0 ? str_totalTxt.LastIndexOf(str_leftTxt) : str_totalTxt.IndexOf(str_leftTxt);
            if (sPos >= 0)
            {
                int endPos = str_totalTxt.IndexOf(str_rightTxt, sPos + str_leftTxt.Length);
                // If either marker is missing, the result stays empty and the front and after
                // texts are not added.
                if (endPos >= 0)
                {
                    zhongjianStr = str_totalTxt.Substring(sPos + str_leftTxt.Length, endPos - sPos - str_leftTxt.Length);
                    zhongjianStr = str_frontTxt + zhongjianStr + str_afterTxt;
                }
            }

            if (DelState == 0)
            {
                zhongjianStr = zhongjianStr.Trim();
            }
            else if (DelState == 2)
            {
                zhongjianStr =zhongjianStr.Replace(" ", "");
            }

            return zhongjianStr;

        }

        /// <summary>
        /// 读取本地key-value
        /// </summary>
        /// <param name="keyStr"></param>
        public static string GetValue(string keyStr)
        {
            // A missing key and a key stored with an empty value both give an empty string.
            string return_valueStr = "";
            if (Program.appInfo.dic1.ContainsKey(keyStr))
            {
                return_valueStr = Program.appInfo.dic1[keyStr];
            }
            return return_valueStr;
        }
        /// <summary>
        /// Inserts or overwrites the value, creating the dictionary if it is null, then saves the
        /// whole AppInfo object, so each call rewrites the settings file.
        /// </summary>
        public static void SaveValue(string keyStr, string valueStr)
        {
            if (Program.appInfo.dic1 != null)
            {
                if (Program.appInfo.dic1.ContainsKey(keyStr))
                {
                    Program.appInfo.dic1[keyStr] = valueStr;
                }
                else
                {
                    Program.appInfo.dic1.Add(keyStr, valueStr);
                }
            }
            else
            {
                Program.appInfo.dic1 = new Dictionary<string, string>();
                Program.appInfo.dic1.Add(keyStr, valueStr);
            }
            Program.appInfo.Save();
        }

        /// <summary>
        /// 过滤非数字字符
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public static string RemoveNotNumber(string key)
        {
            // Removes every character that is not a decimal digit, so "a1-2b" becomes "12"; in
            // .NET \d also keeps digits from other scripts, such as full-width ones.
            string str = Regex.Replace(key, @"[^\d]*", "");
           return str;
        }
       
        /// <summary>
        /// True only when every character is an ASCII digit from 0 to 9; an empty string passes,
        /// while null or a character above U+00FF raises an exception that is caught and gives
        /// false.
        /// </summary>
        public static bool Judge_num(string t)
        {
            try
            {
                int i;
                int len = t.Length;
                for (i = 0; i < len; i++)
                {
                    byte asc = Convert.ToByte(t[i]);
                    if (asc < 48 || asc > 57)
                        return false;
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// 将时间戳转化为时间
        /// </summary>
        /// <param name="jsTimeStamp"></param>
        /// <returns></returns>
        public static string ShiJianChuoZhuanHuan(double jsTimeStamp) {

            // Converts seconds since the Unix epoch into local time, formatted as year/month/day
            // with a 24-hour clock; the local offset is taken at the epoch, and then the seconds
            // are added.
            return TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1)).AddSeconds(jsTimeStamp).ToString("yyyy/MM/dd HH:mm:ss");
        }

     
        /// <summary>
        /// 打开默认浏览器
        /// </summary>
        /// <param name="url"></param>
        public static void Open_Moren_url(string url)
        {
            try
            {
                // Reads the command line registered for the http protocol under HKEY_CLASSES_ROOT,
                // drops its last 8 characters and starts the rest as the program, with url as its
                // argument.
                RegistryKey rk8 = Registry.ClassesRoot.OpenSubKey("http\\shell\\open\\command\\");
                string moren = rk8.GetValue("").ToString();
                System.Diagnostics.Process.Start(moren.Substring(0, moren.Length - 8), url);
            }
            catch (Exception)
            {
                // Any failure, such as a missing registry key, falls back to starting the URL
                // itself, which leaves the choice of program to the shell.
                StartProc(url, "");

            }
        }

  
        public static void StartProc(string ProcName, string args)
        {
            ProcessStartInfo info = new ProcessStartInfo();
            info.FileName = ProcName;
            info.Arguments = args;
            try
            {
                // A Win32Exception, such as one for a file that cannot be found, is ignored; other
                // exceptions reach the caller.
                Process.Start(info);
            }
            catch (Win32Exception)
            {
            }
        }


        //是否有汉字
        public static bool HasChinese(string str)
        {

            // True if any character lies in U+4E00 to U+9FA5, the main block of CJK ideographs;
            // ideographs outside that range are not counted.
            return Regex.IsMatch(str, @"[\u4e00-\u9fa5]");
        }

    

        /// <summary>
        /// 关闭指定进程 
        /// </summary>
        /// <param name="processName"></param>
        public static void KillProcess(string processName)
        {
            // Compares the name exactly and case-sensitively, without the .exe extension, and
            // kills every process that matches; an exception from Kill stops the loop and reaches
            // the caller.
            Process[] arrayProcess = Process.GetProcesses();
            foreach (Process p in arrayProcess)
            {
                if (p.ProcessName == processName)
                {
                    p.Kill();
                }
            }
        }

        /// <summary>
        /// 操作错误日志记录
        /// </summary>
        /// <param name="errs"></param>
        public static void jilu_error(string errs, string ffname)
        {
            string rq = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            // Appends a timestamped entry with the method name and the message to errorLog.txt in
            // the current working directory.
            Write_txt(System.IO.Directory.GetCurrentDirectory() + "\\errorLog.txt", "报错时间：" + rq + "+\r\n方法名：" + ffname + "\r\n错误信息：" + errs + "\r\n", 1);
        }

        /// <summary>
        /// Writes str to the file at url, creating the file if absent; type 0 replaces the contents
        /// and any other value appends. Errors are shown in a message box instead of being thrown.
        /// </summary>
        public static void Write_txt(string url, string str, int type)
        {
            try
            {

                if (!System.IO.File.Exists(url))
                {
                    // Dispose closes the handle returned by Create so the writer below can open
                    // the file.
                    System.IO.File.Create(url).Dispose();
                }
                System.IO.StreamWriter sw = null;
                if (type == 0)
                {
                    sw = new System.IO.StreamWriter(url);
                }
                else
                {
                    sw = System.IO.File.AppendText(url);//追加文件内容
                }

                sw.Write(str);
                sw.Close();
                sw.Dispose();

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }


        /// <summary>
        /// 过滤中文
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static string zhengZe_zhongwen(string str,int type)
        {
            string str_1 = "";
            // type 0 removes characters in U+4E00 to U+9FA5; any other value keeps only those
            // characters.
            if (type == 0)
            {
                str_1 = Regex.Replace(str, @"[\u4e00-\u9fa5]", "");//过滤中文
            }
            else {
                str_1 = Regex.Replace(str, @"[^\u4e00-\u9fa5]", "");//只提出中文
            }
            return str_1;
        }


        /// <summary>
        /// 接口获取Token
        /// </summary>
        /// <returns></returns>
        public static string GetTokenAndCookie()
        {
            // Posts a fixed form to the token service, decodes the reply as GBK and returns data
            // when state is "1", otherwise an empty string; request and JSON errors are not caught
            // and reach the caller.
            string return_str = "";
            string url_ms = "http://www.norradex.example/mddapp/gengxin2.php";
            string data_ms = "gxtype=5&usertoken=YOUR_USER_TOKEN&appid=YOUR_APP_ID&submit=1";
            string s_ms = HttpHelper.HttpPost(url_ms, data_ms, "gbk");
            GetToken_model gtm = JsonConvert.DeserializeObject<GetToken_model>(s_ms);
            if (gtm.state == "1")
            {
                return_str = gtm.data;
            }
            return return_str;
        }

        /// <summary>
        /// 获取对应平台的  产品分类 
        /// </summary>
        /// <param name="dp_id"></param>
        /// <returns></returns>
        public static string GetDominStr(string dp_id, string csfs_token,string cookie_ms, string source_s, ref string dpName_s)
        {
            // Looks up a shop's category domain: returns the domain field of the reply and writes
            // the seller field to dpName_s, or returns "cookie失效" on any failure, leaving dpName_s
            // unchanged.
            string return_str = "";
            string url_post = "http://plds.elvatix-inc.example/move/batch/search_shop_cat_tree";
            // dp_id is URL-encoded and sent as the shop URL; isFastMode is always 1.
            string data_post = "shopUrl=" + System.Web.HttpUtility.UrlEncode(dp_id) + "&source="+ source_s + "&isFastMode=1";
            string url_r = "http://plds.elvatix-inc.example/move/batch/target?copyType=shopCopy";
            Dictionary<string, string> Headers = new Dictionary<string, string>();
            // These headers are sent along with the cookie string, a page URL and the host name,
            // all passed to HttpHelper.HttpPost.
            Headers.Add("X-CSRF-Token", csfs_token);
            Headers.Add("X-Requested-With", "XMLHttpRequest");
            try
            {
                string s_post = HttpHelper.HttpPost(url_post, data_post, "gbk", cookie_ms, url_r, "plds.elvatix-inc.example", Headers);
                // Either Chinese marker string, or "fail" anywhere in the body, is treated as an
                // expired cookie, even when the text appears inside otherwise valid data.
                if (s_post.Contains("京东授权服务") || s_post.Contains("fail") || s_post.Contains("京东安全登录"))
                {
                   return_str = "cookie失效";
                }
                else {
                    try
                    {
                        TianMaoTaoBao_WholePage.Model.Model_domin.Rootobject jb = JsonConvert.DeserializeObject<TianMaoTaoBao_WholePage.Model.Model_domin.Rootobject>(s_post);
                        return_str = jb.domain;
                        dpName_s= jb.seller;
                    }
                    catch (Exception)
                    {
                        // Unparseable JSON, or a null result that makes reading domain throw, is
                        // reported the same way as an expired cookie.
                        return_str = "cookie失效";
                    }
                }
               
            }
            catch (Exception)
            {
                return_str = "cookie失效";
            }
            return return_str;
        }


        /// <summary>
        /// Resolved once, when Helper is first used, from the working directory at that moment;
        /// later changes of directory do not move it.
        /// </summary>
        static string PurDb = Directory.GetCurrentDirectory() + "\\Purchase.sqlite";
        /// <summary>
        /// 增加采集平台账号
        /// </summary>
        /// <param name="dm"></param>
        /// <returns></returns>
        public static int Ins_Info(TianMaoTaoBao_WholePage.Model.PurchaseModel dm)
        {
            // Adds one Purchase_Info row built from dm, storing null text fields as empty strings,
            // and returns whatever SQLiteHelper.ExecuteSql gives for the batch.
            int return_id = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert  into Purchase_Info (");
            strSql.Append("id,");
            strSql.Append("PurchasePlatformType,");
            strSql.Append("PurchaseLoginCode,");
            strSql.Append("PddToken,");
            strSql.Append("PurchaseLoginCodeNickname,");
            strSql.Append("IsDefault");
            strSql.Append(")values(");
            // id is passed as null rather than taken from dm.id, which this method does not use.
            strSql.Append("null,");
            strSql.Append("@PurchasePlatformType,");
            strSql.Append("@PurchaseLoginCode,");
            strSql.Append("@PddToken,");
            strSql.Append("@PurchaseLoginCodeNickname,");
            strSql.Append("@IsDefault");
            strSql.Append(")");
            // The second statement runs in the same batch right after the insert and reads
            // last_insert_rowid().
            strSql.Append(";select last_insert_rowid() from Purchase_Info;");
            System.Collections.Generic.List<System.Data.SQLite.SQLiteParameter> sqlPara = new System.Collections.Generic.List<System.Data.SQLite.SQLiteParameter>();
            // Values go in as parameters, not spliced into the SQL text, so quotes in a login name
            // do not break the statement.
            sqlPara.Add(new System.Data.SQLite.SQLiteParameter("@PurchasePlatformType", dm.PurchasePlatformType ?? ""));
            sqlPara.Add(new System.Data.SQLite.SQLiteParameter("@PurchaseLoginCode", dm.PurchaseLoginCode ?? ""));
            sqlPara.Add(new System.Data.SQLite.SQLiteParameter("@PddToken", dm.PddToken ?? ""));
            sqlPara.Add(new System.Data.SQLite.SQLiteParameter("@PurchaseLoginCodeNickname", dm.PurchaseLoginCodeNickname ?? ""));
            sqlPara.Add(new System.Data.SQLite.SQLiteParameter("@IsDefault", dm.IsDefault ?? ""));

            return_id = SQLiteHelper.ExecuteSql(strSql.ToString(), sqlPara, PurDb);

            return return_id;
        }

    }
}
