/*
 * Shows one queue row as a bordered 1000 by 80 strip: a label filled with department, room,
 * doctor, printed queue number and state, and a 220-wide button on the right carrying the row's
 * BtnState. A click turns that text into an OtherBtnChange value and raises OkBtnClick with it and
 * the row given at construction.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using NORTATRO.PELDEZA.Model.Self;

namespace NORTATRO.PELDEZA.Self.UserControls
{
    /// <summary>
    /// 报到列表的一行：科室、诊室、医生、排队号码、状态，和一个以 BtnState 为文字的按钮（为空时隐藏）。
    /// </summary>
    public class TableRow : UserControl
    {
        /// <summary>按钮对应的业务</summary>
        public enum OtherBtnChange
        {
            Register,
            Detail,
            Reregister,
            Reattend,
        }

        public delegate void OkBtn(OtherBtnChange otherBtn, QueueRow row);

        public event OkBtn OkBtnClick;

        private QueueRow row;
        public Label lblText = new Label();
        public Button btnOk = new Button();

        public TableRow(QueueRow row)
        {
            this.row = row;
            Font font = new Font("黑体", 21.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lblText.Dock = DockStyle.Fill;
            this.lblText.Font = font;
            this.lblText.ForeColor = Color.LightSeaGreen;
            this.lblText.TextAlign = ContentAlignment.MiddleLeft;
            this.lblText.Text = row.queue.DepartmentName + "  " + row.queue.RoomName + "  " + row.queue.DoctorName + "  " + row.queue.PrintQueueNO + "  " + row.State;
            this.btnOk.Dock = DockStyle.Right;
            this.btnOk.Width = 220;
            this.btnOk.Font = font;
            this.btnOk.BackColor = Color.LightBlue;
            this.btnOk.ForeColor = Color.DarkBlue;
            this.btnOk.Text = row.BtnState;
            // An empty or null BtnState hides the button, so such a row can never raise the event.
            this.btnOk.Visible = !string.IsNullOrEmpty(row.BtnState);
            this.btnOk.Click += new EventHandler(btnOk_Click);
            this.BorderStyle = BorderStyle.FixedSingle;
            // The filling label is added before the right-docked button because docking lays out
            // later-added controls first, so the label only gets the space left of the button.
            this.Controls.Add(this.lblText);
            this.Controls.Add(this.btnOk);
            this.Size = new Size(1000, 80);
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            OtherBtnChange otherBtn;
            // The case follows the button's current text, and any text but these four returns
            // without raising the event.
            switch (btnOk.Text)
            {
                case "报到":
                    otherBtn = OtherBtnChange.Register;
                    break;
                case "详情":
                    otherBtn = OtherBtnChange.Detail;
                    break;
                case "重新报到":
                    otherBtn = OtherBtnChange.Reregister;
                    break;
                case "复诊":
                    otherBtn = OtherBtnChange.Reattend;
                    break;
                default:
                    return;
            }
            if (OkBtnClick != null)
            {
                OkBtnClick(otherBtn, row);
            }
        }
    }
}
