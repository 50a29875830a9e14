/*
 * Exercises SelfBFL, RoomMaintainBFL, DoctorBFL and LoginBFL, reading results through the returned
 * models and through TestDb queries of the tables. xUnit builds a new instance for every test, so
 * the constructor's TestDb.Reset runs before each one, and the expected numbers assume the sample
 * rows as each test first finds them. The helper Row turns a card into the Queue of its first
 * listed row, which the tests hand straight back to the data layer.
 */
using System.Collections.Generic;
using System.Linq;
using NORTATRO.PELDEZA.Client.BFL;
using NORTATRO.PELDEZA.Model;
using NORTATRO.PELDEZA.Model.Self;
using Xunit;

namespace NORTATRO.PELDEZA.Tests
{
    /// <summary>The data layer against the sample data in PostgreSQL.</summary>
    public class BflTests
    {
        private readonly SelfBFL self = new SelfBFL();

        public BflTests()
        {
            TestDb.Reset();
        }

        /// <summary>
        /// Returns the Queue of the first row GetSelfQueue lists for the card in the department,
        /// D01 when none is given.
        /// </summary>
        private Queue Row(string card, string department = "D01")
        {
            return self.GetSelfQueue(new Param { DepartmentID = department, PatiInfoID = card }).Rows[0].queue;
        }

        [Fact]
        public void GetSelfQueueFindsTheCardsRowsOfTodayInTheDepartmentOrAll()
        {
            // All stands for every department: 10007 has a row in D01 and one in D02, listed in
            // that order.
            ReturnSelfModel all = self.GetSelfQueue(new Param { DepartmentID = "All", PatiInfoID = "10007" });
            Assert.True(all.IsSuccess);
            Assert.Equal("孙七", all.Info.Name);
            Assert.Equal("10007", all.Info.CardNo);
            Assert.Equal(new[] { "D01", "D02" }, all.Rows.Select(r => r.queue.DepartmentID));
            // one waiting before him in internal medicine (A001), one in surgery (B001)
            Assert.Equal(new[] { 1, 1 }, all.Rows.Select(r => r.QueueSum));
            Assert.Single(self.GetSelfQueue(new Param { DepartmentID = "D02", PatiInfoID = "10007" }).Rows);

            // Moving the card's rows to yesterday shows that only today's rows count, and the
            // lookup then fails with a message.
            TestDb.Execute("UPDATE queue SET queue_date = current_date - 1 WHERE pati_info_id = '10001'");
            ReturnSelfModel none = self.GetSelfQueue(new Param { DepartmentID = "All", PatiInfoID = "10001" });
            Assert.False(none.IsSuccess);
            Assert.False(string.IsNullOrEmpty(none.Msg));
        }

        [Fact]
        public void CheckInPutsANewPatientAtTheEndOfTheLineWithTheNextNumber()
        {
            Queue queue = Row("10001");
            ReturnSelfModel ret = self.SelfCheckIn(queue, new HelpModel());
            Assert.True(ret.IsSuccess);
            // Two are ahead of the new row, and GetSelfQueueNo agrees. 10003, already waiting,
            // keeps one ahead, so the new row went behind it.
            Assert.Equal(2, ret.QueueSum);
            // The number is written back into the Queue passed in.
            Assert.Equal("A005", queue.PrintQueueNO);
            Assert.Equal(1, TestDb.State("10001"));
            Assert.Equal(2, self.GetSelfQueueNo(queue));
            Assert.Equal(1, self.GetSelfQueueNo(Row("10003")));
        }

        [Fact]
        public void CheckInRefusesEveryStateButNotCheckedIn()
        {
            // 10004 starts in state 2, so check-in fails with a message and leaves that state as
            // it was.
            ReturnSelfModel ret = self.SelfCheckIn(Row("10004"), new HelpModel());
            Assert.False(ret.IsSuccess);
            Assert.False(string.IsNullOrEmpty(ret.Msg));
            Assert.Equal(2, TestDb.State("10004"));
        }

        [Fact]
        public void MissedAndFinishedPatientsQueueAgainAtTheEnd()
        {
            // Pass-return puts 10004 back with two ahead. The revisit of 10006 then lands behind
            // it with three ahead, and both end in state 1.
            ReturnSelfModel pass = self.SelfPassReturn(Row("10004"));
            Assert.True(pass.IsSuccess);
            Assert.Equal(2, pass.QueueSum);
            ReturnSelfModel revisit = self.SelfTreatmentCheckIn(Row("10006"));
            Assert.Equal(3, revisit.QueueSum);
            Assert.Equal(1, TestDb.State("10004"));
            Assert.Equal(1, TestDb.State("10006"));
            Assert.False(self.SelfPassReturn(Row("10006")).IsSuccess);
        }

        [Fact]
        public void TakeDepNumberAddsTheNextNumberOfThePrefixAndCountsThoseBefore()
        {
            // One is waiting under prefix A in D01 before any number is taken. Each taken number
            // counts those already waiting, so the first gets 1, the second 2, and the count
            // afterwards is 3.
            Assert.Equal(1, self.GetWaitPersonNumber(new Param { DepartmentID = "D01", TakeTypeName = "A" }).QueueSum);
            TakeNumberModel first = self.TakeDepNumber(new Param { DepartmentID = "D01", TakeTypeName = "A", queue = new Queue { Note = "X1" } });
            TakeNumberModel second = self.TakeDepNumber(new Param { DepartmentID = "D01", TakeTypeName = "A", queue = new Queue() });
            Assert.Equal(new[] { "A005", "A006" }, new[] { first.queue.PrintQueueNO, second.queue.PrintQueueNO });
            Assert.Equal(new[] { 1, 2 }, new[] { first.QueueSum, second.QueueSum });
            Assert.Equal("X1", first.queue.Note);
            Assert.Equal("内科", first.queue.DepartmentName);
            Assert.Equal(3, self.GetWaitPersonNumber(new Param { DepartmentID = "D01", TakeTypeName = "A" }).QueueSum);
            Assert.Equal(0, self.GetWaitPersonNumber(new Param { DepartmentID = "D01", TakeTypeName = "C" }).QueueSum);
        }

        [Fact]
        public void DongGuanAndTalnoRexNumberAndCountAcrossTheThreeDepartments()
        {
            // The taken row is filed under DepartmentID, not DepartmentID2, with two ahead.
            TakeNumberModel taken = self.TakeDepNumber_DongGuan(new Param { DepartmentID = "D01", DepartmentID2 = "D02", TakeTypeName = "B", queue = new Queue() });
            Assert.Equal("B002", taken.queue.PrintQueueNO);
            Assert.Equal("D01", taken.queue.DepartmentID);
            Assert.Equal(2, taken.QueueSum);
            // With the departments swapped, TalnoRex continues the same B sequence, so B003
            // follows the B002 just taken.
            Assert.Equal("B003", self.TakeDepNumber_TalnoRex(new Param { DepartmentID = "D02", DepartmentID2 = "D01", TakeTypeName = "B", queue = new Queue() }).queue.PrintQueueNO);
        }

        [Fact]
        public void WuZhouNamesTheRowsDepartmentAfterTheSource()
        {
            // No queue is passed here, and the stored row's department_name is SourceName, read
            // straight from the table.
            TakeNumberModel taken = self.TakeDepNumber_WuZhou(new Param { DepartmentID = "D01", TakeTypeName = "C", SourceName = "门诊缴费" });
            Assert.Equal("C001", taken.queue.PrintQueueNO);
            Assert.Equal("门诊缴费", TestDb.Scalar("SELECT department_name FROM queue WHERE print_queue_no = 'C001'"));
        }

        [Fact]
        public void ClinicNumbersGoToTheirRoomOrDoctorAndAreCountedThere()
        {
            // With an empty DoctorID the number goes to room 1 with nobody ahead, and with an
            // empty RoomID it goes to doctor 1002 and RoomID stays null. A later room-1 number has
            // one ahead, so each target counts only its own rows.
            TakeNumberModel room = self.TakeDepNumber4Clinic(new Param { DepartmentID = "D01", TakeTypeName = "C", RoomID = "1", DoctorID = "", queue = new Queue() });
            Assert.Equal("1", room.queue.RoomID);
            Assert.Equal(0, room.QueueSum);
            TakeNumberModel doctor = self.TakeDepNumber4Clinic(new Param { DepartmentID = "D01", TakeTypeName = "C", RoomID = "", DoctorID = "1002", queue = new Queue() });
            Assert.Equal("1002", doctor.queue.DoctorID);
            Assert.Null(doctor.queue.RoomID);
            Assert.Equal(0, doctor.QueueSum);
            Assert.Equal(1, self.TakeDepNumber4Clinic(new Param { DepartmentID = "D01", TakeTypeName = "C", RoomID = "1", queue = new Queue() }).QueueSum);
        }

        [Fact]
        public void HisDataIsFoundBySerialNumber()
        {
            // 10001 gets the pay-first notice and 10003 no message, and printing both rows yields
            // a single drug line.
            Assert.Equal("请先到一楼收费处缴费", self.GetHisBrbyserSerialNumber(Row("10001")).Msg);
            Assert.Null(self.GetHisBrbyserSerialNumber(Row("10003")).Msg);
            var print = self.GetPrintData(new List<Queue> { Row("10001"), Row("10003") });
            Assert.Equal("阿莫西林胶囊", Assert.Single(print).Drugname);
        }

        [Fact]
        public void RoomsAndTheDoctorsSignedIntoThem()
        {
            // Rooms come ordered 1, 2, 3 with their department's id and name. Room 1 has nobody
            // signed in, and room 2 has doctor 1002.
            var rooms = new RoomMaintainBFL().GetAllRoomList();
            Assert.Equal(new[] { "1:D01:内科", "2:D01:内科", "3:D02:外科" }, rooms.Select(r => r.RoomID + ":" + r.DepartmentID + ":" + r.DepartmentName));
            Assert.Empty(new RoomMaintainBFL().GetByRoomID(new List<MRoom> { new MRoom { RoomID = "1" } }));
            Assert.Equal("1002", Assert.Single(new RoomMaintainBFL().GetByRoomID(new List<MRoom> { new MRoom { RoomID = "2" } })).DoctorID);
        }

        [Fact]
        public void DoctorsQueueIsTheDepartmentsOpenRowsOrInDedicatedModeTheirOwn()
        {
            // QueueType 1 gives all three D01 rows in turn whatever the room, while type 2 for
            // room 2 and employee 1002 keeps only 10005.
            var all = new DoctorBFL().UpdateQueue(new Param { DepartmentID = "D01", QueueType = 1, RoomID = "1", EmployeeID = "1001" });
            Assert.Equal(new[] { "10003", "10004", "10005" }, all.Select(q => q.PatiInfoID));
            var own = new DoctorBFL().UpdateQueue(new Param { DepartmentID = "D01", QueueType = 2, RoomID = "2", EmployeeID = "1002" });
            Assert.Equal("10005", Assert.Single(own).PatiInfoID);
        }

        [Fact]
        public void LoginChecksThePasswordAndSignsTheDoctorIntoTheRoom()
        {
            LoginBFL login = new LoginBFL();
            Assert.Equal("张医生", Assert.Single(login.GetDepListByEmployeeId(new Param { EmployeeID = "1001" })).DoctorName);
            Assert.Empty(login.GetDepListByEmployeeId(new Param { EmployeeID = "9999" }));

            // A wrong type-01 password leaves room 2 with 1002, and the right one puts 1001 in its
            // place, so login replaces the room's doctor.
            Assert.False(login.Login(new Param { EmployeeID = "1001", PassWord = "000000", EmployeeType = "01", DepartmentID = "D01", RoomID = "2" }).IsSuccess);
            Assert.Equal("1002", TestDb.Scalar("SELECT doctor_id FROM room_doctor WHERE room_id = '2'"));
            Assert.True(login.Login(new Param { EmployeeID = "1001", PassWord = "123456", EmployeeType = "01", DepartmentID = "D01", RoomID = "2" }).IsSuccess);
            Assert.Equal("1001", TestDb.Scalar("SELECT doctor_id FROM room_doctor WHERE room_id = '2'"));
            // type 02: the last six digits of the ID card
            Assert.False(login.Login(new Param { EmployeeID = "1002", PassWord = "654321", EmployeeType = "02", DepartmentID = "D01", RoomID = "1" }).IsSuccess);
            // With the right digits, 1002 is signed into room 1, which had nobody before.
            Assert.True(login.Login(new Param { EmployeeID = "1002", PassWord = "025678", EmployeeType = "02", DepartmentID = "D01", RoomID = "1" }).IsSuccess);
            Assert.Equal("1002", TestDb.Scalar("SELECT doctor_id FROM room_doctor WHERE room_id = '1'"));
        }
    }
}
