/*
 * Implements the desk-side services as single SQL statements run through Db: the list of rooms,
 * which doctor is signed into which room, the day's queue a doctor sees, and doctor login. It also
 * provides a small JSON helper. The methods keep no state between calls, so they can be called in
 * any order.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Json;
using System.Text;
using NORTATRO.PELDEZA.Model;
using NORTATRO.PELDEZA.Model.PELDEZAService;
using NORTATRO.PELDEZA.Model.View;

namespace NORTATRO.PELDEZA.Client.BFL
{
    /// <summary>自助机配置</summary>
    public class ConfigsBFL
    {
        private bool isLocal;

        public ConfigsBFL(bool isLocal)
        {
            this.isLocal = isLocal;
        }
    }

    public class RoomMaintainBFL
    {
        /// <summary>所有诊室及其科室</summary>
        public List<Room> GetAllRoomList()
        {
            // The inner join leaves out any room whose department_id has no row in department.
            return Db.Query("SELECT r.room_id, r.room_name, r.department_id, d.department_name FROM room r JOIN department d ON d.department_id = r.department_id ORDER BY r.room_id",
                r => new Room { RoomID = Db.Text(r, 0), RoomName = Db.Text(r, 1), DepartmentID = Db.Text(r, 2), DepartmentName = Db.Text(r, 3) });
        }

        /// <summary>签入这些诊室的医生</summary>
        public List<MRoom> GetByRoomID(List<MRoom> rooms)
        {
            // Only the RoomID of each MRoom is used. The IDs go as one text array matched with
            // ANY, so an empty list returns no rows.
            return Db.Query("SELECT room_id, department_id, doctor_id FROM room_doctor WHERE room_id = ANY(@rooms) ORDER BY room_id",
                r => new MRoom { RoomID = Db.Text(r, 0), DepartmentID = Db.Text(r, 1), DoctorID = Db.Text(r, 2) },
                "@rooms", rooms.Select(m => m.RoomID).ToArray());
        }
    }

    public class DoctorBFL
    {
        /// <summary>
        /// 科室今天正在排队、已过号、正在就诊的排队，按排队顺序；QueueType 2（专用）只要该诊室或该医生的。
        /// </summary>
        public List<Queue> UpdateQueue(Param param)
        {
            // When QueueType is not 2, the room and doctor test is skipped and every room of the
            // department is returned. With type 2, an empty RoomID or EmployeeID becomes NULL in
            // Db.Command, so that side of the OR never matches. Rows with the same queue_order are
            // ordered by queue_id.
            return Db.Query(Db.SelectQueue + "WHERE q.queue_date = current_date AND q.department_id = @dep AND q.state_id IN (1, 2, 5) AND (@type <> 2 OR q.room_id = @room OR q.doctor_id = @doctor) ORDER BY q.queue_order, q.queue_id",
                Db.ReadQueue, "@dep", param.DepartmentID, "@type", param.QueueType, "@room", param.RoomID, "@doctor", param.EmployeeID);
        }
    }

    public class LoginBFL
    {
        public List<V_Employee_Department> GetDepListByEmployeeId(Param param)
        {
            // Only the doctor name is filled, with one entry per matching row of
            // v_employee_department.
            return Db.Query("SELECT doctor_name FROM v_employee_department WHERE employee_id = @id ORDER BY department_id",
                r => new V_Employee_Department { DoctorName = Db.Text(r, 0) }, "@id", param.EmployeeID);
        }

        /// <summary>
        /// 核对密码（EmployeeType "01" 为登录密码，"02" 为身份证号码后六位），成功时医生签入该诊室，替换原来的医生。
        /// </summary>
        public TReslut<EntranceReflection> Login(Param param)
        {
            // When EmployeeType is not "02", null included, the password column is compared. An
            // empty PassWord is sent as NULL, so the comparison never matches and found stays 0.
            int found = Db.ScalarInt("SELECT count(*) FROM employee WHERE employee_id = @id AND (CASE WHEN @type = '02' THEN right(id_card_no, 6) ELSE password END) = @password",
                "@id", param.EmployeeID, "@type", param.EmployeeType, "@password", param.PassWord);
            if (found == 0)
            {
                // A failed check returns IsSuccess false and changes nothing in room_doctor.
                return new TReslut<EntranceReflection> { IsSuccess = false };
            }
            // ON CONFLICT (room_id) relies on a unique key on room_id, so a room holds one row:
            // signing in overwrites the department and doctor of the earlier row. The check above
            // and this write run on separate connections.
            Db.Execute("INSERT INTO room_doctor (room_id, department_id, doctor_id) VALUES (@room, @dep, @id) ON CONFLICT (room_id) DO UPDATE SET department_id = EXCLUDED.department_id, doctor_id = EXCLUDED.doctor_id",
                "@room", param.RoomID, "@dep", param.DepartmentID, "@id", param.EmployeeID);
            return new TReslut<EntranceReflection> { IsSuccess = true };
        }
    }

    public static class JsonHelper
    {
        public static string GetJSON<T>(T obj)
        {
            // The contract is taken from T, the declared type, and the serializer writes UTF-8
            // bytes, which are decoded back to a string here.
            DataContractJsonSerializer serializer = new DataContractJsonSerializer(typeof(T));
            using (MemoryStream stream = new MemoryStream())
            {
                serializer.WriteObject(stream, obj);
                return Encoding.UTF8.GetString(stream.ToArray());
            }
        }
    }
}
