/*
 * Builds a borderless, topmost 500 by 150 window centred on screen and filled by one large
 * light-yellow label. The public constructor shows the printing notice, and the protected one
 * shows any text a subclass passes.
 */
using System.Drawing;
using System.Windows.Forms;

namespace NORTATRO.PELDEZA.Self.solvofen
{
    /// <summary>打印时显示的“正在打印，请稍候”小窗口</summary>
    public class FrmShowMsg : Form
    {
        public FrmShowMsg() : this("正在打印，请稍候...")
        {
        }

        /// <summary>显示 text 的小窗口</summary>
        protected FrmShowMsg(string text)
        {
            Label label = new Label();
            label.Dock = DockStyle.Fill;
            label.Font = new Font("黑体", 26.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            label.ForeColor = Color.LightYellow;
            label.Text = text;
            label.TextAlign = ContentAlignment.MiddleCenter;
            this.BackColor = Color.SteelBlue;
            this.ClientSize = new Size(500, 150);
            this.Controls.Add(label);
            this.FormBorderStyle = FormBorderStyle.None;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.TopMost = true;
            // GetType gives the runtime type, so a subclass's name is used here.
            this.Name = GetType().Name;
            this.Text = GetType().Name;
        }
    }
}
