/*
 * Drives FrmReportMain on the Ui thread and judges the result by the database state, the tickets
 * Devices reports and what the screens showed. TypeCard keys a card on the form's number pad and
 * handles each new form from an idle hook: success screens are recorded and tapped away, and the
 * list's rows are read, optionally pressed, then closed. ReadCard instead feeds the card through a
 * device under the given settings and pumps messages while it waits.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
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
        /// Types the card on the number pad and presses OK. On the list it runs onList, presses
        /// the buttons of pressRows in turn, then 退出, and it taps each success screen away.
        /// </summary>
        private static Seen TypeCard(string card, Action onList = null, params int[] pressRows)
        {
            Seen seen = new Seen();
            Ui.Run(() =>
            {
                FrmReportMain main = new FrmReportMain();
                main.Show();
                // Fetches the form's field numberPad_GZ1 by name, so renaming that field breaks
                // these tests.
                NumberPad pad = Ui.Field<NumberPad>(main, "numberPad_GZ1");
                foreach (char digit in card) Ui.Click(pad.GetButt(digit.ToString()));
                // Add returns false for a form already in the set, so a form the hook sees again
                // is handled only once.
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
                        // The rows are the TableRow controls directly inside panelTable, found
                        // anywhere under the list, and their texts are read before any press.
                        List<TableRow> rows = list.Controls.Find("panelTable", true)[0].Controls.OfType<TableRow>().ToList();
                        seen.Rows = rows.Select(r => r.lblText.Text).ToList();
                        if (onList != null) onList();
                        // pressRows are indexes into that list, pressed in turn. A press may
                        // already have closed the list, hence the IsDisposed check.
                        foreach (int row in pressRows) rows[row].btnOk.PerformClick();
                        if (!list.IsDisposed) Ui.Click(list.Close);
                    }
                }))
                {
                    // Pressed inside the using block so the hook is in place for every form the
                    // check-in opens.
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
            // 10001 goes from state 0 to 1, one ticket holds A005 and the pay-first end line, and
            // the success screen shows one ahead and a wait of 5.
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

        /// <summary>
        /// Each card has a single row, which acts at once by its state: 10003 gets its details with
        /// none ahead, 10004 a new check-in and 10006 a revisit, all ending in state 1 with no
        /// ticket.
        /// </summary>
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
            // 10007 has two rows, so the list appears. Pressing index 1, the surgery row, checks
            // in D02 alone and leaves D01 at 0.
            Seen seen = TypeCard("10007", null, 1);
            Assert.Equal(2, seen.Rows.Count);
            Assert.StartsWith("外科", seen.Rows[1]);
            Assert.Single(seen.Successes);
            Assert.Equal(1, TestDb.State("10007", "D02"));
            Assert.Equal(0, TestDb.State("10007", "D01"));
        }

        [Fact]
        public void AfterARowThatCannotCheckInTheNextRowIsCheckedInWithItsTicket()
        {
            // 内科 is checked in elsewhere once the list is shown; its ticket prints all the same
            Seen seen = TypeCard("10007", () => TestDb.Execute("UPDATE queue SET state_id = 1 WHERE department_id = 'D01' AND pati_info_id = '10007'"), 0, 1);
            Assert.Single(seen.Successes);
            Assert.Equal(1, TestDb.State("10007", "D02"));
            // Index 1 is the second ticket, so the D02 check-in prints after the D01 one.
            Assert.Contains("DepartmentName=外科", Devices.Tickets()[1]);
        }

        [Fact]
        public void WithoutPaperNoLookupIsMade()
        {
            // Status 56 stops the kiosk before any lookup: the bottom bar gets the no-paper
            // message and the row stays at 0.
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

        /// <summary>
        /// Opens the kiosk with the given settings, hands a card to a device (its file) and waits
        /// until the ticket is printed and the screens have closed by themselves (ColseTime1), on
        /// the kiosk's thread, with the list's countdown stopped.
        /// </summary>
        private static FrmReportMain ReadCard(string file, string text, params string[] settings)
        {
            FrmReportMain main = null;
            using (new Settings(settings))
            {
                Ui.Run(() =>
                {
                    HashSet<FrmReportMessge> lists = new HashSet<FrmReportMessge>();
                    main = new FrmReportMain();
                    main.Show();
                    Devices.Put(file, text);
                    using (Ui.OnIdle(form => { if (form is FrmReportMessge) lists.Add((FrmReportMessge)form); }))
                    {
                        Assert.True(Ui.WaitFor(() =>
                        {
                            Application.DoEvents();
                            // Fails at once if a list or success form needs Invoke from this
                            // thread, that is, if it was created on a reader thread instead of the
                            // kiosk's.
                            Assert.DoesNotContain(Application.OpenForms.OfType<Form>().ToList(), f => (f is FrmReportMessge || f is FrmReportSuccess) && f.InvokeRequired);
                            // Done when exactly one ticket exists and no list or success form is
                            // open. A false result from WaitFor fails the test.
                            return Devices.Tickets().Count == 1 && !Application.OpenForms.OfType<Form>().Any(f => f is FrmReportMessge || f is FrmReportSuccess);
                        }, 30));
                    }
                    // At least one list must have appeared, so the card went through the list
                    // rather than past it.
                    Assert.NotEmpty(lists);
                    Assert.All(lists, list => Assert.False(list.ColseTiemr.Enabled));
                    main.Close();
                });
            }
            return main;
        }

        /// <summary>The reader threads poll for ever; stopped, so that no later test's card goes to them.</summary>
        private static void Stop(FrmReportMain main, params string[] threads)
        {
            foreach (string name in threads) Ui.Field<Thread>(main, name).Abort();
        }

        [Fact]
        public void IdCardOnTheReaderIsCheckedIn()
        {
            // These are the five reader threads started when all five reader settings are 1. Each
            // settings pair is a name and its value.
            string[] threads = { "_listeningCardNo", "_listeningsbkCard", "_listeningybkCard", "_listeningEHCard", "_listeningPasscode" };
            FrmReportMain main = ReadCard("idcard", "10002", "IsShowSFZReadCard", "1", "IsShowSBKReadCard", "1", "IsShowYBKReadCard", "1", "IsShowEHReadCard", "1", "IsShowPasscode", "1");
            // background threads, so that leaving the kiosk ends the program
            Assert.All(threads, name => Assert.True(Ui.Field<Thread>(main, name).IsBackground, name));
            Stop(main, threads);
            Assert.Equal(1, TestDb.State("10002"));
            Assert.Contains("PatiName=林二", Devices.Tickets()[0]);
        }

        [Fact]
        public void NumberOnTheHardwareKeypadIsCheckedInAndEscEmptiesIt()
        {
            // The keys are 1 and 9, then Esc, then 1, 0, 0, 0, 2 and Enter. Esc clears the 19, so
            // 10002 is what gets checked in.
            Stop(ReadCard("keypad", "31\n39\n1B\n31\n30\n30\n30\n32\n0D", "IsShowPasscode", "1"), "_listeningPasscode");
            Assert.Equal(1, TestDb.State("10002"));
        }

        [Fact]
        public void SocialSecurityCardOnTheCombinedReaderIsCheckedIn()
        {
            // The number is read from the XML's 卡号 element, so 10002 ends in state 1.
            ReadCard("sscard", "<1001><卡号>10002</卡号></1001>", "IsShowCardNo", "1");
            Assert.Equal(1, TestDb.State("10002"));
        }
    }
}
