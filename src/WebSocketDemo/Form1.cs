using System;
using System.Windows.Forms;

namespace WebSocketDemo
{
    public partial class Form1 : Form
    {
        public Form1()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 显示屏幕信息，有第二屏（签字板的显示屏）时窗体铺满第二屏
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            ScreenUtils.showScreenInfo(txtInfo, false);
            if (ScreenUtils.isMultiScreen())
            {
                Bounds = ScreenUtils.getScreenRect(1);
            }
        }
    }
}
