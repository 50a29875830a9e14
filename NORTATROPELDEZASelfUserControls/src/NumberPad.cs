/*
 * A numeric keypad control that edits a text box and hands its contents to subscribers. Digit
 * labels (and the "X" label, which shares the digit handler) insert their Tag text at the caret,
 * while the delete labels remove the character before the caret or clear everything. Each edit
 * records the new caret position in SelectIndex and calls SetFocus to restore it, because
 * assigning Text moves the caret. The confirm label or the Enter key runs Ok_Click, which raises
 * OkBtnClick and then empties the box whatever the outcome.
 */
using System;
using System.Windows.Forms;

namespace NORTATRO.PELDEZA.Self.UserControls
{
    public partial class NumberPad : UserControl
    {
        #region 自定义事件

        /// <summary>
        /// Ok_Click reads the bool result; with several subscribers only the last handler's return
        /// value is seen.
        /// </summary>
        public delegate bool OkBtn(string input);

        private OkBtn _okEvents = null;

        public event OkBtn OkBtnClick
        {
            // Lock-free add: the new list is stored only if _okEvents still equals the snapshot it
            // was built from; otherwise the loop retries, so concurrent subscriptions are not
            // lost.
            add
            {
                OkBtn eventText;
                OkBtn NewEventText;
                do
                {
                    eventText = _okEvents;
                    NewEventText = (OkBtn)Delegate.Combine(eventText, value);
                } while (eventText != System.Threading.Interlocked.CompareExchange(ref _okEvents,
                    NewEventText, eventText));
            }
            // Same compare-exchange retry as add; removing a handler that was never added leaves
            // the list unchanged.
            remove
            {
                OkBtn eventText;
                OkBtn NewEventText;
                do
                {
                    eventText = _okEvents;
                    NewEventText = (OkBtn)Delegate.Remove(eventText, value);
                } while (eventText != System.Threading.Interlocked.CompareExchange(ref _okEvents,
                    NewEventText, eventText));
            }
        }

        #endregion

        #region 重写方法

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
        }

        #endregion

        #region 变量定义

        public Label Del;

        public Label Butt0;
        public Label Butt9;
        public Label Butt8;
        public Label Butt7;
        public Label Butt6;
        public Label Butt5;
        public Label Butt4;
        public Label Butt3;
        public Label Butt2;
        public Label Butt1;
        public Label Delall;
        public TextBox maskTextBox1;
        public Label Ok;
        public Label label1;

        /// <summary>
        /// Caret position computed by the last edit handler and passed to SetFocus.
        /// </summary>
        private int SelectIndex = 0;

        #endregion

        public NumberPad()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Example: text "123", caret at 1, Value "5": SelectIndex becomes 2, Insert(1, "5") gives
        /// "1523", and the caret is placed at 2, just after the new digit.
        /// </summary>
        private void NumberPad1_NumBerClick(string Value)
        {
            //模拟Mask
            SelectIndex = maskTextBox1.SelectionStart + 1;
            maskTextBox1.Text = maskTextBox1.Text.Insert(SelectIndex - 1, Value);
            SetFocus(SelectIndex);
        }


        /// <summary>
        /// 设置光标
        /// </summary>
        /// <param name="selectIndex"></param>
        public void SetFocus(int selectIndex)
        {
            // With empty text there is no caret position to select, so the box is only focused.
            if (maskTextBox1.Text.Length > 0)
            {
                maskTextBox1.Select(selectIndex, 0);
            }
            else
            {
                maskTextBox1.Focus();
            }
            maskTextBox1.ScrollToCaret();
        }

        /// <summary>
        /// 获取指定Tag的按钮
        /// </summary>
        /// <param name="T"></param>
        /// <returns></returns>
        public Label GetButt(int T)
        {
            return GetButt(T.ToString());
        }

        /// <summary>
        /// Only "0" to "9" map to labels; any other string, including "X", returns null, so
        /// GetButt(10) also returns null.
        /// </summary>
        public Label GetButt(string T)
        {
            if (T == "0") return Butt0;
            else if (T == "1") return Butt1;
            else if (T == "2") return Butt2;
            else if (T == "3") return Butt3;
            else if (T == "4") return Butt4;
            else if (T == "5") return Butt5;
            else if (T == "6") return Butt6;
            else if (T == "7") return Butt7;
            else if (T == "8") return Butt8;
            else if (T == "9") return Butt9;
            else return null;
        }


        /// <summary>
        /// Example at 682x477: buttH = (477 - 30) / 4 = 111 and buttW = (682 - 20) / 3 = 220,
        /// giving columns at x 0, 230, 460 and rows at y 0, 121, 242, 363 with 10-pixel gaps;
        /// integer division drops leftover pixels.
        /// </summary>
        private void NumberPad_Resize(object sender, EventArgs e)
        {
            int Xkg = 10;
            int ykg = 10;

            int buttH = (this.Height - (ykg*3))/4;
            int buttW = (this.Width - (Xkg*2))/3;

            System.Drawing.Size size = new System.Drawing.Size(buttW, buttH);

            // Relies on GetButt returning a label for every value 0 to 9.
            for (int a = 0; a <= 9; a++)
            {
                GetButt(a).Size = size;
            }

            //第一行

            Butt1.Location = new System.Drawing.Point(0, 0);
            Butt2.Location = new System.Drawing.Point(buttW + Xkg, 0);
            Butt3.Location = new System.Drawing.Point((buttW + Xkg)*2, 0);

            //第二行

            Butt4.Location = new System.Drawing.Point(0, buttH + ykg);
            Butt5.Location = new System.Drawing.Point(buttW + Xkg, buttH + ykg);
            Butt6.Location = new System.Drawing.Point((buttW + Xkg)*2, buttH + ykg);

            //第三行

            Butt7.Location = new System.Drawing.Point(0, (buttH + ykg)*2);
            Butt8.Location = new System.Drawing.Point(buttW + Xkg, (buttH + ykg)*2);
            Butt9.Location = new System.Drawing.Point((buttW + Xkg)*2, (buttH + ykg)*2);

            //第四行

            Butt0.Location = new System.Drawing.Point(0, (buttH + ykg)*3);
            Del.Location = new System.Drawing.Point(buttW + Xkg, (buttH + ykg)*3);


            // Del spans the last two columns: 2 * 220 + 10 = 450 wide in the example above.
            Del.Size = new System.Drawing.Size(((buttW*2) + Xkg), (buttH));
        }



        #region Click事件

        /// <summary>
        /// 0-9数字
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Butt_Click(object sender, EventArgs e)
        {
            // Tag must be a string; each label wired to this handler has one.
            NumberPad1_NumBerClick((string)((Label)sender).Tag);
        }

        /// <summary>
        /// Only SelectionStart is used, so a selection deletes a single character. Example: "123"
        /// with the caret at 3 removes "3" and leaves the caret at 2; with the caret at 0,
        /// SelectIndex is -1 and nothing is removed.
        /// </summary>
        private void Del_Click(object sender, EventArgs e)
        {
            SelectIndex = maskTextBox1.SelectionStart - 1;

            if (maskTextBox1.Text.Length > 0)
            {
                if (SelectIndex >= 0)
                {
                    maskTextBox1.Text = maskTextBox1.Text.Remove(SelectIndex, 1);
                    SetFocus(SelectIndex);
                }
                else
                {
                    SetFocus(0);
                }
            }
        }

        private void Delall_Click(object sender, EventArgs e)
        {
            SelectIndex = 0;
            if (maskTextBox1.Text.Length > 0) maskTextBox1.Text = string.Empty;
            SetFocus(SelectIndex);
        }

        /// <summary>
        /// 确认输入
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Ok_Click(object sender, EventArgs e)
        {
            try
            {
                if (_okEvents != null)
                {
                    var ed = maskTextBox1.Text;
                    // Strips the first and last characters, e.g. "A12?" becomes "12"; a lone "?"
                    // makes Substring throw, which the catch handles.
                    if (ed.Contains("?"))
                    {
                        ed = maskTextBox1.Text.Substring(1, maskTextBox1.Text.Length - 2);
                    }
                    Console.WriteLine("当前读取的卡号：" + ed);
                    // A false result clears the box here, but the finally block clears it after
                    // success too.
                    if (!_okEvents(ed))
                    {
                        //如果操作失败 就清空输入值
                        maskTextBox1.Text = string.Empty;
                        SelectIndex = 0;
                        SetFocus(SelectIndex);
                    }
                }
            }
            catch (Exception exp)
            {
                maskTextBox1.Text = Util.Str.Empty;
                SelectIndex = 0;
                SetFocus(SelectIndex);
                // The exception is logged only when debug mode is on.
                if (Util.GlobalVariables.Self.IsDebug)
                    KanChang.Loger.LogFactory.GetLogger("Error").Error(exp.ToString());


            }
            finally
            {
                // Runs on every path, so the box is always empty and the caret reset after
                // confirming.
                maskTextBox1.Text = string.Empty;
                SelectIndex = 0;
                SetFocus(SelectIndex);
            }
        }

        #endregion

        private void maskTextBox1_KeyDown(object sender, KeyEventArgs e)
        {
            // Ok_Click ignores its arguments, so passing nulls is harmless.
            if (e.KeyData == Keys.Return) Ok_Click(null, null);
        }
    }
}
