/*
 * Helpers over the system screen list: pick the first non-primary screen or fall back to the first
 * one listed, return its bounds, test for more than one display, and write screen device names
 * into a control's text.
 */
using System.Text;
using System.Windows.Forms;
using System.Drawing;

namespace WebSocketDemo
{
    public class ScreenUtils
    {
        /// <summary>
        /// 获取第二大屏信息，包括宽、高等信息
        /// </summary>
        /// <returns></returns>
        public static Screen getSecondScreen()
        {
            Screen[] sc = Screen.AllScreens;

            // Screens are checked in AllScreens order, so when there are several secondary
            // displays the first one listed wins.
            foreach (Screen s in sc)
            {
                if (!s.Primary)//第二块屏幕
                {
                    return s;
                }
            }
            // Reached only when every listed screen is primary, as with a single display.
            return sc[0];//默认返回主屏幕信息
        }
        /// <summary>
        /// 获取第二大屏的全屏幕大小
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public static Rectangle getScreenRect(int index)
        {
            // Returns the bounds of the screen chosen by getSecondScreen whatever index is passed.
            return getSecondScreen().Bounds;
        }
        /// <summary>
        /// 是否存在多个屏幕
        /// </summary>
        /// <returns></returns>
        public static bool isMultiScreen()
        {
            return Screen.AllScreens.Length > 1;
        }
        /// <summary>
        /// 显示屏幕的信息
        /// </summary>
        /// <param name="view">将屏幕信息显示控件，如Label,TextBox</param>
        /// <param name="append">是否追加屏幕信息如果不追加将会覆盖原控件中的信息</param>
        public static void showScreenInfo(Control view, bool append)
        {
            Screen[] screens = Screen.AllScreens;

            StringBuilder si = new StringBuilder();
            foreach (Screen s in screens)
            {
                if (s.Primary)
                {
                    // Inserting at 0 puts the primary line first; for example, screens B then
                    // primary A give the primary label with A, then B.
                    si.Insert(0, "主屏：" + s.DeviceName + "\n");
                }
                else
                {
                    si.Append(s.DeviceName + "\n");
                }
            }
            if (append)
            {
                view.Text += si.ToString();
            }
            else
            {
                view.Text = si.ToString();
            }
        }
    }
}
