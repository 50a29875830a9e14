/*
 * Implements the kiosk operations on today's rows of the queue table: finding a patient's rows
 * with the number of people waiting before each, putting a row back into the waiting line, taking
 * a new number, and reading HIS messages and prescription data. Check-in, return after a missed
 * call, and re-visit all go through ToEndOfLine. ToEndOfLine acts only on a row in the expected
 * state and gives it the last queue_order of its department; GetSelfQueueNo then reports the new
 * place. Number taking goes through TakeNumber, which inserts the row, counts the rows ahead and
 * reads the new row back through Db.SelectQueue.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Net;
using NORTATRO.PELDEZA.Model;
using NORTATRO.PELDEZA.Model.BLL;
using NORTATRO.PELDEZA.Model.ResultModel;
using NORTATRO.PELDEZA.Model.Self;

namespace NORTATRO.PELDEZA.Client.BFL
{
    /// <summary>
    /// 自助机业务：报到、过号重排、复诊、取号。只看今天的排队；排队状态 0 未报到，1 正在排队，
    /// 2 已过号，5 正在就诊，6 已诊结。
    /// </summary>
    public class SelfBFL
    {
        /// <summary>在他科室（有诊室时为诊室）内排在他前面正在排队的人数</summary>
        private const string WaitingAhead = "SELECT count(*) FROM queue w, queue o WHERE o.queue_id = @id AND w.queue_date = current_date AND w.state_id = 1 AND w.queue_id <> o.queue_id AND w.department_id = o.department_id AND (o.room_id IS NULL OR w.room_id = o.room_id) AND (o.state_id <> 1 OR w.queue_order < o.queue_order)";

        public ReturnSelfModel GetSelfQueue(Param param)
        {
            // A DepartmentID of "All" lifts the department filter. An empty card number is sent as
            // NULL and matches nothing.
            List<Queue> queues = Db.Query(Db.SelectQueue + "WHERE q.queue_date = current_date AND q.pati_info_id = @card AND (@dep = 'All' OR q.department_id = @dep) ORDER BY q.queue_id",
                Db.ReadQueue, "@card", param.PatiInfoID, "@dep", param.DepartmentID);
            // No row today gives a failure with a message for the patient and no Rows.
            if (queues.Count == 0)
            {
                return new ReturnSelfModel { IsSuccess = false, Msg = "未查询到您今天的排队信息,请到人工窗口咨询" };
            }
            return new ReturnSelfModel
            {
                IsSuccess = true,
                Info = new QueueInfo { Name = queues[0].PatiInfoName, CardNo = param.PatiInfoID },
                Rows = queues.Select(q => new QueueRow { queue = q, QueueSum = Db.ScalarInt(WaitingAhead, "@id", q.ID) }).ToList(),
            };
        }

        /// <summary>他在排队中的位置，1 为下一位</summary>
        public int GetSelfQueueNo(Queue queue)
        {
            // Adding 1 turns the count ahead into a place: nobody ahead gives 1.
            return Db.ScalarInt(WaitingAhead, "@id", queue.ID) + 1;
        }

        public ReturnSelfModel SelfCheckIn(Queue queue, HelpModel help)
        {
            // Check-in acts only on a row in state 0 (not checked in).
            return ToEndOfLine(queue, 0);
        }

        public ReturnSelfModel SelfPassReturn(Queue queue)
        {
            // Acts only on a row in state 2 (passed).
            return ToEndOfLine(queue, 2);
        }

        public ReturnSelfModel SelfTreatmentCheckIn(Queue queue)
        {
            // Acts only on a row in state 6 (finished), putting the patient back in line for a
            // follow-up visit.
            return ToEndOfLine(queue, 6);
        }

        /// <summary>
        /// 状态为 fromState 的排队改为正在排队，排到队尾；没有号码时取该科室该前缀的下一个号码。
        /// </summary>
        private ReturnSelfModel ToEndOfLine(Queue queue, int fromState)
        {
            // A single UPDATE both checks and changes the row. The state condition makes it do
            // nothing for a row in another state, and RETURNING yields a row only when it changed.
            // queue_order becomes one more than today's highest order in the department. queue_num
            // and print_queue_no keep any value they already have and are filled only when NULL,
            // from today's highest number for the same department and prefix. Example: with prefix
            // A and a highest number of 12, the row gets 13 and prints as A013.
            List<string> numbers = Db.Query("UPDATE queue o SET state_id = 1, queue_order = (SELECT COALESCE(MAX(w.queue_order), 0) + 1 FROM queue w WHERE w.queue_date = current_date AND w.department_id = o.department_id), queue_num = COALESCE(o.queue_num, n.num), print_queue_no = COALESCE(o.print_queue_no, o.queue_type_name || lpad(n.num::text, 3, '0')) "
                + "FROM (SELECT COALESCE(MAX(w.queue_num), 0) + 1 AS num FROM queue w, queue x WHERE x.queue_id = @id AND w.queue_date = current_date AND w.department_id = x.department_id AND w.queue_type_name = x.queue_type_name) n "
                + "WHERE o.queue_id = @id AND o.state_id = @state RETURNING o.print_queue_no",
                r => Db.Text(r, 0), "@id", queue.ID, "@state", fromState);
            // No returned row means either that the id was not found or that its state was not
            // fromState.
            if (numbers.Count == 0)
            {
                return new ReturnSelfModel { IsSuccess = false, Msg = "当前排队状态不能办理此业务" };
            }
            // The Queue passed in is updated in place, so the caller sees the new state and
            // printed number without reading the row again.
            queue.StateID = 1;
            queue.PrintQueueNO = numbers[0];
            // QueueSum here is the place in line (1 is next), not the count ahead that
            // QueueRow.QueueSum holds.
            return new ReturnSelfModel { IsSuccess = true, QueueSum = GetSelfQueueNo(queue) };
        }

        /// <summary>取号来源（科室、诊室或医生，DepartmentID 为其 ID）今天该前缀正在排队的人数</summary>
        public TakeNumberModel GetWaitPersonNumber(Param param)
        {
            return new TakeNumberModel
            {
                IsSuccess = true,
                QueueSum = Db.ScalarInt("SELECT count(*) FROM queue WHERE queue_date = current_date AND state_id = 1 AND (department_id = @dep OR room_id = @dep OR doctor_id = @dep) AND queue_type_name = COALESCE(@prefix, '')",
                    "@dep", param.DepartmentID, "@prefix", param.TakeTypeName),
            };
        }

        public TakeNumberModel TakeDepNumber(Param param)
        {
            // The number and order are drawn from this one department.
            return TakeNumber(param, new[] { param.DepartmentID }, null);
        }

        /// <summary>与科室 DepartmentID2、DepartmentID3 共用号码和排队人数</summary>
        public TakeNumberModel TakeDepNumber_DongGuan(Param param)
        {
            // The number and queue order are drawn from all three departments together, but the
            // row is stored under the first.
            return TakeNumber(param, new[] { param.DepartmentID, param.DepartmentID2, param.DepartmentID3 }, null);
        }

        public TakeNumberModel TakeDepNumber_TalnoRex(Param param)
        {
            // Uses the same three-department numbering as TakeDepNumber_DongGuan.
            return TakeDepNumber_DongGuan(param);
        }

        /// <summary>号码的科室名称为取号来源名称</summary>
        public TakeNumberModel TakeDepNumber_WuZhou(Param param)
        {
            // SourceName replaces the name looked up from the department table.
            return TakeNumber(param, new[] { param.DepartmentID }, param.SourceName);
        }

        /// <summary>取诊室（RoomID）或医生（DoctorID）的号</summary>
        public TakeNumberModel TakeDepNumber4Clinic(Param param)
        {
            // RoomID and DoctorID are stored on the row and narrow the count of people ahead. The
            // numbering is still per department.
            return TakeNumber(param, new[] { param.DepartmentID }, null);
        }

        /// <summary>
        /// 在 departments[0] 新增一行正在排队：号码为这些科室今天该前缀的下一个（A001、A002……），
        /// QueueSum 为排在它前面的人数。
        /// </summary>
        private TakeNumberModel TakeNumber(Param param, string[] departments, string departmentName)
        {
            // param.queue is optional and supplies only the note.
            string note = param.queue == null ? null : param.queue.Note;
            // INSERT … SELECT computes the values in the same statement. n.num is one more than
            // today's highest queue_num for these departments and this prefix. o.ord is one more
            // than today's highest queue_order across the departments. The queue_id from RETURNING
            // is read by ScalarInt. Example: prefix B with no rows yet today gives number 1,
            // printed B001, and order 1.
            int id = Db.ScalarInt("INSERT INTO queue (department_id, department_name, room_id, doctor_id, state_id, queue_type_name, queue_num, print_queue_no, queue_order, note) "
                + "SELECT @dep, COALESCE(@depname, (SELECT department_name FROM department WHERE department_id = @dep)), @room, @doctor, 1, COALESCE(@prefix, ''), n.num, COALESCE(@prefix, '') || lpad(n.num::text, 3, '0'), o.ord, @note "
                + "FROM (SELECT COALESCE(MAX(queue_num), 0) + 1 AS num FROM queue WHERE queue_date = current_date AND department_id = ANY(@deps) AND queue_type_name = COALESCE(@prefix, '')) n, "
                + "(SELECT COALESCE(MAX(queue_order), 0) + 1 AS ord FROM queue WHERE queue_date = current_date AND department_id = ANY(@deps)) o RETURNING queue_id",
                "@dep", departments[0], "@depname", departmentName, "@room", param.RoomID, "@doctor", param.DoctorID,
                "@prefix", param.TakeTypeName, "@note", note, "@deps", departments);
            // Counts the waiting rows in any of the departments with a smaller order, narrowed to
            // the new row's room and doctor when it has them. The first number of the day gives 0.
            int ahead = Db.ScalarInt("SELECT count(*) FROM queue w, queue o WHERE o.queue_id = @id AND w.queue_date = current_date AND w.state_id = 1 AND w.department_id = ANY(@deps) AND (o.room_id IS NULL OR w.room_id = o.room_id) AND (o.doctor_id IS NULL OR w.doctor_id = o.doctor_id) AND w.queue_order < o.queue_order",
                "@id", id, "@deps", departments);
            return new TakeNumberModel
            {
                IsSuccess = true,
                QueueSum = ahead,
                queue = Db.Query(Db.SelectQueue + "WHERE q.queue_id = @id", Db.ReadQueue, "@id", id)[0],
            };
        }

        /// <summary>HIS 给该流水号的消息，尚无时 Msg 为 null</summary>
        public Reslut GetHisBrbyserSerialNumber(Queue queue)
        {
            return new Reslut
            {
                Msg = Db.Query("SELECT msg FROM his_message WHERE serial_number = @serial", r => Db.Text(r, 0), "@serial", queue.SerialNumber).FirstOrDefault(),
            };
        }

        /// <summary>这些排队的 HIS 处方打印数据</summary>
        public List<ViewQueue> GetPrintData(List<Queue> queues)
        {
            // The serial numbers of all the queues go as one array. Ordering by serial number
            // keeps one visit's prescription lines together.
            return Db.Query("SELECT pati_id, drug_name, diagnosis, total_number, execution_times FROM his_prescription WHERE serial_number = ANY(@serials) ORDER BY serial_number",
                r => new ViewQueue { PATIID = Db.Text(r, 0), Drugname = Db.Text(r, 1), Diagnosis = Db.Text(r, 2), Totalnumber = Db.Text(r, 3), Executiontimes = Db.Text(r, 4) },
                "@serials", queues.Select(q => q.SerialNumber).ToArray());
        }

        /// <summary>告诉医院的 Web 服务（设置 HisWebServiceUrl）该患者已报到，返回它的回答</summary>
        public string GetWebService(Param param)
        {
            using (WebClient client = new WebClient { Encoding = System.Text.Encoding.UTF8 })
            {
                // The patient ID is URL-escaped and a null ID is sent as empty. The reply is
                // decoded as UTF-8, and a failed request surfaces as a WebException from this
                // call.
                return client.DownloadString(ConfigurationManager.AppSettings["HisWebServiceUrl"] + "?PatiInfoID=" + Uri.EscapeDataString(param.PatiInfoID ?? string.Empty));
            }
        }
    }
}
