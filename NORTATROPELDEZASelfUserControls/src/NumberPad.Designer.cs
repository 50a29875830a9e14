namespace NORTATRO.PELDEZA.Self.UserControls
{
    partial class NumberPad
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.Del = new System.Windows.Forms.Label();
            this.Butt0 = new System.Windows.Forms.Label();
            this.Butt9 = new System.Windows.Forms.Label();
            this.Butt8 = new System.Windows.Forms.Label();
            this.Butt7 = new System.Windows.Forms.Label();
            this.Butt6 = new System.Windows.Forms.Label();
            this.Butt5 = new System.Windows.Forms.Label();
            this.Butt4 = new System.Windows.Forms.Label();
            this.Butt3 = new System.Windows.Forms.Label();
            this.Butt2 = new System.Windows.Forms.Label();
            this.Butt1 = new System.Windows.Forms.Label();
            this.Delall = new System.Windows.Forms.Label();
            this.maskTextBox1 = new System.Windows.Forms.TextBox();
            this.Ok = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // Del
            // 
            this.Del.BackColor = System.Drawing.Color.Transparent;
            this.Del.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Del.Font = new System.Drawing.Font("黑体", 38.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Del.ForeColor = System.Drawing.Color.White;
            this.Del.Location = new System.Drawing.Point(497, 125);
            this.Del.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.Del.Name = "Del";
            this.Del.Size = new System.Drawing.Size(150, 165);
            this.Del.TabIndex = 353;
            this.Del.Tag = "0";
            this.Del.Text = "删除";
            this.Del.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Del.Click += new System.EventHandler(this.Del_Click);
            this.Del.DoubleClick += new System.EventHandler(this.Del_Click);
            // 
            // Butt0
            // 
            this.Butt0.BackColor = System.Drawing.Color.Transparent;
            this.Butt0.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Butt0.Font = new System.Drawing.Font("黑体", 54.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Butt0.ForeColor = System.Drawing.Color.White;
            this.Butt0.Location = new System.Drawing.Point(189, 380);
            this.Butt0.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.Butt0.Name = "Butt0";
            this.Butt0.Size = new System.Drawing.Size(150, 80);
            this.Butt0.TabIndex = 352;
            this.Butt0.Tag = "0";
            this.Butt0.Text = "0";
            this.Butt0.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Butt0.Click += new System.EventHandler(this.Butt_Click);
            this.Butt0.DoubleClick += new System.EventHandler(this.Butt_Click);
            // 
            // Butt9
            // 
            this.Butt9.BackColor = System.Drawing.Color.Transparent;
            this.Butt9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Butt9.Font = new System.Drawing.Font("黑体", 54.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Butt9.ForeColor = System.Drawing.Color.White;
            this.Butt9.Location = new System.Drawing.Point(343, 295);
            this.Butt9.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.Butt9.Name = "Butt9";
            this.Butt9.Size = new System.Drawing.Size(150, 80);
            this.Butt9.TabIndex = 351;
            this.Butt9.Tag = "9";
            this.Butt9.Text = "9";
            this.Butt9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Butt9.Click += new System.EventHandler(this.Butt_Click);
            this.Butt9.DoubleClick += new System.EventHandler(this.Butt_Click);
            // 
            // Butt8
            // 
            this.Butt8.BackColor = System.Drawing.Color.Transparent;
            this.Butt8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Butt8.Font = new System.Drawing.Font("黑体", 54.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Butt8.ForeColor = System.Drawing.Color.White;
            this.Butt8.Location = new System.Drawing.Point(189, 295);
            this.Butt8.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.Butt8.Name = "Butt8";
            this.Butt8.Size = new System.Drawing.Size(150, 80);
            this.Butt8.TabIndex = 350;
            this.Butt8.Tag = "8";
            this.Butt8.Text = "8";
            this.Butt8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Butt8.Click += new System.EventHandler(this.Butt_Click);
            this.Butt8.DoubleClick += new System.EventHandler(this.Butt_Click);
            // 
            // Butt7
            // 
            this.Butt7.BackColor = System.Drawing.Color.Transparent;
            this.Butt7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Butt7.Font = new System.Drawing.Font("黑体", 54.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Butt7.ForeColor = System.Drawing.Color.White;
            this.Butt7.Location = new System.Drawing.Point(35, 295);
            this.Butt7.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.Butt7.Name = "Butt7";
            this.Butt7.Size = new System.Drawing.Size(150, 80);
            this.Butt7.TabIndex = 349;
            this.Butt7.Tag = "7";
            this.Butt7.Text = "7";
            this.Butt7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Butt7.Click += new System.EventHandler(this.Butt_Click);
            this.Butt7.DoubleClick += new System.EventHandler(this.Butt_Click);
            // 
            // Butt6
            // 
            this.Butt6.BackColor = System.Drawing.Color.Transparent;
            this.Butt6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Butt6.Font = new System.Drawing.Font("黑体", 54.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Butt6.ForeColor = System.Drawing.Color.White;
            this.Butt6.Location = new System.Drawing.Point(343, 210);
            this.Butt6.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.Butt6.Name = "Butt6";
            this.Butt6.Size = new System.Drawing.Size(150, 80);
            this.Butt6.TabIndex = 348;
            this.Butt6.Tag = "6";
            this.Butt6.Text = "6";
            this.Butt6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Butt6.Click += new System.EventHandler(this.Butt_Click);
            this.Butt6.DoubleClick += new System.EventHandler(this.Butt_Click);
            // 
            // Butt5
            // 
            this.Butt5.BackColor = System.Drawing.Color.Transparent;
            this.Butt5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Butt5.Font = new System.Drawing.Font("黑体", 54.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Butt5.ForeColor = System.Drawing.Color.White;
            this.Butt5.Location = new System.Drawing.Point(189, 210);
            this.Butt5.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.Butt5.Name = "Butt5";
            this.Butt5.Size = new System.Drawing.Size(150, 80);
            this.Butt5.TabIndex = 347;
            this.Butt5.Tag = "5";
            this.Butt5.Text = "5";
            this.Butt5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Butt5.Click += new System.EventHandler(this.Butt_Click);
            this.Butt5.DoubleClick += new System.EventHandler(this.Butt_Click);
            // 
            // Butt4
            // 
            this.Butt4.BackColor = System.Drawing.Color.Transparent;
            this.Butt4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Butt4.Font = new System.Drawing.Font("黑体", 54.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Butt4.ForeColor = System.Drawing.Color.White;
            this.Butt4.Location = new System.Drawing.Point(35, 210);
            this.Butt4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.Butt4.Name = "Butt4";
            this.Butt4.Size = new System.Drawing.Size(150, 80);
            this.Butt4.TabIndex = 346;
            this.Butt4.Tag = "4";
            this.Butt4.Text = "4";
            this.Butt4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Butt4.Click += new System.EventHandler(this.Butt_Click);
            this.Butt4.DoubleClick += new System.EventHandler(this.Butt_Click);
            // 
            // Butt3
            // 
            this.Butt3.BackColor = System.Drawing.Color.Transparent;
            this.Butt3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Butt3.Font = new System.Drawing.Font("黑体", 54.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Butt3.ForeColor = System.Drawing.Color.White;
            this.Butt3.Location = new System.Drawing.Point(343, 125);
            this.Butt3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.Butt3.Name = "Butt3";
            this.Butt3.Size = new System.Drawing.Size(150, 80);
            this.Butt3.TabIndex = 345;
            this.Butt3.Tag = "3";
            this.Butt3.Text = "3";
            this.Butt3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Butt3.Click += new System.EventHandler(this.Butt_Click);
            this.Butt3.DoubleClick += new System.EventHandler(this.Butt_Click);
            // 
            // Butt2
            // 
            this.Butt2.BackColor = System.Drawing.Color.Transparent;
            this.Butt2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Butt2.Font = new System.Drawing.Font("黑体", 54.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Butt2.ForeColor = System.Drawing.Color.White;
            this.Butt2.Location = new System.Drawing.Point(189, 125);
            this.Butt2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.Butt2.Name = "Butt2";
            this.Butt2.Size = new System.Drawing.Size(150, 80);
            this.Butt2.TabIndex = 344;
            this.Butt2.Tag = "2";
            this.Butt2.Text = "2";
            this.Butt2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Butt2.Click += new System.EventHandler(this.Butt_Click);
            this.Butt2.DoubleClick += new System.EventHandler(this.Butt_Click);
            // 
            // Butt1
            // 
            this.Butt1.BackColor = System.Drawing.Color.Transparent;
            this.Butt1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Butt1.Font = new System.Drawing.Font("黑体", 54.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Butt1.ForeColor = System.Drawing.Color.White;
            this.Butt1.Location = new System.Drawing.Point(35, 125);
            this.Butt1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.Butt1.Name = "Butt1";
            this.Butt1.Size = new System.Drawing.Size(150, 80);
            this.Butt1.TabIndex = 343;
            this.Butt1.Tag = "1";
            this.Butt1.Text = "1";
            this.Butt1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Butt1.Click += new System.EventHandler(this.Butt_Click);
            this.Butt1.DoubleClick += new System.EventHandler(this.Butt_Click);
            // 
            // Delall
            // 
            this.Delall.BackColor = System.Drawing.Color.Transparent;
            this.Delall.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Delall.Font = new System.Drawing.Font("黑体", 36F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Delall.ForeColor = System.Drawing.Color.White;
            this.Delall.Location = new System.Drawing.Point(343, 380);
            this.Delall.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.Delall.Name = "Delall";
            this.Delall.Size = new System.Drawing.Size(150, 80);
            this.Delall.TabIndex = 354;
            this.Delall.Tag = "0";
            this.Delall.Text = "清空";
            this.Delall.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Delall.Click += new System.EventHandler(this.Delall_Click);
            // 
            // maskTextBox1
            // 
            this.maskTextBox1.BackColor = System.Drawing.Color.White;
            this.maskTextBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.maskTextBox1.Font = new System.Drawing.Font("微软雅黑", 45F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.maskTextBox1.ForeColor = System.Drawing.Color.Black;
            this.maskTextBox1.Location = new System.Drawing.Point(8, 10);
            this.maskTextBox1.Margin = new System.Windows.Forms.Padding(2);
            this.maskTextBox1.Name = "maskTextBox1";
            this.maskTextBox1.Size = new System.Drawing.Size(666, 87);
            this.maskTextBox1.TabIndex = 355;
            this.maskTextBox1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.maskTextBox1_KeyDown);
            // 
            // Ok
            // 
            this.Ok.BackColor = System.Drawing.Color.Transparent;
            this.Ok.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Ok.Font = new System.Drawing.Font("黑体", 38.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Ok.ForeColor = System.Drawing.Color.White;
            this.Ok.Location = new System.Drawing.Point(497, 295);
            this.Ok.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.Ok.Name = "Ok";
            this.Ok.Size = new System.Drawing.Size(150, 165);
            this.Ok.TabIndex = 356;
            this.Ok.Tag = "0";
            this.Ok.Text = "确定";
            this.Ok.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Ok.Click += new System.EventHandler(this.Ok_Click);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label1.Font = new System.Drawing.Font("黑体", 54.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(35, 380);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(150, 80);
            this.label1.TabIndex = 357;
            this.label1.Tag = "X";
            this.label1.Text = "X";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label1.Click += new System.EventHandler(this.Butt_Click);
            this.label1.DoubleClick += new System.EventHandler(this.Butt_Click);
            // 
            // NumberPad
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.Ok);
            this.Controls.Add(this.maskTextBox1);
            this.Controls.Add(this.Delall);
            this.Controls.Add(this.Del);
            this.Controls.Add(this.Butt0);
            this.Controls.Add(this.Butt9);
            this.Controls.Add(this.Butt8);
            this.Controls.Add(this.Butt7);
            this.Controls.Add(this.Butt6);
            this.Controls.Add(this.Butt5);
            this.Controls.Add(this.Butt4);
            this.Controls.Add(this.Butt3);
            this.Controls.Add(this.Butt2);
            this.Controls.Add(this.Butt1);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "NumberPad";
            this.Size = new System.Drawing.Size(682, 477);
            this.Resize += new System.EventHandler(this.NumberPad_Resize);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
