/*
 * Full-screen result screen of a check-in. The caller must set CardNo, rs and optionally frm
 * before showing it, because Load reads them. A one-second timer counts ColseTime1 down on the
 * close label, and any click on the form or a label closes it at once.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using NORTATRO.PELDEZA.Model.Self;
using Util;

namespace NORTATRO.PELDEZA.Self.solvofen
{
    /// <summary>
    /// 报到结果界面：显示 rs 的结果，ColseTime1 秒后或点击时关闭，并关闭打开它的列表界面 frm。
    /// </summary>
    public class FrmReportSuccess : Form
    {
        public string CardNo = string.Empty;
        public ReportSuccess rs;
        public FrmReportMessge frm;

        /// <summary>
        /// An absent or non-numeric ColseTime1 gives 0, so the first tick, one second after Load,
        /// closes the screen.
        /// </summary>
        private int ColseTime = GlobalVariables.Self.ColseTime1.ToInt();
        /// <summary>
        /// A Windows Forms timer, so Tick runs on the UI thread and may set label text directly.
        /// </summary>
        private Timer ColseTiemr = new Timer();
        private Label lblMsg = new Label();
        private Label lblInfo = new Label();
        private Label lblClose = new Label();

        public FrmReportSuccess()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.lblClose.Dock = DockStyle.Top;
            this.lblClose.Height = 100;
            this.lblClose.Font = new Font("黑体", 26.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lblClose.ForeColor = Color.LightSeaGreen;
            this.lblClose.TextAlign = ContentAlignment.MiddleLeft;
            this.lblMsg.Dock = DockStyle.Top;
            this.lblMsg.Height = 120;
            this.lblMsg.Font = new Font("黑体", 48F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lblMsg.ForeColor = Color.LightYellow;
            this.lblMsg.TextAlign = ContentAlignment.MiddleCenter;
            this.lblInfo.Dock = DockStyle.Fill;
            this.lblInfo.Font = new Font("黑体", 30F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lblInfo.ForeColor = Color.LightYellow;
            this.lblInfo.Padding = new Padding(200, 20, 0, 0);
            foreach (Label label in new[] { lblClose, lblMsg, lblInfo })
            {
                label.BackColor = Color.Transparent;
                label.Click += new EventHandler(Close_Click);
            }
            this.BackColor = Color.SteelBlue;
            this.ClientSize = new Size(1059, 669);
            this.Controls.Add(this.lblInfo);
            this.Controls.Add(this.lblMsg);
            this.Controls.Add(this.lblClose);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "FrmReportSuccess";
            this.Text = "FrmReportSuccess";
            this.WindowState = FormWindowState.Maximized;
            this.Click += new EventHandler(Close_Click);
            this.Load += new EventHandler(FrmReportSuccess_Load);
        }

        private void FrmReportSuccess_Load(object sender, EventArgs e)
        {
            lblMsg.Text = rs.Msg;
            lblInfo.Text = "姓名：" + rs.Name + "\r\n\r\n卡号：" + CardNo
                + "\r\n\r\n科室：" + rs.DepartmentName + "    诊室：" + rs.RoomName + "    医生：" + rs.DoctorName
                + "\r\n\r\n状态：" + rs.QueueState + "    您前面还有 " + rs.QueueAheadSum + " 人"
                + "\r\n\r\n预计等候 " + rs.waitTime + " 分钟";
            lblClose.Text = string.Format("{0}s后将自动关闭，点击也可直接退出", ColseTime);
            ColseTiemr.Interval = 1000;
            ColseTiemr.Tick += (o, ee) =>
            {
                // Example: with ColseTime1 "5" the label starts at 5, and the fifth tick brings it
                // to 0 and closes the screen.
                ColseTime--;
                lblClose.Text = string.Format("{0}s后将自动关闭，点击也可直接退出", ColseTime);
                if (ColseTime <= 0)
                {
                    Close_Click(this, EventArgs.Empty);
                }
            };
            ColseTiemr.Start();
        }

        private void Close_Click(object sender, EventArgs e)
        {
            // Stopped first, so no further tick calls this method again after the close.
            ColseTiemr.Stop();
            Close();
            // 列表界面已显示时一并关闭；只有一条排队时它在此之后才显示。
            if (frm != null && frm.Visible)
            {
                ((Form)frm).Close();
            }
        }
    }
}
