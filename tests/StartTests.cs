/*
 * Starts the Self program's private Main once for each RunClient value and records the type of the
 * first form that becomes visible, then ends its message loop. A second test checks that
 * LoadingHelper keeps one loading form in a static field and clears it on close.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using NORTATRO.PELDEZA.Self.Client.TakeNumber;
using NORTATRO.PELDEZA.Self.Client.TakeNumber4Clinic;
using NORTATRO.PELDEZA.Self.Help;
using NORTATRO.PELDEZA.Self.HelpClient;
using NORTATRO.PELDEZA.Self.NewCheckIn;
using NORTATRO.PELDEZA.Self.Pharmacy;
using NORTATRO.PELDEZA.Self.solvofen;
using Xunit;

namespace NORTATRO.PELDEZA.Tests
{
    public class StartTests
    {
        [Theory]
        [InlineData(1, typeof(FrmPharmacySelfMain))]
        [InlineData(2, typeof(PharmacySelefHelpClient))]
        [InlineData(3, typeof(FrmReportMain))]
        [InlineData(4, typeof(frmCheckInMain))]
        [InlineData(5, typeof(FrmTakeNumber))]
        [InlineData(6, typeof(FrmTakeNumber4Clinic))]
        [InlineData(7, typeof(FrmTakeNumber_WuZhou))]
        public void EachRunClientOpensItsScreen(int runClient, Type screen)
        {
            TestDb.Reset();
            Devices.Clear();
            Type opened = null;
            // FrmTakeNumber4Clinic's sources carry the room and doctor as well.
            using (runClient == (int)Util.RunClient.TakeNumber4Clinic ? new Settings("TakeNumber1", "1,D01,,,内科,A", "TakeNumber2", "2,D01,1,,内科一诊室,C") : new Settings())
            using (new Settings("RunClient", runClient.ToString()))
            {
                Ui.Run(() =>
                {
                    using (Ui.OnIdle(form =>
                    {
                        // Only the first visible form counts, since Idle keeps firing after it is
                        // recorded until the loop ends.
                        if (opened != null || !form.Visible) return;
                        opened = form.GetType();
                        // ExitThread ends the message loops on this thread, so the reflected Main
                        // returns and Ui.Run can join the thread.
                        Application.ExitThread();
                    }))
                    {
                        // Main is non-public and static, so it is found through reflection on the
                        // assembly that holds FrmReportMain.
                        typeof(FrmReportMain).Assembly.GetType("NORTATRO.PELDEZA.Self.Program").GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
                    }
                });
            }
            Assert.Equal(screen, opened);
        }

        [Fact]
        public void LoadingFormShowsOnceAndClosesAtOnce()
        {
            // loadingForm is private and static, so it is read through reflection to see which
            // form the helper holds.
            FieldInfo field = typeof(LoadingHelper).GetField("loadingForm", BindingFlags.NonPublic | BindingFlags.Static);
            LoadingHelper.ShowLoadingScreen();
            LoadingHelper.ShowLoadingScreen();
            Form form = (Form)field.GetValue(null);
            Assert.True(form.Visible);
            // After CloseForm the field must already be null, while the form itself is only waited
            // on until no frmLoading is visible.
            LoadingHelper.CloseForm(false, 0);
            Assert.Null(field.GetValue(null));
            Assert.True(Ui.WaitFor(() => !Application.OpenForms.OfType<frmLoading>().Any(f => f.Visible)));
        }
    }
}
