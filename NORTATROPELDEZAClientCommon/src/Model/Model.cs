/*
 * Plain data classes shared by the business classes and the forms. Param carries a call's inputs,
 * Queue is one row of the queue table as filled by Db.ReadQueue, and the rest are result and view
 * shapes. They hold no logic.
 */
namespace NORTATRO.PELDEZA.Model
{
    /// <summary>业务查询参数</summary>
    public class Param
    {
        /// <summary>
        /// SelfBFL.GetWaitPersonNumber also matches this value against room and doctor IDs.
        /// </summary>
        public string DepartmentID { get; set; }
        /// <summary>
        /// DepartmentID2 and DepartmentID3 are read by TakeDepNumber_DongGuan, which shares
        /// numbering across the three departments.
        /// </summary>
        public string DepartmentID2 { get; set; }
        public string DepartmentID3 { get; set; }
        public string DepartmentName { get; set; }
        public int DepartmentType { get; set; }
        public string RoomID { get; set; }
        public string RoomName { get; set; }
        public string DoctorID { get; set; }
        /// <summary>
        /// Also serves as the doctor ID in DoctorBFL.UpdateQueue and as the doctor signed into the
        /// room at login.
        /// </summary>
        public string EmployeeID { get; set; }
        public string EmployeeName { get; set; }
        /// <summary>
        /// "02" means PassWord holds the last six characters of the ID card number; any other value
        /// means it holds the login password.
        /// </summary>
        public string EmployeeType { get; set; }
        public string PassWord { get; set; }
        public string PatiInfoID { get; set; }
        /// <summary>
        /// The number prefix, for example "A" for A001. Null or empty means no prefix.
        /// </summary>
        public string TakeTypeName { get; set; }
        public string SourceName { get; set; }
        /// <summary>
        /// A value of 2 limits DoctorBFL.UpdateQueue to the doctor's own room or own rows.
        /// </summary>
        public int QueueType { get; set; }
        /// <summary>
        /// TakeNumber reads only its Note.
        /// </summary>
        public Queue queue { get; set; }
    }

    /// <summary>排队队列的一行；StateID：0 未报到，1 正在排队，2 已过号，5 正在就诊，6 已诊结</summary>
    public class Queue
    {
        /// <summary>
        /// The queue_id that every update and count in SelfBFL keys on.
        /// </summary>
        public int ID { get; set; }
        public string PatiInfoID { get; set; }
        public string PatiInfoName { get; set; }
        public string DepartmentID { get; set; }
        public string DepartmentName { get; set; }
        public string RoomID { get; set; }
        public string RoomName { get; set; }
        public string DoctorID { get; set; }
        public string DoctorName { get; set; }
        public int StateID { get; set; }
        /// <summary>
        /// Prefix plus a three-digit number, such as A013. It is set once and kept when the row
        /// returns to the line.
        /// </summary>
        public string PrintQueueNO { get; set; }
        /// <summary>
        /// The key into the HIS message and prescription tables.
        /// </summary>
        public string SerialNumber { get; set; }
        public string RsrctypeID { get; set; }
        public string QueueOrderType { get; set; }
        public string CallRoomID { get; set; }
        public string Note { get; set; }
    }

    public class Room
    {
        public string RoomID { get; set; }
        public string RoomName { get; set; }
        public string DepartmentID { get; set; }
        public string DepartmentName { get; set; }
    }

    /// <summary>诊室与签入其中的医生</summary>
    public class MRoom
    {
        public string RoomID { get; set; }
        public string DepartmentID { get; set; }
        public string DoctorID { get; set; }
    }

    public class TReslut<T>
    {
        public bool IsSuccess { get; set; }
    }
}

namespace NORTATRO.PELDEZA.Model.View
{
    public class V_Employee_Department
    {
        public string DoctorName { get; set; }
    }
}

namespace NORTATRO.PELDEZA.Model.Call
{
    /// <summary>叫号服务 DoCall 的参数</summary>
    public class CallJson
    {
        public string SerNo { get; set; }
        public string RoomId { get; set; }
        public string DoctorId { get; set; }
        public int ModelId { get; set; }
        public string BtnState { get; set; }
    }
}

namespace NORTATRO.PELDEZA.Model.PELDEZAService
{
    /// <summary>医生登录的结果</summary>
    public class EntranceReflection
    {
    }
}

namespace NORTATRO.PELDEZA.Model.ResultModel
{
    public class Reslut
    {
        public string Msg { get; set; }
    }
}

namespace NORTATRO.PELDEZA.Model.BLL
{
    /// <summary>HIS 处方打印数据</summary>
    public class ViewQueue
    {
        public string PATIID { get; set; }
        public string Drugname { get; set; }
        public string Diagnosis { get; set; }
        public string Totalnumber { get; set; }
        public string Executiontimes { get; set; }
    }
}
