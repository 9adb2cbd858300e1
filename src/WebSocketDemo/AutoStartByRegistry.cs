/*
 * Turns starting this program at the current user's logon on or off through a value in the Run
 * registry key. The value is named by the product name and holds the executable path. Any registry
 * failure is logged through LogFileCode and returned as false instead of thrown.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;

namespace WebSocketDemo
{
    public class AutoStartByRegistry
    {
        /// <summary>
        /// 设置（true）或取消（false）当前用户的开机自启动，注册表拒绝时记日志并返回 false
        /// </summary>
        public static bool SetMeStart(bool onOff)
        {
            try
            {
                using (RegistryKey run = Registry.CurrentUser.CreateSubKey(@"Software\Microsoft\Windows\CurrentVersion\Run"))
                {
                    if (onOff)
                    {
                        run.SetValue(Application.ProductName, Application.ExecutablePath);
                    }
                    else
                    {
                        // Passing false means a missing value is no error, so turning off twice
                        // still returns true.
                        run.DeleteValue(Application.ProductName, false);
                    }
                }
                return true;
            }
            catch (Exception err)
            {
                LogFileCode.WriteLogMessage("[SetMeStart] " + err.Message);
                return false;
            }
        }
    }
}
