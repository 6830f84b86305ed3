using System.Diagnostics;
using Xunit;

namespace TianMaoTaoBao_WholePage.Tests
{
    /// <summary>
    /// 按进程名启动，到期时间已过的窗口一秒后自己结束（W8、L7）
    /// </summary>
    public class StartTests
    {
        [Theory]
        [InlineData("TianMaoTaoBao_WholePage.exe")]
        [InlineData("LiaoTianFu.exe")]
        public void ExpiredLicenceEndsTheWindow(string exe)
        {
            Ui.Init();
            using (Process process = Ui.Start(exe, Ui.LauncherArgs(-10)))
            {
                bool ended = process.WaitForExit(20000);
                if (!ended)
                {
                    process.Kill();
                }
                Assert.True(ended);
            }
        }

        [Fact]
        public void ValidLicenceKeepsTheWindowOpen()
        {
            Ui.Init();
            using (Process process = Ui.Start("TianMaoTaoBao_WholePage.exe", Ui.LauncherArgs(3600)))
            {
                bool ended = process.WaitForExit(5000);
                if (!ended)
                {
                    process.Kill();
                }
                Assert.False(ended);
            }
        }
    }
}
