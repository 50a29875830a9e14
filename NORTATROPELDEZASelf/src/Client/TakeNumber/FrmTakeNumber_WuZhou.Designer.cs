namespace NORTATRO.PELDEZA.Self.Client.TakeNumber
{
    partial class FrmTakeNumber_WuZhou
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmTakeNumber_WuZhou));
            this.btnTake1 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnTake2 = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnTake1
            // 
            this.btnTake1.BackColor = System.Drawing.Color.Transparent;
            this.btnTake1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnTake1.Font = new System.Drawing.Font("微软雅黑", 42F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnTake1.ForeColor = System.Drawing.Color.White;
            this.btnTake1.Location = new System.Drawing.Point(0, 0);
            this.btnTake1.Name = "btnTake1";
            this.btnTake1.Size = new System.Drawing.Size(543, 111);
            this.btnTake1.TabIndex = 0;
            this.btnTake1.Text = "门诊缴费业务";
            this.btnTake1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnTake1.Click += new System.EventHandler(this.btnTake_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Controls.Add(this.btnTake1);
            this.panel1.Location = new System.Drawing.Point(331, 613);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(543, 111);
            this.panel1.TabIndex = 1;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Transparent;
            this.panel2.Controls.Add(this.btnTake2);
            this.panel2.Location = new System.Drawing.Point(1072, 613);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(543, 111);
            this.panel2.TabIndex = 2;
            // 
            // btnTake2
            // 
            this.btnTake2.BackColor = System.Drawing.Color.Transparent;
            this.btnTake2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnTake2.Font = new System.Drawing.Font("微软雅黑", 42F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnTake2.ForeColor = System.Drawing.Color.DarkGray;
            this.btnTake2.Location = new System.Drawing.Point(0, 0);
            this.btnTake2.Name = "btnTake2";
            this.btnTake2.Size = new System.Drawing.Size(543, 111);
            this.btnTake2.TabIndex = 0;
            this.btnTake2.Text = "建档挂号业务";
            this.btnTake2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnTake2.Click += new System.EventHandler(this.btnTake_Click);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.Location = new System.Drawing.Point(1840, 6);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(77, 69);
            this.btnClose.TabIndex = 3;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // FrmTakeNumber_WuZhou
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = new System.Drawing.Size(1920, 1080);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmTakeNumber_WuZhou";
            this.Text = "FrmReportMain";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.FrmTakeNumber_WuZhou_Load);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label btnTake1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label btnTake2;
        private System.Windows.Forms.Panel btnClose;
    }
}
