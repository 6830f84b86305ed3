using System.Diagnostics;
using Xunit;

namespace TianMaoTaoBao_WholePage.Tests
{
    /// <summary>
    /// 按进程名启动；到期时间已过的窗口一秒后自己结束，参数[3]不大于 0 的聊聊助手一分钟后结束
    /// </summary>
    public class StartTests
    {
        [Theory]
        [InlineData("TianMaoTaoBao_WholePage.exe", -10, "1", 20)]
        [InlineData("LiaoTianFu.exe", -10, "1", 20)]
        [InlineData("LiaoTianFu.exe", 3600, "0", 80)]
        public void RefusedLicenceEndsTheWindow(string exe, int expiresIn, string arg3, int seconds)
        {
            Ui.Init();
            using (Process process = Ui.Start(exe, Ui.LauncherArgs(expiresIn, "5", arg3)))
            {
                bool ended = process.WaitForExit(seconds * 1000);
                if (!ended)
                {
                    // Killed so a window that never ends does not outlive the test.
                    process.Kill();
                }
                Assert.True(ended);
            }
        }
    }
}
