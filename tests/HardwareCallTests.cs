using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Windows.Forms;
using NORTATRO.PELDEZA.Client.BFL;
using NORTATRO.PELDEZA.Model;
using Xunit;

namespace NORTATRO.PELDEZA.Tests
{
    /// <summary>
    /// The hardware call program's Client form, as Program runs it, polling the pads of D01
    /// (rooms 1 and 2) through the CallPad stand-in, with the call server stand-in beside it.
    /// </summary>
    public class HardwareCallFixture : IDisposable
    {
        private readonly Process server;
        private Form client;

        public HardwareCallFixture()
        {
            Devices.Clear();
            // The parent folder's name of the test output directory is taken as the build
            // configuration, so the server is started from the matching stub build.
            string config = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory).Parent.Name;
            server = Process.Start(new ProcessStartInfo("mono", Path.Combine(TestDb.Root, "stubs", "CallServer", "bin", config, "net48", "CallServer.exe")) { UseShellExecute = false });
            Assert.True(Ui.WaitFor(() =>
            {
                // Throwing inside the condition propagates out of WaitFor, so a crashed server
                // fails the fixture at once instead of after the full wait.
                if (server.HasExited) throw new Exception("the call server stopped");
                try { new TcpClient("127.0.0.1", 8731).Close(); return true; }
                catch (SocketException) { return false; }
            }));
            // Application.Run blocks until the form closes, so the form lives on its own STA
            // thread; client is assigned there and later used from the test thread only through
            // Invoke.
            System.Threading.Thread ui = new System.Threading.Thread(() =>
            {
                client = new NORTATRO.PELDEZA.Client.HardwareCall.Client();
                Application.Run(client);
            });
            ui.IsBackground = true;
            ui.SetApartmentState(System.Threading.ApartmentState.STA);
            ui.Start();
            // The Connect line for pad 1 is the sign that the form is up and polling, so no test
            // starts before that.
            Assert.True(Ui.WaitFor(() => Devices.Read("pad_output").Contains("Connect,1")));
        }

        public void Dispose()
        {
            // The form belongs to the UI thread, so Close is marshalled there with Invoke before
            // the server process is killed.
            client.Invoke(new Action(client.Close));
            server.Kill();
        }
    }

    public class HardwareCallTests : IClassFixture<HardwareCallFixture>
    {
        public HardwareCallTests(HardwareCallFixture fixture)
        {
            // The fixture is shared across the class while this constructor runs before each test,
            // so only the database is reloaded per test.
            TestDb.Reset();
        }

        /// <summary>Hands the pads their replies and waits until the poller has taken them all.</summary>
        private static void Pad(params string[] replies)
        {
            // Devices.Read gives an empty string for a missing file too, so the wait ends whether
            // the poller empties the file or deletes it.
            File.AppendAllLines(Path.Combine(Devices.Dir, "pad_replies"), replies);
            Assert.True(Ui.WaitFor(() => Devices.Read("pad_replies").Trim() == ""));
        }

        private static bool Output(string line)
        {
            // Lines are split on '\n' and trimmed, so a trailing '\r' does not prevent a match,
            // but the whole line must equal the text.
            return Devices.Read("pad_output").Split('\n').Any(l => l.Trim() == line);
        }

        [Fact]
        public void DoctorSignsInCallsTheNextPatientAndEndsHisTreatment()
        {
            // Room 1's pad signs doctor 1001 in with the same fields that the wrong-password test
            // changes only in its last part.
            Pad("1,Q,0,1001,123456");
            Assert.True(Ui.WaitFor(() => Output("setLoginInfo,1,张医生")));
            Assert.Equal("1001", TestDb.Scalar("SELECT doctor_id FROM room_doctor WHERE room_id = '1'"));
            Pad("1,T,0");
            // Both the pad's setNumber line and state 5 for card 10003 are awaited together, since
            // the display and the database update need not land at the same moment.
            Assert.True(Ui.WaitFor(() => Output("setNumber,1,A001,5") && TestDb.State("10003") == 5));
            Assert.Equal("1", TestDb.Scalar("SELECT call_room_id FROM queue WHERE pati_info_id = '10003'"));
            Pad("1,S,0", "1,L,0");
            Assert.True(Ui.WaitFor(() => TestDb.State("10003") == 6));
        }

        [Fact]
        public void WrongPasswordSignsNobodyIn()
        {
            Pad("1,Q,0,1001,000000", "2,E,0");
            // The E reply for room 2 follows the failed sign-in, so its LCD output shows that the
            // poller got past the Q reply before the absence of a login line is checked.
            Assert.True(Ui.WaitFor(() => Output("CallPad_LcdLine1Send,2,")));
            Assert.False(Output("setLoginInfo,1,张医生"));
            Assert.Null(TestDb.Scalar("SELECT doctor_id FROM room_doctor WHERE room_id = '1'"));
        }

        [Fact]
        public void CalledPatientWhoDoesNotComeIsMarkedMissed()
        {
            Pad("1,T,0", "1,P,0", "1,L,0");
            // Calling, then P, then L should leave card 10003 in state 2 along with the pad's P
            // response.
            Assert.True(Ui.WaitFor(() => Output("CallPadreponse,1,P") && TestDb.State("10003") == 2));
        }

        [Fact]
        public void MuteSignsTheRoomsDoctorOut()
        {
            Pad("2,E,0");
            Assert.True(Ui.WaitFor(() => TestDb.Scalar("SELECT doctor_id FROM room_doctor WHERE room_id = '2'") == null));
        }

        [Fact]
        public void CheckInIsToldToTheHospitalWebService()
        {
            new SelfBFL().GetWebService(new Param { PatiInfoID = "10001" });
            Assert.Contains("checked in 10001", Devices.Read("his_webservice.log"));
        }
    }
}
