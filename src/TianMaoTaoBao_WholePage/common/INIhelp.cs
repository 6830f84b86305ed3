/*
 * Sets key=value in the [Config] section of Config.ini in the current working directory, creating
 * the file or the section when either is missing. It rewrites the whole file and keeps all other
 * lines.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace TianMaoTaoBao_WholePage.common
{
    public class INIhelp
    {
        /// <summary>
        /// 写入运行目录下 Config.ini 的 [Config] 节，保留文件的其他行
        /// </summary>
        /// <param name="key"></param>
        /// <param name="value"></param>
        public static void SetValue(string key, string value)
        {
            string iniPath = Directory.GetCurrentDirectory() + "\\Config.ini";
            List<string> lines = File.Exists(iniPath) ? File.ReadAllLines(iniPath).ToList() : new List<string>();
            int start = lines.FindIndex(l => l.Trim() == "[Config]");
            if (start < 0)
            {
                lines.Add("[Config]");
                start = lines.Count - 1;
            }
            int end = lines.FindIndex(start + 1, l => l.Trim().StartsWith("["));
            if (end < 0)
            {
                end = lines.Count;
            }
            int at = lines.FindIndex(start + 1, end - start - 1, l => l.Split('=')[0].Trim() == key);
            if (at >= 0)
            {
                lines[at] = key + "=" + value;
            }
            else
            {
                lines.Insert(end, key + "=" + value);
            }
            File.WriteAllLines(iniPath, lines);
        }
    }
}
