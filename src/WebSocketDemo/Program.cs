/*
 * Entry point that opens the main form only when no second process with the matching name is
 * found, and logs each outcome; any exception during startup or while the form runs is logged and
 * shown in a message box.
 */
using HyISignetD;
using IMPlatform;
using NetOA;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using WebSignature;
using WebSocketDemo.Model;
using Fleck;
using AForge.Video.DirectShow;
using System.Security.Cryptography;
using WebServer;
using UniCapFunction;
using System.Windows.Forms;

namespace WebSocketDemo
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            try
            {
                AutoStartByRegistry.SetMeStart(false);
                // The count covers every process with this name; for example, 2 gives 2 - 1 > 0,
                // so startup is logged and skipped, while 0 or 1 opens the form.
                int processCount = Process.GetProcessesByName("ProvincialCloudSignature").Length;
                if (processCount - 1 > 0)
                {
                    LogFileCode.WriteLogMessage("[Main()] Process结果：存在 " + processCount.ToString());
                }
                else
                {
                    LogFileCode.WriteLogMessage("[Main()] Process结果：不存在 " + processCount.ToString());
                    Application.EnableVisualStyles();
                    Application.SetCompatibleTextRenderingDefault(false);
                    LogFileCode.WriteLogMessage("Form1 Start" + processCount.ToString());
                    // Run blocks until the form closes, so the end entry is written only after the
                    // message loop exits.
                    Application.Run(new Form1());
                    LogFileCode.WriteLogMessage("Form1 End" + processCount.ToString());
                }
            }
            catch (Exception err)
            {
                LogFileCode.WriteLogMessage("Service Startup Error：" + err.ToString());
                MessageBox.Show("Service Startup Error：" + err.ToString());
            }
        }
    }
}
