/*
 * Delegate types for native stdcall callbacks that report key presses, device status and touch
 * data, plus an enum of key type codes.
 */
using System.Runtime.InteropServices;

namespace WebSocketDemo
{
    [UnmanagedFunctionPointer(CallingConvention.StdCall)]
    public delegate int KeyPressCallback(int keyID);

    [UnmanagedFunctionPointer(CallingConvention.StdCall)]
    public delegate void DeviceStatusCallback(int status);

    [UnmanagedFunctionPointer(CallingConvention.StdCall)]
    public delegate int TouchInfoCallback(TouchInfo info);

    enum HNKeyType
    {
        HNRDT_PEN_BTN_BELOW = 0x82,
        HNRDT_PEN_BTN_ABOVE = 0x84,
        HNRDT_KEY_HBTN = 0xE0
    }
}
