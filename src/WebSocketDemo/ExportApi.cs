/*
 * Declares the native entry points the program calls, from the library named by DLLNAME_HUIONSIGN
 * and from user32.dll, along with the value structs marshaled across that boundary. Device queries
 * fill a DeviceInfo passed by reference. Registered delegates let native code call back into
 * managed code. The window functions locate, message and close other windows.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace WebSocketDemo
{
    public class ExportApi
    {
        /// <summary>
        /// 动态库名称
        /// </summary>
        public const String DLLNAME_HUIONSIGN = "Sign.dll";
        /// <summary>
        /// The native side writes the message text into the StringBuilder's buffer, so its capacity
        /// must be set large enough before the call.
        /// </summary>
        [DllImport(DLLNAME_HUIONSIGN, CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 GetErrorMessage(Int32 errorCode,StringBuilder errorMsg);
        [DllImport(DLLNAME_HUIONSIGN, CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 GetDeviceInfo(ref DeviceInfo info);
        [DllImport(DLLNAME_HUIONSIGN, CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 GetDeviceStatus();
        [DllImport(DLLNAME_HUIONSIGN, CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 RegisterDeviceStatusCallBack(DeviceStatusCallback callback);
        [DllImport(DLLNAME_HUIONSIGN, CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 UnregisterDeviceStatusCallBack(DeviceStatusCallback callback);
        [DllImport(DLLNAME_HUIONSIGN, CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 RegisterTouchInfoCallBack(TouchInfoCallback callback);
        [DllImport(DLLNAME_HUIONSIGN, CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 UnregisterTouchInfoCallBack(TouchInfoCallback callback);
        [DllImport(DLLNAME_HUIONSIGN, CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 RegisterKeyPressCallback(KeyPressCallback callback);
        [DllImport(DLLNAME_HUIONSIGN, CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 UnregisterKeyPressCallback(KeyPressCallback callback);

        /// <summary>
        /// 系统API
        /// </summary>
        #region win32 api
        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        public static extern IntPtr SendMessage(IntPtr hWnd, Int32 msg, Int32 wparam, Int32 lparam);
        [DllImport("user32.dll", EntryPoint = "SendMessageA")]
        public static extern void SendMessageA(IntPtr hWnd, Int32 msg, Int32 wparam, ref My_lParam lparam);
        [DllImport("user32.dll")]
        public static extern void mouse_event(Int32 flags, Int32 dX, Int32 dY, Int32 buttons, Int32 extraInfo);
        [DllImport("User32.dll", EntryPoint = "FindWindow")]
        public extern static IntPtr FindWindow(String lpClassName, String lpWindowName);
        [DllImport("user32.dll", EntryPoint = "FindWindowEx")]
        public static extern IntPtr FindWindowEx(IntPtr hwndParent, IntPtr hwndChildAfter, String lpszClass, String lpszWindow);
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern Int32 PostMessage(IntPtr hWnd, Int32 msg, IntPtr wParam, IntPtr lParam);
        /// <summary>
        /// Sequential layout by default, so i, x and y occupy consecutive 4-byte slots in declared
        /// order.
        /// </summary>
        public struct My_lParam
        {
            public Int32 i;
            public Int32 x;
            public Int32 y;
        }
        /// <summary>
        /// Passed to PostMessage or SendMessage to ask a window found by FindWindow to close.
        /// </summary>
        public const Int32 WM_CLOSE = 0x10;
        #endregion
    }
    public struct RECT
    {
        public Int32 left, top, right, bottom;
        public override string ToString()
        {
            return "Rect Info{left : " + left + ", top : " + top + ", right : " + right + ", bottom : " + bottom + "}\n";
        }
    }
    /// <summary>
    /// Marshaled sequentially, so field order and sizes must match the native structure exactly, or
    /// every later field is read at the wrong offset.
    /// </summary>
    public struct DeviceInfo
    {
        /// <summary>
        /// Fixed inline character buffers. Default Ansi marshaling gives 56, 32, 12 and 20 bytes,
        /// each including the terminating null.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 56)]
        public String VendorName;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public String ProductName;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 12)]
        public String DllVersion;
        /// <summary>
        /// Embedded inline as four integers, not as a pointer.
        /// </summary>
        public RECT MonitorBounds;
        public Int32 pressureLevel;
        public Int32 DeviceType;
        public UInt16 vendorID;
        public UInt16 productID;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)]
        public String serial;
        public override string ToString()
        {
            // RECT.ToString already ends in a newline, so a blank line appears before the
            // pressureLevel line.
            return "Device Info{\nVendorName : " + VendorName + "\nProductName : " + ProductName + "\nDllVersion : " + DllVersion +
                "\nMonitorBounds : "+ MonitorBounds.ToString() + "\npressureLevel : " + pressureLevel + "\nDeviceType : " + DeviceType + "\nvendorID : " + vendorID + "\nproductID : " +
                 productID + "\nserial : " + serial + "}";
        }
    }
    
    /// <summary>
    /// Passed to TouchInfoCallback handlers; pressure is printed under the label "ps".
    /// </summary>
    public struct TouchInfo
    {
        public Int32 x;
        public Int32 y;
        public Int32 pressure;
        public Int32 btnId;
        public override string ToString()
        {
            return "Touch Info{ x : " + x + ", y : " + y + ", ps : " + pressure + ", btnID : " + btnId + "}";
        }
    }
}
