/*
 * Keeps application settings by binary-serializing the whole AppInfo object to a hidden file,
 * AppInfo_Caigou.ast in the current working directory or a path the caller gives. Load reads it
 * back and falls back to a fresh default instance when the file is missing or cannot be
 * deserialized. Every public field, including the key-value dictionary that Helper reads and
 * writes, travels with the object, so a field added later must have a serializable type. BaseTools
 * adds a message-pumping wait and a substring extractor, and BaseToolsCls holds a cookie container
 * shared by the whole process.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace TianMaoTaoBao_WholePage.common
{
    [Serializable]
    public class AppInfo
    {
        /// <summary>
        /// Writes this object to AppInfo_Caigou.ast in the working directory, replacing any earlier
        /// file; errors are printed to the console and swallowed, so the caller cannot tell whether
        /// the save worked.
        /// </summary>
        public void Save()
        {
            System.IO.FileStream fileStream = null;
            try
            {
                string jbInfo_url = Directory.GetCurrentDirectory() + "\\AppInfo_Caigou.ast";

                if (File.Exists(jbInfo_url))
                {
                    // Opening a hidden file with FileMode.Create throws
                    // UnauthorizedAccessException on Windows, so the hidden attribute left by the
                    // last save is cleared first.
                    File.SetAttributes(jbInfo_url, FileAttributes.Normal);
                }

                fileStream = new System.IO.FileStream(jbInfo_url, FileMode.Create);
                //序列化
                System.Runtime.Serialization.Formatters.Binary.BinaryFormatter binaryFormatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                // Serializes every field of the instance, dictionaries included; a field whose
                // type is not serializable makes this throw and the save is lost.
                binaryFormatter.Serialize(fileStream, this);
                fileStream.Close();

                // Hiding the file here is why the next save has to reset its attributes before
                // reopening it.
                File.SetAttributes(jbInfo_url, FileAttributes.Hidden);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                if (fileStream != null)
                    fileStream.Close();
            }
        }
        /// <summary>
        /// Same steps as Save(), but to a path chosen by the caller; that file is also left hidden.
        /// </summary>
        public void Save(string fileName)
        {
            System.IO.FileStream fileStream = null;
            try
            {

                if (File.Exists(fileName))
                {
                    File.SetAttributes(fileName, FileAttributes.Normal);
                }
                fileStream = new System.IO.FileStream(fileName, FileMode.Create);
                //序列化
                System.Runtime.Serialization.Formatters.Binary.BinaryFormatter binaryFormatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                binaryFormatter.Serialize(fileStream, this);
                fileStream.Close();

                File.SetAttributes(fileName, FileAttributes.Hidden);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                if (fileStream != null)
                    fileStream.Close();
            }
        }

        /// <summary>
        /// Returns the settings read from AppInfo_Caigou.ast in the working directory, or a new
        /// instance with empty defaults when the file is absent or fails to deserialize, so callers
        /// still get a usable object in those cases.
        /// </summary>
        public static AppInfo Load()
        {
            System.IO.FileStream fileStream = null;

            List<string> fileNames = new List<string>();
            fileNames.Add(Directory.GetCurrentDirectory() + "\\AppInfo_Caigou.ast");

            try
            {
                // The list holds one path; a failure while reading it jumps to the default below
                // rather than trying any further path.
                foreach (string fileName in fileNames)
                {
                    if (File.Exists(fileName))
                    {
                        fileStream = new System.IO.FileStream(fileName, FileMode.Open);
                        BinaryFormatter binaryFormatter = new BinaryFormatter();
                        // The cast throws if the file holds another type, and the catch below
                        // turns that into the default result.
                        AppInfo _appInfo = (AppInfo)binaryFormatter.Deserialize(fileStream);
                        fileStream.Close();
                        return _appInfo;
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                if (fileStream != null)
                    fileStream.Close();
            }
            return new AppInfo();
        }

        /// <summary>
        /// Same as Load() but reads from the given path; a missing file yields a default instance.
        /// </summary>
        public static AppInfo Load(string fileName1)
        {
            List<string> fileNames = new List<string>();
            fileNames.Add(fileName1);
            FileStream fileStream = null;
            try
            {
                foreach (string fileName in fileNames)
                {
                    if (File.Exists(fileName))
                    {
                        fileStream = new System.IO.FileStream(fileName, FileMode.Open);
                        BinaryFormatter binaryFormatter = new BinaryFormatter();
                        AppInfo _appInfo = (AppInfo)binaryFormatter.Deserialize(fileStream);
                        fileStream.Close();
                        return _appInfo;
                    }
                }
            }
            catch (Exception ex)
            {
                if (fileStream != null)
                    fileStream.Close();
                Console.WriteLine(ex.Message);
            }
            return new AppInfo();
        }

        /// <summary>
        /// Each of these fields is saved and restored with the object by Save and Load.
        /// </summary>
        public string BindLoginName = "";
        public string BindLonginPwd = "";
        /// <summary>
        /// General key-value store, read and written through Helper.GetValue and Helper.SaveValue.
        /// </summary>
        public Dictionary<string, string> dic1 = new Dictionary<string, string>();
        public Dictionary<string, IntPtr> dic_jubing = new Dictionary<string, IntPtr>();
        public string last_username = "";
        /// <summary>
        /// Entries are kept sorted by key, unlike dic1.
        /// </summary>
        public SortedDictionary<string, string> dic_login = new SortedDictionary<string, string>();
    }

    public class BaseTools
    {
        /// <summary>
        /// Start time of the current wait, held in a static field.
        /// </summary>
        static DateTime dt = DateTime.MinValue;

        /// <summary>
        /// Blocks the caller for sec seconds while calling DoEvents so the Windows Forms UI keeps
        /// repainting and handling input; it spins the CPU rather than sleeping, and zero or a
        /// negative value returns at once.
        /// </summary>
        public static void wait(int sec)
        {
            dt = DateTime.Now;
            while (dt.AddSeconds(sec) > DateTime.Now)
            {
                System.Windows.Forms.Application.DoEvents();
            }
        }

        /// <summary>
        /// Collects the substrings lying between beginStr and the next endStr, trims spaces if
        /// asked, applies one Replace, wraps each with addLStr and addRStr, and stops after
        /// ReturnCount results when that is positive. Example: str
        /// "&lt;b&gt;x&lt;/b&gt;&lt;b&gt;y&lt;/b&gt;", begin "&lt;b&gt;", end "&lt;/b&gt;", isAll
        /// false gives x and y: content starts at 3 and ends at 4, so the next search starts at 4 +
        /// 4 = 8.
        /// </summary>
        public static List<string> str_FindStr(string str, string beginStr, string endStr, int ReturnCount, bool isAll, bool isLTrim, bool isRTrim, string addLStr, string addRStr,string oldStr, string newStr)
        {
            int sPos = -1;
            int endPos = 0;
            bool firstFind = true;
            List<string> returnList = new List<string>();
            do
            {
                // With isAll the next search starts one character past the previous content start,
                // so matches beginning inside an earlier match are found too; otherwise it resumes
                // after the previous endStr.
                if (isAll || firstFind)
                    sPos++;
                else
                    sPos = endPos + endStr.Length;

                firstFind = false;
                //开始字符串的位置
                sPos = str.IndexOf(beginStr, sPos);
                // No further beginStr ends the scan with what has been found so far, an empty list
                // on the first pass.
                if (sPos == -1)
                    return returnList;
                sPos = sPos + beginStr.Length;

                //结束字符串的位置
                endPos = str.IndexOf(endStr, sPos);
                // A missing endStr gives -1 here; continue jumps to the loop test, which then
                // fails, so a beginStr with no closing endStr ends the scan.
                if (endPos < sPos)
                    continue;

                //找到了符合要求的字符串
                string curStr = str.Substring(sPos, (endPos - sPos));

                if (isLTrim)
                    curStr = curStr.TrimStart(" ".ToCharArray());
                if (isRTrim)
                    curStr = curStr.TrimEnd(" ".ToCharArray());

              

                // Replacement runs before the wrappers are added, so addLStr and addRStr are not
                // changed by it.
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

    }

    public class BaseToolsCls
    {
        /// <summary>
        /// One static container for the whole process, so cookies stored in it by any request are
        /// visible to every other request that uses it.
        /// </summary>
        public static System.Net.CookieContainer container = new System.Net.CookieContainer();//用于保存Cookie.
    }

}
