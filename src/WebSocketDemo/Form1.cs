/*
 * Shows a signature pad's status, device info and key presses in a log box, draws its pen strokes,
 * and opens or closes a camera on a chosen port. The pad callbacks are registered in Form1_Load,
 * once the window handle exists, and removed in Form1_FormClosed. Each callback only queues work
 * with BeginInvoke, so all text and drawing updates run on the UI thread. Drawing keeps its state
 * in lastPoint and the bitmap made in Form1_Load. The camera handle is shared by both buttons and
 * the close handler.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using WebServer;

namespace WebSocketDemo
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// 交给签字板的回调，签字板可能回调期间须一直持有
        /// </summary>
        private DeviceStatusCallback deviceStatusCallback;
        private TouchInfoCallback touchInfoCallback;
        private KeyPressCallback keyPressCallback;
        /// <summary>
        /// 笔的上一个落点（签字区坐标），抬笔后为空
        /// </summary>
        private Point? lastPoint;
        /// <summary>
        /// 最近一次打开的摄像头句柄
        /// </summary>
        private IntPtr cameraHandle;

        public Form1()
        {
            InitializeComponent();
            // BeginInvoke needs the window handle, which is why registration waits for Form1_Load
            // instead of happening here.
            deviceStatusCallback = status => BeginInvoke(new Action(() => ShowInfo("设备状态：" + status)));
            touchInfoCallback = info =>
            {
                BeginInvoke(new Action(() => DrawTouch(info)));
                return 0;
            };
            keyPressCallback = keyID =>
            {
                BeginInvoke(new Action(() => ShowInfo("按键：" + (HNKeyType)keyID)));
                return 0;
            };
        }

        /// <summary>
        /// 显示屏幕信息，有第二屏（签字板的显示屏）时窗体铺满第二屏，再显示签字板信息并注册回调
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            ScreenUtils.showScreenInfo(txtInfo, false);
            if (ScreenUtils.isMultiScreen())
            {
                // Moves and resizes the form onto screen 1, the second screen.
                Bounds = ScreenUtils.getScreenRect(1);
            }
            // A new bitmap starts fully transparent, and DrawTouch draws into it, so this must run
            // before any touch arrives.
            picSign.Image = new Bitmap(picSign.Width, picSign.Height);
            ShowInfo("设备状态：" + ExportApi.GetDeviceStatus());
            DeviceInfo info = new DeviceInfo();
            int errorCode = ExportApi.GetDeviceInfo(ref info);
            if (errorCode == 0)
            {
                ShowInfo(info.ToString());
            }
            else
            {
                // GetErrorMessage fills this 256-character buffer with the text for errorCode.
                StringBuilder errorMsg = new StringBuilder(256);
                ExportApi.GetErrorMessage(errorCode, errorMsg);
                ShowInfo(errorMsg.ToString());
            }
            // These same delegate fields are passed again on unregister in Form1_FormClosed, in
            // reverse order.
            ExportApi.RegisterDeviceStatusCallBack(deviceStatusCallback);
            ExportApi.RegisterKeyPressCallback(keyPressCallback);
            ExportApi.RegisterTouchInfoCallBack(touchInfoCallback);
        }

        private void Form1_FormClosed(object sender, FormClosedEventArgs e)
        {
            ExportApi.UnregisterTouchInfoCallBack(touchInfoCallback);
            ExportApi.UnregisterKeyPressCallback(keyPressCallback);
            ExportApi.UnregisterDeviceStatusCallBack(deviceStatusCallback);
            // Zero means no camera is open: it was never opened, or the close button already
            // closed it.
            if (cameraHandle != IntPtr.Zero)
            {
                CameraApi.ZAZCloseDeviceEx(cameraHandle);
            }
        }

        private void btnOpenCamera_Click(object sender, EventArgs e)
        {
            StringBuilder retMsg = new StringBuilder(256);
            int result = CameraApi.OpenDevice((int)numPort.Value, retMsg);
            // Only a positive result is a handle; zero or a negative code is shown with the text
            // from retMsg, for example -1 for an unusable port.
            if (result > 0)
            {
                cameraHandle = new IntPtr(result);
                ShowInfo("摄像头已打开，句柄：" + result);
            }
            else
            {
                ShowInfo("摄像头打开失败，错误码：" + result + "，" + retMsg);
            }
        }

        private void btnCloseCamera_Click(object sender, EventArgs e)
        {
            ShowInfo("摄像头关闭结果：" + CameraApi.ZAZCloseDeviceEx(cameraHandle));
            // Clearing the handle keeps Form1_FormClosed from closing the same camera again.
            cameraHandle = IntPtr.Zero;
        }

        private void ShowInfo(string text)
        {
            txtInfo.AppendText(text + Environment.NewLine);
        }

        /// <summary>
        /// 压力大于 0 时从上一个落点画线到此点（屏幕坐标），压力为 0 时抬笔
        /// </summary>
        private void DrawTouch(TouchInfo info)
        {
            if (info.pressure <= 0)
            {
                lastPoint = null;
                return;
            }
            // The pad reports screen coordinates. The bitmap has the picture box's size, so client
            // coordinates are also bitmap coordinates.
            Point point = picSign.PointToClient(new Point(info.x, info.y));
            // The first pressed point after a lift only sets the start, so a stroke needs two
            // points before anything is drawn.
            if (lastPoint.HasValue)
            {
                using (Graphics g = Graphics.FromImage(picSign.Image))
                {
                    g.DrawLine(Pens.Black, lastPoint.Value, point);
                }
                // Makes picSign repaint with the changed bitmap.
                picSign.Invalidate();
            }
            lastPoint = point;
        }
    }
}
