namespace WebSocketDemo
{
    partial class Form1
    {
        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.txtInfo = new System.Windows.Forms.TextBox();
            this.picSign = new System.Windows.Forms.PictureBox();
            this.numPort = new System.Windows.Forms.NumericUpDown();
            this.btnOpenCamera = new System.Windows.Forms.Button();
            this.btnCloseCamera = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.picSign)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPort)).BeginInit();
            this.SuspendLayout();
            // 
            // txtInfo
            // 
            this.txtInfo.Location = new System.Drawing.Point(12, 41);
            this.txtInfo.Multiline = true;
            this.txtInfo.Name = "txtInfo";
            this.txtInfo.ReadOnly = true;
            this.txtInfo.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtInfo.Size = new System.Drawing.Size(254, 501);
            // 
            // picSign
            // 
            this.picSign.BackColor = System.Drawing.Color.White;
            this.picSign.Location = new System.Drawing.Point(280, 12);
            this.picSign.Name = "picSign";
            this.picSign.Size = new System.Drawing.Size(500, 530);
            // 
            // numPort
            // 
            this.numPort.Location = new System.Drawing.Point(12, 14);
            this.numPort.Name = "numPort";
            this.numPort.Size = new System.Drawing.Size(50, 21);
            // 
            // btnOpenCamera
            // 
            this.btnOpenCamera.Location = new System.Drawing.Point(68, 12);
            this.btnOpenCamera.Name = "btnOpenCamera";
            this.btnOpenCamera.Size = new System.Drawing.Size(96, 23);
            this.btnOpenCamera.Text = "打开摄像头";
            this.btnOpenCamera.Click += new System.EventHandler(this.btnOpenCamera_Click);
            // 
            // btnCloseCamera
            // 
            this.btnCloseCamera.Location = new System.Drawing.Point(170, 12);
            this.btnCloseCamera.Name = "btnCloseCamera";
            this.btnCloseCamera.Size = new System.Drawing.Size(96, 23);
            this.btnCloseCamera.Text = "关闭摄像头";
            this.btnCloseCamera.Click += new System.EventHandler(this.btnCloseCamera_Click);
            // 
            // Form1
            // 
            this.ClientSize = new System.Drawing.Size(792, 554);
            this.Controls.Add(this.btnCloseCamera);
            this.Controls.Add(this.btnOpenCamera);
            this.Controls.Add(this.numPort);
            this.Controls.Add(this.picSign);
            this.Controls.Add(this.txtInfo);
            this.Name = "Form1";
            this.Text = "省级云签名";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form1_FormClosed);
            this.Load += new System.EventHandler(this.Form1_Load);
            ((System.ComponentModel.ISupportInitialize)(this.picSign)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPort)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox txtInfo;
        private System.Windows.Forms.PictureBox picSign;
        private System.Windows.Forms.NumericUpDown numPort;
        private System.Windows.Forms.Button btnOpenCamera;
        private System.Windows.Forms.Button btnCloseCamera;
    }
}
