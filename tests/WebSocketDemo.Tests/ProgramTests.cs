using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace WebSocketDemo.Tests
{
    public class ProgramTests
    {
        private static readonly string OutputFolder = AppDomain.CurrentDomain.BaseDirectory;
        /// <summary>
        /// Built the same way as the path in WriteLogMessage, so on the same day both point at the
        /// same file.
        /// </summary>
        private static readonly string LogFile = Path.Combine(OutputFolder, "Log", DateTime.Now.ToString("yyyyMMdd") + ".log");

        private static string LogText()
        {
            // A missing log file counts as empty, so a starting offset of 0 still works.
            return File.Exists(LogFile) ? File.ReadAllText(LogFile) : "";
        }

        private static void WaitFor(Func<bool> done)
        {
            // At most 300 rounds of 50 ms, about 15 seconds. On timeout it returns quietly and the
            // next assertions report the failure; DoEvents lets queued BeginInvoke work run
            // meanwhile.
            for (int i = 0; i < 300 && !done(); i++)
            {
                Application.DoEvents();
                Thread.Sleep(50);
            }
        }

        private static Process StartCopy()
        {
            // UseShellExecute false runs the file directly and returns a Process the test can wait
            // on or kill.
            return Process.Start(new ProcessStartInfo(Path.Combine(OutputFolder, "ProvincialCloudSignature"), "ProvincialCloudSignature.exe")
            {
                WorkingDirectory = OutputFolder,
                UseShellExecute = false
            });
        }

        private static T Find<T>(Form form, string name) where T : Control
        {
            // Looks only at the form's direct children by Name, where the designer puts every
            // control; a control of another type fails on the cast.
            return (T)form.Controls[name];
        }

        [Fact]
        public void SecondCopyEndsWhileFirstRuns()
        {
            // Tests share the day's log, so only text written after this offset counts.
            int logged = LogText().Length;
            Process first = StartCopy();
            try
            {
                // Waiting for the log to grow makes sure the first copy is running before the
                // second starts.
                WaitFor(() => LogText().Length > logged);
                Assert.True(StartCopy().WaitForExit(30000));
                Assert.Contains("Process结果：存在", LogText().Substring(logged));
                Assert.False(first.HasExited);
            }
            finally
            {
                // Looked up by id and killed in finally, so the first copy never outlives the
                // test, even when an assertion fails.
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
            const string run = @"HKEY_CURRENT_USER\Software\Microsoft\Windows\CurrentVersion\Run";
            Assert.True(AutoStartByRegistry.SetMeStart(true));
            // The expected value name is the product name that SetMeStart uses.
            Assert.Equal(Application.ExecutablePath, Registry.GetValue(run, "ProvincialCloudSignature", null));
            Assert.True(AutoStartByRegistry.SetMeStart(false));
            // GetValue returns the given null default once the value is deleted.
            Assert.Null(Registry.GetValue(run, "ProvincialCloudSignature", null));
        }

        [Fact]
        public void ShowScreenInfoListsThePrimaryFirstAndAppends()
        {
            Label view = new Label();
            view.Text = "旧";
            ScreenUtils.showScreenInfo(view, true);
            Assert.StartsWith("旧主屏：", view.Text);
            // Needs at least one non-primary screen, or First throws; index 1 must give the first
            // non-primary screen's bounds.
            Assert.Equal(Screen.AllScreens.First(s => !s.Primary).Bounds, ScreenUtils.getScreenRect(1));
        }

        [Fact]
        public void SignPadShowsInfoKeyAndStatusAndDrawsTheStroke()
        {
            Rectangle screen = ScreenUtils.getScreenRect(1);
            int x = screen.X + 400, y = screen.Y + 200;
            string input = Path.GetTempFileName();
            // The script draws from (x, y) to (x+200, y), lifts the pen, starts again at (x+200,
            // y+200) and draws up to (x+200, y+100). This leaves the span from y to y+100 at x+200
            // blank.
            File.WriteAllText(input, $"touch {x} {y} 500 0\ntouch {x + 200} {y} 500 0\ntouch {x + 200} {y} 0 0\n" +
                $"touch {x + 200} {y + 200} 500 0\ntouch {x + 200} {y + 100} 500 0\nkey 224\nstatus 0\n");
            Environment.SetEnvironmentVariable("SIGN_PAD_INPUT", input);
            try
            {
                using (Form1 form = new Form1())
                {
                    form.Show();
                    TextBox txtInfo = Find<TextBox>(form, "txtInfo");
                    // The status 0 line is last in the script, so once it shows, all earlier
                    // events have been handled.
                    WaitFor(() => txtInfo.Text.Contains("设备状态：0"));
                    Assert.Contains("设备状态：1", txtInfo.Text);
                    Assert.Contains("Stand-in signature pad", txtInfo.Text);
                    // Key 224 must be shown by its HNKeyType name.
                    Assert.Contains("按键：HNRDT_KEY_HBTN", txtInfo.Text);
                    PictureBox picSign = Find<PictureBox>(form, "picSign");
                    Func<int, int, int> alpha = (screenX, screenY) =>
                    {
                        Point point = picSign.PointToClient(new Point(screenX, screenY));
                        // Alpha stays 0 wherever nothing was drawn, because the bitmap from
                        // Form1_Load starts transparent.
                        return ((Bitmap)picSign.Image).GetPixel(point.X, point.Y).A;
                    };
                    // (x+100, y) lies on the first line, and (x+200, y+50) lies in the blank span.
                    Assert.NotEqual(0, alpha(x + 100, y));
                    Assert.Equal(0, alpha(x + 200, y + 50));
                }
            }
            finally
            {
                // Cleared so that later tests run without a script.
                Environment.SetEnvironmentVariable("SIGN_PAD_INPUT", null);
            }
        }

        [Fact]
        public void SignPadWithoutInputShowsTheErrorText()
        {
            using (Form1 form = new Form1())
            {
                form.Show();
                // Without SIGN_PAD_INPUT, the log box must hold the pad-not-connected error text.
                Assert.Contains("签字板未连接", Find<TextBox>(form, "txtInfo").Text);
            }
        }

        [Fact]
        public void CameraButtonsOpenAndCloseAndShowAWrongPort()
        {
            using (Form1 form = new Form1())
            {
                form.Show();
                Find<NumericUpDown>(form, "numPort").Value = 1;
                Find<Button>(form, "btnOpenCamera").PerformClick();
                Find<Button>(form, "btnCloseCamera").PerformClick();
                Find<NumericUpDown>(form, "numPort").Value = 42;
                Find<Button>(form, "btnOpenCamera").PerformClick();
                string text = Find<TextBox>(form, "txtInfo").Text;
                // Port 1 must open with handle 2 and close with result 0, and port 42 must fail
                // with -1 and its message.
                Assert.Contains("句柄：2", text);
                Assert.Contains("关闭结果：0", text);
                Assert.Contains("错误码：-1，端口不可用", text);
            }
        }
    }
}
