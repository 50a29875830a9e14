/*
 * Windows Forms host for the hardware call devices. The window shows only a status label naming
 * the configured DepartmentID. Load opens the ports of one HardwareCallManager and starts
 * HardwareCall on a background thread, so polling never blocks the window and the thread does not
 * keep the process alive. FormClosed closes the ports.
 */
using System;
using System.Configuration;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace NORTATRO.PELDEZA.Client.HardwareCall
{
    /// <summary>
    /// 主窗口：打开呼叫器端口，在后台线程中运行 HardwareCallManager.HardwareCall，关闭时断开端口。
    /// </summary>
    public class Client : Form
    {
        private HardwareCallManager manager = new HardwareCallManager();

        public Client()
        {
            Label label = new Label();
            label.Dock = DockStyle.Fill;
            label.Font = new Font("黑体", 15.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            label.Text = "呼叫器程序运行中：正在轮询科室 " + ConfigurationManager.AppSettings["DepartmentID"] + " 各诊室的呼叫器";
            label.TextAlign = ContentAlignment.MiddleCenter;
            this.ClientSize = new Size(600, 200);
            this.Controls.Add(label);
            this.Name = "Client";
            this.Text = "硬件呼叫器";
            this.Load += new EventHandler(Client_Load);
            this.FormClosed += new FormClosedEventHandler(Client_FormClosed);
        }

        private void Client_Load(object sender, EventArgs e)
        {
            // The ports are connected before the thread starts, so HardwareCall begins with them
            // open.
            manager.ConnectCOM();
            Thread thread = new Thread(manager.HardwareCall);
            thread.IsBackground = true;
            thread.Start();
        }

        private void Client_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Only the ports are closed here; the background thread ends when the process exits.
            manager.DisconnectCOM();
        }
    }
}
