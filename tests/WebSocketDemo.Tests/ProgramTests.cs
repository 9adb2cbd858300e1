using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using WebSocketDemo;
using Xunit;

namespace WebSocketDemo.Tests
{
    /// <summary>
    /// 一个类，测试依次运行：程序的各副本、签字板和摄像头共用同一份状态
    /// </summary>
    public class ProgramTests
    {
        private static readonly string OutputFolder = AppDomain.CurrentDomain.BaseDirectory;

        private static string LogText()
        {
            string file = Path.Combine(OutputFolder, "Log", DateTime.Now.ToString("yyyyMMdd") + ".log");
            return File.Exists(file) ? File.ReadAllText(file) : "";
        }

        private static void WaitFor(Func<bool> done)
        {
            for (int i = 0; i < 300 && !done(); i++)
            {
                Application.DoEvents();
                Thread.Sleep(50);
            }
        }

        private static Process StartCopy()
        {
            ProcessStartInfo start = new ProcessStartInfo(Path.Combine(OutputFolder, "ProvincialCloudSignature"), "ProvincialCloudSignature.exe");
            start.WorkingDirectory = OutputFolder;
            start.UseShellExecute = false;
            return Process.Start(start);
        }

        [Fact]
        public void SecondCopyEndsWhileFirstRuns()
        {
            Directory.CreateDirectory(Path.Combine(OutputFolder, "Log"));
            File.Delete(Path.Combine(OutputFolder, "Log", DateTime.Now.ToString("yyyyMMdd") + ".log"));
            Process first = StartCopy();
            try
            {
                WaitFor(() => LogText().Contains("Form1 Start"));
                Process second = StartCopy();
                Assert.True(second.WaitForExit(30000));
                Assert.Contains("Process结果：存在", LogText());
                Assert.False(first.HasExited);
            }
            finally
            {
                Process.GetProcessById(first.Id).Kill();
            }
        }

        [Fact]
        public void WriteLogMessageAppendsToTheDaysFile()
        {
            string message = "日志 " + Guid.NewGuid();
            LogFileCode.WriteLogMessage(message);
            Assert.Contains(message, LogText());
        }

        [Fact]
        public void SetMeStartWritesAndRemovesTheRunValue()
        {
            const string run = @"Software\Microsoft\Windows\CurrentVersion\Run";
            Assert.True(AutoStartByRegistry.SetMeStart(true));
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(run))
            {
                Assert.Equal(Application.ExecutablePath, key.GetValue("ProvincialCloudSignature"));
            }
            Assert.True(AutoStartByRegistry.SetMeStart(false));
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(run))
            {
                Assert.Null(key.GetValue("ProvincialCloudSignature"));
            }
        }

        [Fact]
        public void ShowScreenInfoListsThePrimaryFirstAndAppends()
        {
            Label view = new Label();
            view.Text = "旧";
            ScreenUtils.showScreenInfo(view, true);
            Assert.StartsWith("旧主屏：", view.Text);
            Assert.Equal(Screen.AllScreens.First(s => !s.Primary).Bounds, ScreenUtils.getScreenRect(1));
        }
    }
}
