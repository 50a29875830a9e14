/*
 * Kiosk result and view models. TakeNumberModel and ReturnSelfModel are what SelfBFL returns,
 * QueueRow and QueueInfo fill the check-in list, ReportSuccess holds the texts of the result
 * screen, and the take-source classes describe a configured number source whose SourceType is one
 * of the SELFTAKESOURCETYPE values.
 */
using System.Collections.Generic;

namespace NORTATRO.PELDEZA.Model.Self
{
    public class TakeNumberModel
    {
        public bool IsSuccess { get; set; }
        public string Msg { get; set; }
        /// <summary>
        /// The number of waiting rows ahead of the new ticket.
        /// </summary>
        public int QueueSum { get; set; }
        public Queue queue { get; set; }
    }

    public class ReturnSelfModel
    {
        public bool IsSuccess { get; set; }
        public string Msg { get; set; }
        /// <summary>
        /// After a check-in this is the place in line (1 is next), not the count ahead.
        /// </summary>
        public int QueueSum { get; set; }
        public List<QueueRow> Rows { get; set; }
        public QueueInfo Info { get; set; }
    }

    /// <summary>报到界面的一行</summary>
    public class QueueRow
    {
        public Queue queue { get; set; }
        public string State { get; set; }
        public string BtnState { get; set; }
        /// <summary>排在他前面正在排队的人数</summary>
        public int QueueSum { get; set; }
    }

    public class QueueInfo
    {
        public string Name { get; set; }
        public string CardNo { get; set; }
    }

    public class HelpModel
    {
        public bool IsOpenSelfConfig { get; set; }
    }

    public class ReportSuccess
    {
        public string Msg { get; set; }
        public string Name { get; set; }
        public string CardNo { get; set; }
        public string DepartmentName { get; set; }
        public string Rsrct { get; set; }
        public string QueueOrderType { get; set; }
        public string RoomName { get; set; }
        public string DoctorName { get; set; }
        public string QueueState { get; set; }
        /// <summary>
        /// Kept as text because FrmReportSuccess places it directly into its label.
        /// </summary>
        public string QueueAheadSum { get; set; }
        public string waitTime { get; set; }
    }

    /// <summary>取号来源：类型,ID,名称,号码前缀</summary>
    public class TakeSourceNumber
    {
        public int SourceType { get; set; }
        public string SourceID { get; set; }
        public string SourceName { get; set; }
        public string SourcePrefix { get; set; }
    }

    /// <summary>取号来源：类型,科室,诊室,医生,名称,号码前缀</summary>
    public class FenneBex_TakeSourceNumber : TakeSourceNumber
    {
        public string DeptID { get; set; }
        public string RoomID { get; set; }
        public string DocorID { get; set; }
    }

    /// <summary>取号来源的类型</summary>
    public static class SELFTAKESOURCETYPE
    {
        public const int 科室 = 1;
        public const int 诊室 = 2;
        public const int 医生 = 3;
    }
}
