using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using NORTATRO.PELDEZA.Model.Self;
using NORTATRO.PELDEZA.Self.solvofen;
using NORTATRO.PELDEZA.Self.UserControls;
using Xunit;

namespace NORTATRO.PELDEZA.Tests
{
    /// <summary>The self check-in kiosk, FrmReportMain as Program opens it, acted on as a patient would.</summary>
    public class CheckInTests
    {
        /// <summary>What the patient saw: the success screens, the rows of the list and the bottom bar.</summary>
        private class Seen
        {
            public List<ReportSuccess> Successes = new List<ReportSuccess>();
            public List<string> Rows = new List<string>();
            public bool ListOpened;
            public string Message;
        }

        public CheckInTests()
        {
            TestDb.Reset();
            Devices.Clear();
        }

        /// <summary>
        /// Types the card on the number pad and presses OK. On the list it presses the button of
        /// row pressRow (or 退出 when there is none) and it taps each success screen away.
        /// </summary>
        private static Seen TypeCard(string card, int? pressRow = null)
        {
            Seen seen = new Seen();
            Ui.Run(() =>
            {
                FrmReportMain main = new FrmReportMain();
                main.Show();
                NumberPad pad = Ui.Field<NumberPad>(main, "numberPad_GZ1");
                foreach (char digit in card) Ui.Click(pad.GetButt(digit.ToString()));
                HashSet<Form> handled = new HashSet<Form>();
                using (Ui.OnIdle(form =>
                {
                    if (!form.Visible || !handled.Add(form)) return;
                    if (form is FrmReportSuccess)
                    {
                        seen.Successes.Add(((FrmReportSuccess)form).rs);
                        Ui.Click(form);
                    }
                    else if (form is FrmReportMessge)
                    {
                        seen.ListOpened = true;
                        FrmReportMessge list = (FrmReportMessge)form;
                        List<TableRow> rows = list.Controls.Find("panelTable", true)[0].Controls.OfType<TableRow>().ToList();
                        seen.Rows = rows.Select(r => r.lblText.Text).ToList();
                        if (pressRow.HasValue) rows[pressRow.Value].btnOk.PerformClick();
                        if (!list.IsDisposed) Ui.Click(list.Close);
                    }
                }))
                {
                    Ui.Click(pad.Ok);
                }
                seen.Message = main.txtMsg.Text;
                main.Close();
            });
            return seen;
        }

        [Fact]
        public void TypedCardIsCheckedInTicketPrintedAndPlaceShown()
        {
            Seen seen = TypeCard("10001");
            Assert.Equal(1, TestDb.State("10001"));
            string ticket = Assert.Single(Devices.Tickets());
            Assert.Contains("PrintQueueNo=A005", ticket);
            Assert.Contains("PatiName=陈一", ticket);
            Assert.Contains("endtitle=陈一 请先到一楼收费处缴费", ticket);
            ReportSuccess success = Assert.Single(seen.Successes);
            Assert.Equal("报到成功！", success.Msg);
            Assert.Equal("1", success.QueueAheadSum);
            Assert.Equal("5", success.waitTime);
        }

        [Theory]
        [InlineData("10003", "详细信息：", "0")]
        [InlineData("10004", "报到成功！", "1")]
        [InlineData("10006", "复诊成功！", "1")]
        public void OneRowActsAtOnceByItsState(string card, string message, string ahead)
        {
            ReportSuccess success = Assert.Single(TypeCard(card).Successes);
            Assert.Equal(message, success.Msg);
            Assert.Equal(ahead, success.QueueAheadSum);
            Assert.Equal(1, TestDb.State(card));
            Assert.Empty(Devices.Tickets());
        }

        [Fact]
        public void TwoRowsAreListedAndAPressActsOnThatRow()
        {
            Seen seen = TypeCard("10007", pressRow: 1);
            Assert.Equal(2, seen.Rows.Count);
            Assert.StartsWith("外科", seen.Rows[1]);
            Assert.Single(seen.Successes);
            Assert.Equal(1, TestDb.State("10007", "D02"));
            Assert.Equal(0, TestDb.State("10007", "D01"));
        }

        [Fact]
        public void WithoutPaperNoLookupIsMade()
        {
            Devices.Put("printer_status", "56");
            Seen seen = TypeCard("10001");
            Assert.Equal("打印机无纸,请联系管理员添加纸后操作", seen.Message);
            Assert.False(seen.ListOpened);
            Assert.Equal(0, TestDb.State("10001"));
        }

        [Fact]
        public void UnknownCardShowsItsMessageInTheBottomBar()
        {
            Seen seen = TypeCard("99999");
            Assert.False(seen.ListOpened);
            Assert.Equal("未查询到您今天的排队信息,请到人工窗口咨询", seen.Message);
        }

        [Fact]
        public void IdCardOnTheReaderIsCheckedIn()
        {
            using (new Settings("IsShowSFZReadCard", "1", "ColseTime1", "1"))
            {
                Ui.Run(() =>
                {
                    FrmReportMain main = new FrmReportMain();
                    main.Show();
                    Devices.Put("idcard", "10002");
                    // the reader thread checks in, prints, and its screens close by themselves after ColseTime1
                    Assert.True(Ui.WaitFor(() =>
                    {
                        Application.DoEvents();
                        return Devices.Tickets().Count == 1 && !Application.OpenForms.OfType<Form>().Any(f => f is FrmReportMessge || f is FrmReportSuccess);
                    }, 30));
                    main.Close();
                    // the reader thread polls for ever and is no background thread
                    Ui.Field<System.Threading.Thread>(main, "_listeningCardNo").Abort();
                });
                Assert.Equal(1, TestDb.State("10002"));
                Assert.Contains("PatiName=林二", Devices.Tickets()[0]);
            }
        }
    }
}
