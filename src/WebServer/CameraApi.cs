/*
 * Declares native entry points in a camera capture library that open a device by port and close it
 * by handle.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace WebServer
{
    class CameraApi
    {
        [DllImport("Unicom_Cap.dll", EntryPoint = "OpenDevice")]
        public static extern int OpenDevice(int Port, StringBuilder retMsg);

        [DllImport("Unicom_Cap.dll", EntryPoint = "ZAZCloseDeviceEx")]
        public static extern int ZAZCloseDeviceEx(IntPtr pHandle);
    }
}
