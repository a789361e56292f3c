/*
 * Runs each sample program under mono and requires exit code zero. Most samples must print a
 * Base64 ciphertext, other than the text, on the first line and the text on the third; the sample
 * with no text must print 正确 on the third line.
 */
using System;
using System.Diagnostics;
using Xunit;

namespace EntLib.Tests
{
    public class ProgramTests
    {
        [Theory]
        [InlineData("001_EntLibPass", "TalteLix")]
        [InlineData("002_EntLibSymmetric", "SensitiveData")]
        [InlineData("003_EntLibDPAPI", "Sample_User")]
        [InlineData("004_EntLibCryptography", null)]
        [InlineData("005_EntLibKey", "TalteLix")]
        public void ProgramRecoversItsText(string folder, string text)
        {
            // Substring(4) drops the number and underscore, so 002_EntLibSymmetric runs
            // EntLibSymmetric.exe.
            string exe = $"{AppContext.BaseDirectory}../../../../{folder}/src/bin/Debug/net48/{folder.Substring(4)}.exe";
            ProcessStartInfo start = new ProcessStartInfo("mono", exe) { RedirectStandardOutput = true };
            start.Environment["LANG"] = "C.UTF-8";
            using Process process = Process.Start(start)!;
            string[] lines = process.StandardOutput.ReadToEnd().Split('\n');
            process.WaitForExit();

            Assert.Equal(0, process.ExitCode);
            if (text == null)
            {
                Assert.Equal("正确", lines[2]);
                return;
            }
            Assert.Matches("^密文:[A-Za-z0-9+/]+=*$", lines[0]);
            Assert.NotEqual("密文:" + text, lines[0]);
            Assert.Equal("原文:" + text, lines[2]);
        }
    }
}
