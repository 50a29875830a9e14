using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using NORTATRO.PELDEZA.Self.Client.TakeNumber;
using NORTATRO.PELDEZA.Self.Client.TakeNumber4Clinic;
using Xunit;

namespace NORTATRO.PELDEZA.Tests
{
    /// <summary>The take-number kiosks, each opened as Program opens it and pressed as a patient would.</summary>
    public class TakeNumberTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test gets a fresh database and
        /// device folder.
        /// </summary>
        public TakeNumberTests()
        {
            TestDb.Reset();
            Devices.Clear();
        }

        private static void Open<T>(Func<T> create, Action<T> act) where T : Form
        {
            Ui.Run(() =>
            {
                T form = create();
                form.Show();
                act(form);
                // The assertions inside act run before Close, while the form is still shown, and
                // any failure in them surfaces through Ui.Run.
                form.Close();
            });
        }

        [Fact]
        public void FrmTakeNumberPrintsTheNextNumberAndCountsItIn()
        {
            Open(() => new FrmTakeNumber(), form =>
            {
                Button[] buttons = Ui.Field<Button[]>(form, "buttons");
                // The button texts show the sample data's waiting count per department, read from
                // the private buttons field.
                Assert.Equal("内科(等候人数:1)", buttons[0].Text);
                Assert.Equal("外科(等候人数:1)", buttons[1].Text);
                buttons[0].PerformClick();
                Assert.Equal("内科(等候人数:2)", buttons[0].Text);
            });
            // The pressed button adds A005 for D01 in state 1, and its text rises from 1 waiting
            // to 2.
            Assert.Equal(1, TestDb.Count("print_queue_no = 'A005' AND department_id = 'D01' AND state_id = 1"));
            string ticket = Assert.Single(Devices.Tickets());
            Assert.Contains("PrintQueueNo=A005", ticket);
            Assert.Contains("DepartmentName=内科", ticket);
            // The ticket carries a waiting count of 1 while the button shows 2 after the press.
            Assert.Contains("WatingCount=1", ticket);
        }

        [Fact]
        public void FrmTakeNumberWithoutPaperTakesNoNumber()
        {
            // With printer_status 56 the press is refused with the no-paper message, and no A005
            // row is written.
            Devices.Put("printer_status", "56");
            Open(() => new FrmTakeNumber(), form =>
            {
                Ui.Field<Button[]>(form, "buttons")[0].PerformClick();
                Assert.Equal("打印机无纸,请联系管理员添加纸后报到", form.txtMsg.Text);
            });
            Assert.Equal(0, TestDb.Count("print_queue_no = 'A005'"));
        }

        [Fact]
        public void FrmTakeNumberInScanModeGivesOneTicketAScan()
        {
            using (new Settings("Unlimitedaccess", "1"))
            {
                Open(() => new FrmTakeNumber(), form =>
                {
                    Button[] buttons = Ui.Field<Button[]>(form, "buttons");
                    // In this scan mode the button stays disabled until PaybyCard holds text, and
                    // it is disabled again after one press, so one scan yields one ticket.
                    Assert.False(buttons[0].Enabled);
                    Ui.Field<TextBox>(form, "PaybyCard").Text = "PAY123";
                    Assert.True(buttons[0].Enabled);
                    buttons[0].PerformClick();
                    Assert.False(buttons[0].Enabled);
                });
            }
            // The scanned text is stored in the new row's note column.
            Assert.Equal("PAY123", TestDb.Scalar("SELECT note FROM queue WHERE print_queue_no = 'A005'"));
            Assert.Single(Devices.Tickets());
        }

        private static Settings ClinicSources()
        {
            // Three sources are given; each comma-separated value is read by the form, and
            // TakeNumber3 points at D02 with 2001 in its fourth field.
            return new Settings("TakeNumber1", "1,D01,,,内科,A", "TakeNumber2", "2,D01,1,,内科一诊室,C", "TakeNumber3", "3,D02,,2001,王医生,D");
        }

        [Fact]
        public void FrmTakeNumber4ClinicTakesANumberForTheRoomOnTheButton()
        {
            using (ClinicSources())
            {
                Open(() => new FrmTakeNumber4Clinic(), form =>
                {
                    // Buttons are sorted by name so that buttons1 to buttons3 map to TakeNumber1
                    // to TakeNumber3, whatever order table1 holds them in.
                    Button[] table = form.Controls.Find("table1", true)[0].Controls.OfType<Button>().OrderBy(b => b.Name).ToArray();
                    Assert.Equal(new[] { "buttons1", "buttons2", "buttons3" }, table.Select(b => b.Name));
                    Assert.Equal("内科(等候人数:1)", table[0].Text);
                    table[1].PerformClick();
                    Assert.Equal("", form.txtMsg.Text);
                    Assert.Equal("内科一诊室(等候人数:1)", table[1].Text);
                });
            }
            // Pressing buttons2 gives C001 with room 1, taken from TakeNumber2, and an empty
            // message.
            Assert.Equal("1", TestDb.Scalar("SELECT room_id FROM queue WHERE print_queue_no = 'C001'"));
            string ticket = Assert.Single(Devices.Tickets());
            Assert.Contains("PrintQueueNo=C001", ticket);
            Assert.Contains("DepartmentName=内科一诊室", ticket);
        }

        [Theory]
        [InlineData("16", "1", "请扫码后取号")]
        [InlineData("56", "0", "打印机无纸,请联系管理员添加纸后报到")]
        [InlineData("1", "0", "打印机其他异常,请联系管理员对打印机复位")]
        public void FrmTakeNumber4ClinicRefusesWithoutScanOrPrinter(string printer, string scanMode, string message)
        {
            Devices.Put("printer_status", printer);
            using (ClinicSources())
            using (new Settings("Unlimitedaccess", scanMode))
            {
                Open(() => new FrmTakeNumber4Clinic(), form =>
                {
                    form.Controls.Find("table1", true)[0].Controls.OfType<Button>().First().PerformClick();
                    Assert.Equal(message, form.txtMsg.Text);
                });
            }
            // After any refusal, no queue row may have both note and pati_info_id NULL.
            Assert.Equal(0, TestDb.Count("note IS NULL AND pati_info_id IS NULL"));
        }

        [Fact]
        public void FrmTakeNumberWuZhouPrintsOnePaymentTicketForTwoQuickPresses()
        {
            // The WuZhou sources have four fields each, with the name and the prefix in the third
            // and fourth.
            using (new Settings("TakeNumber1", "1,D01,门诊缴费,C", "TakeNumber2", "1,D02,建档挂号,E"))
            {
                Open(() => new FrmTakeNumber_WuZhou(), form =>
                {
                    Label payment = Ui.Field<Label>(form, "btnTake1");
                    Ui.Click(payment);
                    // Two clicks back to back must yield only C001; the assertions after the form
                    // closes check that no C002 row exists and that there is a single ticket.
                    Ui.Click(payment);
                    DateTime now = DateTime.Now;
                    // btnTake2 is expected white only from Monday to Saturday between 12:00 and
                    // 14:30 inclusive; for example, Tuesday 14:30 counts as open, while 14:31 or
                    // Sunday 13:00 gives DarkGray.
                    bool open = now.DayOfWeek != DayOfWeek.Sunday && now.Hour >= 12 && (now.Hour < 14 || now.Hour == 14 && now.Minute <= 30);
                    Assert.Equal(open ? Color.White : Color.DarkGray, Ui.Field<Label>(form, "btnTake2").ForeColor);
                });
            }
            Assert.Equal("门诊缴费", TestDb.Scalar("SELECT department_name FROM queue WHERE print_queue_no = 'C001'"));
            Assert.Equal(0, TestDb.Count("print_queue_no = 'C002'"));
            Assert.Contains("DepartmentName=门诊缴费", Assert.Single(Devices.Tickets()));
        }
    }
}
