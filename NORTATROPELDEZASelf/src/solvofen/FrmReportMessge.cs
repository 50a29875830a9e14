/*
 * Shows a patient's queue entries on a full-screen form and carries out the action each entry
 * allows: check-in, detail lookup, re-check-in after a missed call, or a revisit number. The
 * constructor lays out one InfoMsg header and one TableRow per entry. When there is exactly one
 * entry it runs that entry's action at once; otherwise the action waits for a row button, which
 * routes through btn_Click. Both paths end the same way: on success a FrmReportSuccess dialog is
 * built from GetReportSuccess, and on failure the message appears in txtMsg. A one-second timer
 * started on Load closes the form once ColseTime ticks have run.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using NORTATRO.PELDEZA.Self.UserControls;
using NORTATRO.PELDEZA.Self.Help;
using NORTATRO.PELDEZA.Self.Client;
using NORTATRO.PELDEZA.Client.BFL;
using NORTATRO.PELDEZA.Model;
using NORTATRO.PELDEZA.Model.Self;
using Util;
using System.Threading;
using NORTATRO.PELDEZA.Model.BLL;
using NORTATRO.PELDEZA.Model.ResultModel;
using NORTATRO.PELDEZA.Drive.ElectronicHealthCard;
using NORTATRO.PELDEZA.Client.Common;

namespace NORTATRO.PELDEZA.Self.solvofen
{
    public partial class FrmReportMessge : Form
    {
        /// <summary>
        /// Single service object shared by every queue action, the HIS poll and the print-data
        /// lookup below.
        /// </summary>
        SelfBFL selfBfl = new SelfBFL();

        /// <summary>
        /// Holds the latest HIS poll result from CheckIn; only its Msg is read, and each poll
        /// overwrites it.
        /// </summary>
        Reslut hisQueue = new Reslut();

        /// <summary>
        /// Countdown timer for automatic closing; Init wires and starts it, while Close_Click and
        /// btn_Click stop it.
        /// </summary>
        public System.Windows.Forms.Timer ColseTiemr = new System.Windows.Forms.Timer();
        /// <summary>
        /// Seconds left before auto-close, read from configuration when the form is constructed and
        /// decremented once per tick.
        /// </summary>
        public int ColseTime = GlobalVariables.Self.ColseTime1.ToInt();
        private string roomName = string.Empty;
        private string serialNumber = string.Empty;
        /// <summary>
        /// Horizontal margin in pixels on each side of the header and every row, so each is
        /// panelTable.Width minus 50 wide.
        /// </summary>
        private int widthIndex = 25;
        /// <summary>
        /// Vertical gap in pixels used above the header and between stacked rows.
        /// </summary>
        private int heightIndex = 5;

        /// <summary>
        /// Card number passed in by the caller and forwarded unchanged to each success dialog.
        /// </summary>
        public string CardNo = string.Empty;
        /// <summary>
        /// Prefix for the electronic health card upload string built in CheckIn; a null value
        /// concatenates as empty text.
        /// </summary>
        public string InData = null;

        /// <summary>
        /// Waiting-message form; CheckIn replaces it with a new instance before each print, because
        /// closing disposes the old one.
        /// </summary>
        FrmShowMsg msg = new FrmShowMsg();
        /// <summary>
        /// Printer driver whose status code gates check-in when printing is enabled.
        /// </summary>
        WJPrinter WjPrint = new WJPrinter();

        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="rows">接收结果集</param>
        public FrmReportMessge(List<QueueRow> rows, QueueInfo info, string cardno)
        {
            // Controls must exist before SetInfoMsg adds rows to panelTable.
            InitializeComponent();
            this.CardNo = cardno;
            // Runs first so each row's State and BtnState are filled in, which GetReportSuccess
            // later reads.
            this.SetInfoMsg(rows, info);

            // Only a single entry triggers its action automatically; with several, the patient
            // must pick a row.
            if (rows.Count == 1)
            {

                ReturnSelfModel ret = new ReturnSelfModel();

                // State 5 and any other value fall to default, so ret keeps its freshly
                // constructed values.
                switch (rows[0].queue.StateID)
                {
                    case 0:
                        // State 0 means the patient has not checked in yet.
                        ret = CheckIn(rows[0]);
                        break;
                    case 1:
                        // State 1 is already queued, so only the current queue number is fetched
                        // and success is set directly.
                        ret.QueueSum=this.selfBfl.GetSelfQueueNo(rows[0].queue);
                        ret.IsSuccess = true;
                        break;
                    case 2:
                        // State 2 is a missed call, handled as a re-check-in.
                        ret = Reunion(rows[0]);
                        break;
                    case 6:
                        // State 6 is a finished visit, handled as a revisit number.
                        ret = Revisit(rows[0]);
                        break;
                    default:
                        break;
                }
                if (ret.IsSuccess)
                {
                    // The success ticket shows PatiInfoName, so the name from the patient info is
                    // copied onto the queue first.
                    rows[0].queue.PatiInfoName = info.Name;
                    this.txtMsg.Text = string.Empty;
                    this.txtMsg.Visible = false;
                    FrmReportSuccess frm = new FrmReportSuccess();
                    frm.CardNo = this.CardNo;
                  
                    frm.rs = GetReportSuccess(rows[0],ret.QueueSum);
                    frm.frm = this;
                    // Opened modally inside the constructor, before this form is shown; Load has
                    // not run yet, so the countdown has not started.
                    frm.ShowDialog();
                }
                else
                {
                    this.txtMsg.Text = ret.Msg;
                    this.txtMsg.Visible = true;
                }
            }
        }


        /// <summary>
        /// 绘制表格结构
        /// </summary>
        /// <param name="rows">患者排队队列集</param>
        /// <param name="info">患者基础信息</param>
        public void SetInfoMsg(List<QueueRow> rows, QueueInfo info)
        {
            // Clearing first lets this method be called again without leaving stale rows behind.
            this.panelTable.Controls.Clear();
            InfoMsg msgControl = new InfoMsg(info);
            // Width is panelTable.Width minus 2 × 25; with the Anchor set below, it keeps that
            // margin when the panel resizes.
            msgControl.Width = this.panelTable.Width - 2 * this.widthIndex;
            msgControl.Location = new Point(this.widthIndex, this.heightIndex);

             msgControl.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.panelTable.Controls.Add(msgControl);

            int index = 0;
            foreach (QueueRow item in rows)
            {
                // A null doctor name is shown as the placeholder text instead.
                item.queue.DoctorName = item.queue.DoctorName == null ? "分配中" : item.queue.DoctorName;
                item.State = GetStateByStateID(item.queue.StateID);
                item.BtnState = GetBtnStateByStateID(item.queue.StateID);
                TableRow row = new TableRow(item);
                row.Width = this.panelTable.Width - 2 * this.widthIndex;
                // Rows stack under the header: y = header height + 10 + index × (row height + 5).
                // For a 100-pixel header and 60-pixel rows, row 0 sits at 110 and row 1 at 175.
                row.Location = new Point(this.widthIndex, msgControl.Height + 2 * this.heightIndex + index * (row.Height + heightIndex));
                row.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                this.panelTable.Controls.Add(row);
                // Every row's button routes through btn_Click, carrying that row's QueueRow.
                row.OkBtnClick += new TableRow.OkBtn(btn_Click);
                index++;
            }


        }

        /// <summary>
        /// Maps a queue state ID to its display label; IDs 3, 4 and anything unlisted give an empty
        /// string.
        /// </summary>
        private string GetStateByStateID(int stateid)
        {
            switch (stateid)
            {
                case 0:
                    return "未报到";
                case 1:
                    return "正在排队";
                case 2:
                    return "已过号";
                case 5:
                    return "正在就诊";
                case 6:
                    return "已诊结";
                default:
                    break;
            }
            return "";
        }

        /// <summary>
        /// 根据队列状态获取按钮文字
        /// </summary>
        /// <param name="stateid">队列状态</param>
        /// <returns>按钮文字</returns>
        private string GetBtnStateByStateID(int stateid)
        {
            switch (stateid)
            {
                case 0:
                    return "报到";
                case 1:
                    return "详情";
                case 2:
                    return "重新报到";
                case 5:
                    return "详情";
                case 6:
                    return "复诊";
                default:
                    break;
            }
            return "";
        }

        /// <summary>
        /// Builds the success-dialog data, choosing the headline from the button text that
        /// SetInfoMsg set, so an unrecognised button text leaves Msg empty.
        /// </summary>
        private ReportSuccess GetReportSuccess(QueueRow row,int queueNo)
        {
            string msg = string.Empty;
            switch (row.BtnState)
            {
                case "报到":
                    msg = "报到成功！";
                    break;
                case "详情":
                    msg = "详细信息：";
                    break;
                case "重新报到":
                    msg = "报到成功！";
                    break;
                case "复诊":
                    msg = "复诊成功！";
                    break;
                default:
                    break;
            }
            ReportSuccess rs = new ReportSuccess()
            {
                Msg = msg,
                Name = row.queue.PatiInfoName,
                CardNo = row.queue.PatiInfoID,
                DepartmentName = row.queue.DepartmentName,
                Rsrct = row.queue.RsrctypeID,
                QueueOrderType = row.queue.QueueOrderType,
                RoomName = row.queue.RoomName,
                DoctorName = row.queue.DoctorName,
                QueueState = "正在排队",
                QueueAheadSum = (queueNo - 1).ToString(),
                waitTime = ((queueNo - 1) * GlobalVariables.Self.WaitTime).ToString(),
            };
            return rs;
        }
        /// <summary>
        /// 自助签到
        /// </summary>
        /// <param name="row"></param>
        /// <returns></returns>
        private ReturnSelfModel CheckIn(QueueRow row)
        {
            #region 打印扩展
       
            // The printer is checked before check-in, so a printer fault blocks the check-in
            // itself and not only the ticket.
            if (GlobalVariables.Self.IsShowPrint)
            {
                int status = WjPrint.GetPrinterStatus();
               
                // The code treats status 56 as out of paper; only 16 and 24 let check-in proceed,
                // and any other code fails with the reset message.
                if (status == 56)
                {
                    this.txtMsg.Text = "打印机无纸,请联系管理员添加纸后操作";
                    return new ReturnSelfModel()
                    {
                        IsSuccess = false,
                        Msg = this.txtMsg.Text,
                    };
                }
                else if (status != 16 && status != 24)
                {
                    this.txtMsg.Text = "打印机其他异常,请联系管理员对打印机复位";
                    return new ReturnSelfModel()
                    {
                        IsSuccess = false,
                        Msg = this.txtMsg.Text,
                    };
                }
            }

            #endregion

            // The check-in result is kept in rs and returned even if the steps below fail.
            ReturnSelfModel rs = this.selfBfl.SelfCheckIn(row.queue, new HelpModel() { IsOpenSelfConfig=GlobalVariables.Self.IsOpenSelfConfig});  //办理自助签到

            if (GlobalVariables.Self.IsShowEHReadCard)
            {
          
                // The upload string is InData followed by fixed fields and the department ID; it
                // is sent whether or not the check-in succeeded.
                string readData = this.InData + "|01|010102|" + row.queue.DepartmentID;
                string outData = null;
                ElectronicHealthCard ehc = new ElectronicHealthCard();
                int ret = ehc.asynQRcodeStaticVerify(readData, ref outData);
                // Only a return of 1 is acted on, by a console line; other results are ignored and
                // do not change rs.
                if (ret == 1)
                {
                    Console.WriteLine("上传数据成功！");
                }
            }

            // The web service is notified only after a successful check-in.
            if (GlobalVariables.Self.webST && rs.IsSuccess)
            {
                selfBfl.GetWebService(new Param() { PatiInfoID = row.queue.PatiInfoID });
 
            }
            #region 打印机逻辑
            
            if (GlobalVariables.Self.IsShowPrint)
            {
                string msgStr = string.Empty;
                // DoEvents lets the waiting message paint before the blocking loop begins. Closing
                // disposes it, so each ticket gets a new one.
                msg = new FrmShowMsg();
                // Shown without waiting for input, so the loop below keeps running on the UI
                // thread.
                msg.Show();
                Application.DoEvents();
                // Polls HIS up to 20 times at one-second intervals, blocking the UI for up to
                // about 20 seconds, and stops at the first non-null Msg.
                for (int i = 0; i < 20; i++)
                {
                    Thread.Sleep(1000);
                    //  获取HIS病人排队信息
                    this.hisQueue = this.selfBfl.GetHisBrbyserSerialNumber(row.queue);
                    if (hisQueue.Msg != null)
                    {
                        // If no poll returns a message, msgStr stays empty and the {1} placeholder
                        // below is replaced with nothing.
                        msgStr = hisQueue.Msg;
                        break;
                    }

                }

                #region 小票打印
                //不同医院打印格式、内容不同，为避免导致不同医院相互影响，设置开关进行独立控制
                //根据打印时机区分成：排队签到打印和自助机取药打印,也可作为不同医院的区分依据
                if (GlobalVariables.Self.IsPrintSpecialField)
                {
                    Log.Debug("进入示例医院打印方法");
                    List<Queue> queueList= new List<Queue>();
                    queueList.Add(row.queue);

                    List<ViewQueue> list = selfBfl.GetPrintData(queueList);
                    Log.Debug("获取到的数据条数为："+list.Count);
                    // With no print data, no ticket is printed and rs is returned unchanged.
                    if (list.Count>0)
                    {
                        try
                        {
                            ViewQueue viewQueue = list[0];
                            // Remaining count = Totalnumber − Executiontimes, e.g. "10" and "3"
                            // give "7"; non-numeric text throws here and is caught below, so
                            // nothing is printed.
                            string Residuetimes = (int.Parse(viewQueue.Totalnumber) - int.Parse(viewQueue.Executiontimes)).ToString();
                            
                            Print(GlobalVariables.Self.RptFileName,
                                GlobalVariables.Self.HospitalName,
                                row.queue.PrintQueueNO,
                                row.queue.PatiInfoID,
                                row.queue.PatiInfoName,
                                row.queue.DepartmentName,
                                row.queue.RoomName,
                                row.queue.DoctorName,
                                row.QueueSum.ToString(),
                                GlobalVariables.Self.Printendtitle,
                                row.queue.SerialNumber,
                                viewQueue.Drugname,
                                viewQueue.Diagnosis,
                                viewQueue.Totalnumber,
                                viewQueue.Executiontimes,
                                Residuetimes,
                                viewQueue.PATIID
                                );
                            this.txtMsg.Text = "";
                            // Clearing rs.Msg after a printed ticket leaves no text to show in
                            // txtMsg.
                            rs.Msg = "";
                        }
                        catch (Exception e)
                        {
                            Log.Error("打印异常："+e.ToString());
                        }
                    }
                }
                else
                {
                    
                    // Literal placeholder replacement: {0} becomes the patient name and {1} the
                    // HIS message, and any other braces stay as they are.
                    string notes = GlobalVariables.Self.Printendtitle.Replace("{0}", row.queue.PatiInfoName);
                    notes = notes.Replace("{1}", msgStr);
                    Print(GlobalVariables.Self.RptFileName,
                        GlobalVariables.Self.HospitalName,
                        row.queue.PrintQueueNO,
                        row.queue.PatiInfoID,
                        row.queue.PatiInfoName,
                        row.queue.DepartmentName,
                        row.queue.RoomName,
                        row.queue.DoctorName,
                        row.QueueSum.ToString(),
                        notes,"","","","","","","");
                }

                // Closed only after printing, so the waiting message covers both the poll and the
                // print.
                msg.Close();
                msgStr = string.Empty;
                #endregion
            }
            
            #endregion

            return rs;
        }


        /// <summary>
        /// 过号签到
        /// </summary> 
        /// <param name="row"></param>
        /// <returns></returns>
        private ReturnSelfModel Reunion(QueueRow row)
        {
            ReturnSelfModel rs = this.selfBfl.SelfPassReturn(row.queue);
            return rs;
        }

        /// <summary>
        /// 复诊取号
        /// </summary>
        /// <param name="row"></param>
        /// <returns></returns>
        private ReturnSelfModel Revisit(QueueRow row)
        {
            ReturnSelfModel rs = this.selfBfl.SelfTreatmentCheckIn(row.queue);
            return rs;
        }

        /// <summary>
        /// Same dispatch as the constructor, but chosen by the button the row raised instead of by
        /// StateID.
        /// </summary>
        private void btn_Click(TableRow.OtherBtnChange otherBtn, QueueRow row)
        {
            ReturnSelfModel ret = new ReturnSelfModel();

            switch (otherBtn)
            {
                case TableRow.OtherBtnChange.Register:
                    ret = CheckIn(row);
                    break;
                case TableRow.OtherBtnChange.Detail:
                    ret.QueueSum = this.selfBfl.GetSelfQueueNo(row.queue);
                    ret.IsSuccess = true;
                    break;
                case TableRow.OtherBtnChange.Reregister:
                    ret = Reunion(row);
                    break;
                case TableRow.OtherBtnChange.Reattend:
                    ret = Revisit(row);
                    break;
                default:
                    break;
            }
            if (ret.IsSuccess)
            {
                this.txtMsg.Text = string.Empty;
                this.txtMsg.Visible = false;
                FrmReportSuccess frm = new FrmReportSuccess();
                frm.CardNo = this.CardNo;
                frm.rs = GetReportSuccess(row, ret.QueueSum);
                frm.frm = this;
                // Stops the countdown so it cannot close this form while the success dialog is
                // open.
                this.ColseTiemr.Stop();
                frm.ShowDialog();
            }
            else
            {
                this.txtMsg.Text = ret.Msg;
                this.txtMsg.Visible = true;
            }
        }


        /// <summary>
        /// 按钮退出界面
        /// </summary>
        private void Close_Click(object sender, EventArgs e)
        {
            // Stop the timer first so no tick runs against the closed form. Closing, not disposing,
            // ends the modal loop of ShowDialog under Mono as well.
            this.ColseTiemr.Stop();
            base.Close();
        }

        /// <summary>
        /// 初始化方法
        /// </summary>
        private void Init()
        {
            // One tick per second, so ColseTime counts seconds.
            this.ColseTiemr.Interval = 1000;
            this.ColseTiemr.Tick += (o, ee) =>
                {
                    try
                    {

                        // Shows ColseTime − 1 before decrementing, so starting from 30 the label
                        // reads 29 down to 0 and the form closes on the 30th tick.
                        Close.Text = string.Format("{0}s后将自动关闭，点击也可直接退出", ColseTime - 1);

                        ColseTime--;
                        // Checks for exactly 0: a starting value of 0 or less is decremented past
                        // zero and never closes the form.
                        if (ColseTime == 0)
                        {
                            this.ColseTiemr.Stop();
                            // base.Close is required because the Close label field hides the
                            // form's Close method.
                            base.Close();
                        }

                    }
                    catch
                    {
                    }

                };
            this.ColseTiemr.Start();
        }

        /// <summary>
        /// Starts the countdown only once the form first loads, which happens after the constructor
        /// returns.
        /// </summary>
        private void FrmReportMessge_Load(object sender, EventArgs e)
        {
            Init();
        }
        #region 打印机打印
        /// <summary>
        /// Sends one ticket through the report template named by RptFileName; a failure is only
        /// logged, and callers are not told.
        /// </summary>
        private void Print(string RptFileName,
            string Title,
            string PrintQueueNo,
            string PatiInfoID,
            string PatiName,
            string DetartmentName,
            string RoomName,
            string DoctorName,
            string WatingCount,
            string endtitle,
            string SerialNumber = "",
            string Drugname = "",
            string Diagnosis = "",
            string Totalnumber = "",
            string Executiontimes = "",
            string Residuetimes = "",
            string PATIID = ""

            )
        {
            Log.Debug("进入打印方法");
            Log.Debug("打印数据输出："+ RptFileName + ","
                 + Title + "," 
                +PrintQueueNo + "," 
                + PatiInfoID + "," 
                +PatiName + "," 
                +DetartmentName + "," 
                +RoomName + "," 
                +DoctorName + "," 
                + WatingCount + "," 
                +endtitle + ","
                +SerialNumber + ","
                +Drugname + ","
                +Diagnosis + ","
                +Totalnumber + ","
                +Executiontimes + ","
                +Residuetimes + ","
                + PATIID); 
            // Keys must match the template's field names; DepartmentName takes the DetartmentName
            // parameter.
            Dictionary<string, string> dictionaryData = new Dictionary<string, string>();
            dictionaryData.Add("Title", Title);
            dictionaryData.Add("SerialNumber", SerialNumber);
            dictionaryData.Add("PrintQueueNo", PrintQueueNo);
            dictionaryData.Add("PatiInfoID", PatiInfoID);
            dictionaryData.Add("PatiName", PatiName);
            dictionaryData.Add("DepartmentName", DetartmentName);
            dictionaryData.Add("RoomName", RoomName);
            dictionaryData.Add("DoctorName", DoctorName);
            dictionaryData.Add("WatingCount", WatingCount);
            dictionaryData.Add("endtitle", endtitle);
            dictionaryData.Add("Drugname", Drugname);
            dictionaryData.Add("Diagnosis", Diagnosis);
            dictionaryData.Add("Totalnumber", Totalnumber);
            dictionaryData.Add("Executiontimes", Executiontimes);
            dictionaryData.Add("Residuetimes", Residuetimes);
            dictionaryData.Add("PATIID", PATIID);

            string str = "";

            NORTATRO.PELDEZA.RptManager.FastRpt rpt = new NORTATRO.PELDEZA.RptManager.FastRpt();

            // A return of 0 means success; otherwise str, passed by ref, carries the error text
            // for the log.
            int ret = rpt.Print(RptFileName, dictionaryData, null, ref str);
            if (ret == 0)
            {
                Log.Debug("打印成功");
            }
            else
            {
                Log.Debug("打印失败:" + str);
            }
        }
        #endregion
    }
}
