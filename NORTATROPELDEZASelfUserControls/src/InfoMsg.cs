/*
 * A 1000 by 100 panel whose single filling label shows the given QueueInfo's name and card number,
 * left-aligned in large type.
 */
using System.Drawing;
using System.Windows.Forms;
using NORTATRO.PELDEZA.Model.Self;

namespace NORTATRO.PELDEZA.Self.UserControls
{
    /// <summary>报到列表上方的患者信息：姓名和卡号</summary>
    public class InfoMsg : UserControl
    {
        public Label lblInfo = new Label();

        public InfoMsg(QueueInfo info)
        {
            this.lblInfo.Dock = DockStyle.Fill;
            this.lblInfo.Font = new Font("黑体", 26.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lblInfo.ForeColor = Color.LightSeaGreen;
            this.lblInfo.TextAlign = ContentAlignment.MiddleLeft;
            // A null Name or CardNo just adds nothing, but a null info throws here.
            this.lblInfo.Text = "姓名：" + info.Name + "    卡号：" + info.CardNo;
            this.Controls.Add(this.lblInfo);
            this.Size = new Size(1000, 100);
        }
    }
}
