using System.Drawing;
using System.Windows.Forms;

namespace NORTATRO.PELDEZA.Self.NewCheckIn
{
    /// <summary>加载中窗口，由 LoadingHelper 在自己的线程中显示，closeOrder 关闭它</summary>
    public class frmLoading : Form
    {
        public frmLoading()
        {
            Label label = new Label();
            label.Dock = DockStyle.Fill;
            label.Font = new Font("黑体", 26.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            label.ForeColor = Color.LightYellow;
            label.Text = "正在加载，请稍候...";
            label.TextAlign = ContentAlignment.MiddleCenter;
            this.BackColor = Color.SteelBlue;
            this.ClientSize = new Size(500, 150);
            this.Controls.Add(label);
            this.FormBorderStyle = FormBorderStyle.None;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Name = "frmLoading";
            this.Text = "frmLoading";
        }

        public void closeOrder()
        {
            if (InvokeRequired)
            {
                Invoke(new CONSTANTDEFINE.SetUISomeInfo(closeOrder));
                return;
            }
            Close();
        }
    }
}
