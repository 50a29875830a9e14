/*
 * Polls the call terminals of one configured department in an endless loop and turns their button
 * responses into call-service requests. Each pass reloads the department's rooms; for each room it
 * looks up the room's doctor, refreshes the queue, clears the terminal history, scans the terminal
 * with the waiting count, then reads a comma-separated reply whose first field is a state code.
 * The per-room context (address, doctor, names, queue lists) lives in instance fields that the
 * helper methods read, so HardwareCallAddress must be set before GetDoctorID, DoRemoteLogin or
 * DoRemoteBeginTreatment run. listHardware keeps each terminal's outstanding call ("T" or "S")
 * from one pass to the next. Polling happens only after ConnectCOM has set comConnected; otherwise
 * each pass tries to reconnect.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NORTATRO.PELDEZA.Client.HardwareCall.PELDEZACallService;
using System.Configuration;
using NORTATRO.PELDEZA.Client.BFL;
using System.Runtime.InteropServices;
using NORTATRO.PELDEZA.Model;
using NORTATRO.PELDEZA.Client.Common;
using NORTATRO.PELDEZA.Model.Call;
using NORTATRO.PELDEZA.Model.PELDEZAService;
using System.Threading;

namespace NORTATRO.PELDEZA.Client.HardwareCall
{
    /// <summary>
    /// HardwareCall overwrites the per-room fields for every room, so a call from outside sees
    /// whatever room was processed last.
    /// </summary>
    public class HardwareCallManager
    {

        #region DLL
        //调用缺省的COM口连接呼叫主机
        [DllImport("CallPad.dll", EntryPoint = "Connect", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern bool Connect(byte comPort);

        //断开PC机与所有呼叫终端的连接
        [DllImport(@"CallPad.dll", EntryPoint = "Disconnect", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern bool Disconnect();

        //扫描设备
        [DllImport(@"CallPad.dll", EntryPoint = "ScanDevice", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern bool ScanDevice(byte addr, int waitPersons);

        //获取回复指令
        [DllImport("CallPad.dll", EntryPoint = "GetResponseCommand", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern IntPtr GetResponseCommand(ref IntPtr addr, ref IntPtr tovalue, ref IntPtr totype, ref IntPtr appriseresult);

        //设置第三行绿色号码
        [DllImport(@"CallPad.dll", EntryPoint = "setNumber", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern bool setNumber(byte addr, string pnumber, int bltime);

        ///文本显示
        [DllImport(@"CallPad.dll", EntryPoint = "setLoginInfo", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern bool setLoginInfo(byte addr, string info);

        //清除终端呼叫记录
        [DllImport("CallPad.dll", EntryPoint = "CallPadClearHistoryRecord", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern bool CallPadClearHistoryRecord(byte addr);

        //mode 2 向呼叫器发送响应指定
        [DllImport("CallPad.dll", EntryPoint = "CallPadreponse", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern bool CallPadreponse(byte addr, string command);

        //公用终端
        [DllImport("CallPad.dll", EntryPoint = "CallPad_LcdLine1Send", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern bool CallPad_LcdLine1Send(byte addr, ref string content);

        //向提示器发送星级指令
        [DllImport("CallPad.dll", EntryPoint = "Apprisemachine_sendStar", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern bool Apprisemachine_sendStar(byte addr, byte star);

        //向提示器发送参与呼叫评价结果的超时时间
        [DllImport(@"CallPad.dll", EntryPoint = "Apprisemachine_sendApriseTimeout", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern bool Apprisemachine_sendApriseTimeout(byte addr, int timeout);

        //提示器 设置系统切换到欢迎界面
        [DllImport("CallPad.dll", EntryPoint = "Apprisemachine_welcome", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern bool Apprisemachine_welcome(byte addr);

        //提示器页面
        [DllImport("CallPad.dll", EntryPoint = "Apprisemachine_apprise", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern bool Apprisemachine_apprise(byte addr, byte star);

        //向LED屏内发送内容
        [DllImport("CallPad.dll", EntryPoint = "SendContent", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern bool SendContent(int addr, int lineno, string Content, int Algin, int rowlen);

        //组合式LED内容发送
        [DllImport("CallPad.dll", EntryPoint = "COMP_Led_SendContent", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern bool COMP_Led_SendContent(int Addr, int x, int y, int w, int h, ref string Content);
        #endregion DLL

        #region 成员变量
        /// <summary>
        /// One SOAP client is created with the instance and reused for every DoCall request; the
        /// result of DoCall is not read anywhere.
        /// </summary>
        private PELDEZACallService.PELDEZACallServiceSoapClient ser = new PELDEZACallService.PELDEZACallServiceSoapClient();

        //诊室状态
        private List<HardwareCallType> listHardware = new List<HardwareCallType>();

        /// <summary>
        /// Only ConnectCOM assigns this field; it stays false until Connect succeeds, and
        /// HardwareCall polls no terminal while it is false.
        /// </summary>
        private bool comConnected;

        /// <summary>
        /// Business-layer objects used for room lookups (rooms and the doctor of a room), queue
        /// refresh and login.
        /// </summary>
        private RoomMaintainBFL oRMBfl = new RoomMaintainBFL();
        DoctorBFL oDBfl = new DoctorBFL();
        private LoginBFL loginBFL = new LoginBFL();

        /// <summary>
        /// State code taken from the first comma-separated field of the last terminal reply.
        /// </summary>
        private string status;
        /// <summary>
        /// The RoomID of the room being processed, also used as the terminal address via
        /// byte.Parse, so it must be a whole number from 0 to 255 or the parse throws and the
        /// per-room catch logs it.
        /// </summary>
        private string HardwareCallAddress;
        /// <summary>
        /// The raw reply text from the terminal; cleared at the start of each pass.
        /// </summary>
        private string reponsestr;

        /// <summary>
        /// These settings are read when the instance is built; a missing or non-numeric value for
        /// the int.Parse ones throws during construction.
        /// </summary>
        private string DepartmentID = System.Configuration.ConfigurationManager.AppSettings["DepartmentID"];
        private string COM = System.Configuration.ConfigurationManager.AppSettings["COM"];
        /// <summary>
        /// Seconds to sleep between passes; HardwareCall multiplies it by 1000, so 5 gives a 5000
        /// ms pause.
        /// </summary>
        private int IntervalTime = int.Parse(System.Configuration.ConfigurationManager.AppSettings["IntervalTime"]);
        /// <summary>
        /// Passed as the bltime argument of setNumber when a number is sent to a terminal.
        /// </summary>
        private int StandardTime = int.Parse(System.Configuration.ConfigurationManager.AppSettings["StandardTime"]);
        /// <summary>
        /// Starts with the configured value, then GetDoctorID replaces it per room with the room's
        /// doctor or null; a "Q" reply replaces it with the ID typed at the terminal.
        /// </summary>
        private string DoctorID = System.Configuration.ConfigurationManager.AppSettings["DoctorID"];
        //登录密码
        private string PassWord;
        /// <summary>
        /// DoRemoteLogin sends login type "02" when this is -1 and "01" for any other value.
        /// </summary>
        private int DepType = int.Parse(System.Configuration.ConfigurationManager.AppSettings["DepType"]);
        //医生姓名
        private string DoctorName;

        /// <summary>
        /// Name of the current room and its department, sent with the login request.
        /// </summary>
        private string RoomName;
        private string DepartmentName;

        //呼叫模式（1通用、2专用、3公用）
        private int ModelId =int.Parse(System.Configuration.ConfigurationManager.AppSettings["ModelId"]);

        /// <summary>
        /// AllQueueList is replaced by UpdateQueueInfo for each room; the other two lists are
        /// filtered from it.
        /// </summary>
        List<Queue> AllQueueList = new List<Queue>();
        List<Queue> WaitQueueList = new List<Queue>();
        List<Queue> TreatmentQueueList = new List<Queue>();

        /// <summary>
        /// CallQueue is the first waiting entry chosen on a "T" reply; TreatmentQueue is the entry
        /// matched to this room on an "S" reply.
        /// </summary>
        private Queue CallQueue = new Queue();   
        private Queue TreatmentQueue = new Queue();
        #endregion

        #region 方法
        /// <summary>
        /// Has no exit condition, so it occupies the calling thread.
        /// </summary>
        public void HardwareCall()
        {
            // The room query runs before the try block, so an exception from it is not caught
            // inside the loop and leaves the method.
            while (true)
            {
                //查询改科室下的诊室列表
                List<Model.Room> ListRoom = oRMBfl.GetAllRoomList().Where(x => x.DepartmentID == DepartmentID).ToList();

                //临时计数
                int i = 0;
                // i, j, m and n stay 0; their text form "0" fills the four unmanaged buffers
                // handed to GetResponseCommand.
                int j = 0;
                int m = 0;
                int n = 0;

                // Cleared so a reply from an earlier pass is never reused.
                reponsestr = null;

                try
                {
                    // When not connected, this pass only logs and calls ConnectCOM; terminals are
                    // polled from the next pass on if that worked.
                    if (comConnected)
                    {
                        Log.Debug("成功打开端口");
                        Log.Debug("查询到科室ID为：" + DepartmentID + "下的诊室条数为：" + ListRoom.Count);
                        // Each room is handled in turn with two separate try blocks, so a failure
                        // in one room does not stop the others.
                        for (int k = 0; k < ListRoom.Count; k++)
                        {
                            try
                            {
                                // Must be set before GetDoctorID, which reads this field to find
                                // the room's doctor.
                                HardwareCallAddress = ListRoom[k].RoomID;
                                GetDoctorID(ref DoctorID);

                                RoomName = ListRoom[k].RoomName;
                                DepartmentName = ListRoom[k].DepartmentName;
                                Log.Debug("诊室1：" + HardwareCallAddress);
                                Log.Debug("医生ID1：" + DoctorID);
                                Log.Debug("诊室名称1：" + RoomName);
                                Log.Debug("科室名称1：" + DepartmentName);

                                //查询队列中过号，候诊，上机状态患者
                                UpdateQueueInfo(DoctorID, DepartmentID, HardwareCallAddress, ModelId);

                                //清除终端呼叫记录
                                CallPadClearHistoryRecord(byte.Parse(HardwareCallAddress));
                            }
                            catch (Exception ex)
                            {
                                // The scan below still runs after this error; if UpdateQueueInfo
                                // failed, AllQueueList still holds the previous room's queue.
                                Log.Error(ex.ToString());
                            }

                            //查看候诊已上机，上机待过号队列长度>0
                            Log.Debug("队列总人数：" + AllQueueList.Count);
                            // StateID 1 entries are the ones counted as waiting, and StateID 5
                            // entries form the treatment list used by the "S" case.
                            if (AllQueueList.Count > 0)
                            {
                                WaitQueueList = AllQueueList.Where(x => x.StateID == 1).ToList();
                                TreatmentQueueList = AllQueueList.Where(x => x.StateID == 5).ToList();
                                Log.Debug("候诊总人数：" + WaitQueueList.Count);
                            }
                            else
                            {
                                // An empty queue gives fresh empty lists, so ScanDevice receives a
                                // waiting count of 0.
                                WaitQueueList = new List<Queue>();
                                TreatmentQueueList = new List<Queue>();
                            }
                            
                            // Failures from the scan, the reply parsing or a remote call are
                            // caught here, and the next room is still processed.
                            try
                            {
                                //扫描呼叫器
                                if (ScanDevice(byte.Parse(HardwareCallAddress), WaitQueueList.Count()))
                                {
                                    //线程等待
                                    Thread.Sleep(100);
                                    //扫描呼叫主机1个诊室详细状态。

                                    IntPtr addr = Marshal.StringToHGlobalAnsi(i.ToString());
                                    // Each buffer is allocated from the text "0", passed by
                                    // reference, and freed right after the reply is read.
                                    IntPtr tovalue = Marshal.StringToHGlobalAnsi(j.ToString());
                                    IntPtr totype = Marshal.StringToHGlobalAnsi(m.ToString());
                                    IntPtr appriseresult = Marshal.StringToHGlobalAnsi(n.ToString());

                                    // If the native call returns a null pointer, PtrToStringAnsi
                                    // gives null, Split throws, and the catch below logs it.
                                    reponsestr = Marshal.PtrToStringAnsi(GetResponseCommand(ref addr, ref tovalue, ref totype, ref appriseresult));
                                    Marshal.FreeHGlobal(addr);
                                    Marshal.FreeHGlobal(tovalue);
                                    Marshal.FreeHGlobal(totype);
                                    Marshal.FreeHGlobal(appriseresult);

                                    // The first field is the state code; for a "Q" reply, field 2
                                    // is the doctor ID and field 3 the password, so "Q,1,1001,abc"
                                    // gives DoctorID "1001" and PassWord "abc".
                                    string[] str = reponsestr.Split(new char[] { ',' });

                                    status = str[0];
                                    Log.Debug("当前呼叫的状态为：" + status);


                                    // Codes not listed here fall through with no action.
                                    switch (status)
                                    {
                                        case "Q"://登陆请求，工号，密码
                                            DoctorID = str[2];
                                            PassWord = str[3];
                                            // The doctor's name is shown on the terminal only when
                                            // the login succeeds.
                                            if (DoRemoteLogin())
                                            {
                                                setLoginInfo(byte.Parse(HardwareCallAddress), DoctorName);
                                            }
                                            break;
                                        // A new number is sent only when this terminal has no
                                        // outstanding entry in listHardware, so an unanswered call
                                        // is not replaced.
                                        case "T":
                                            //已发送诊号，无响应，进入过号等待
                                            //无诊室状态则添加
                                            if (listHardware.Where(p => p.HardwareCallID == HardwareCallAddress).Count() == 0)
                                            {
                                                //队列中候诊及上机队列
                                                CallQueue = WaitQueueList.FirstOrDefault();
                                                // Null when nobody is waiting, and then nothing is
                                                // sent.
                                                if (CallQueue != null)
                                                {
                                                    // Refreshes the doctor because a "Q" reply on an
                                                    // earlier room may have changed DoctorID.
                                                    GetDoctorID(ref DoctorID);
                                                    //发送号码
                                                    SetHardwareValue("T", HardwareCallAddress, CallQueue);

                                                    // The entry was recorded just before this line; the
                                                    // remote Call request goes out only if the terminal
                                                    // accepted the number.
                                                    if (setNumber(byte.Parse(HardwareCallAddress), CallQueue.PrintQueueNO.ToString(), StandardTime))
                                                    {
                                                        DoRemoteCall(HardwareCallAddress, DoctorID, ModelId);
                                                    }
                                                }
                                            }
                                            break;
                                        // Acted on only when this terminal has an outstanding
                                        // call; the terminal is answered with "P" and a CallAgain
                                        // request follows.
                                        case "P":
                                            //请另一位就诊
                                            if (listHardware.Where(p => p.HardwareCallID == HardwareCallAddress).Count() != 0)
                                            {
                                                CallPadreponse(byte.Parse(HardwareCallAddress), "P");

                                                DoRemoteCallAgain(HardwareCallAddress, DoctorID, ModelId);
                                            }
                                            break;
                                        // Sends a null first-line content to the terminal, then
                                        // reports the room with BtnState "SignOut".
                                        case "E"://静音
                                            GetDoctorID(ref DoctorID);
                                            //公用终端
                                            string lineContent = null;
                                            CallPad_LcdLine1Send(byte.Parse(HardwareCallAddress), ref lineContent);
                                            DoRemoteStop(HardwareCallAddress, DoctorID, ModelId);
                                            break;
                                        // "N" has no statements, so it runs the "L" handling
                                        // below.
                                        case "N":
                                            //确认就诊
                                            //再次确认就诊
                                        case "L":
                                            //重新呼叫
                                            //提示器大响应，进入重新呼叫
                                            if (listHardware.Where(p => p.HardwareCallID == HardwareCallAddress).Count() != 0)
                                            {
                                                // Only the first entry for this terminal is acted on
                                                // and removed.
                                                List<HardwareCallType> listcalltype = listHardware.Where(p => p.HardwareCallID == HardwareCallAddress).ToList();
                                                if (listcalltype.Count > 0)
                                                {
                                                    // An "S" entry ends the treatment and a "T" entry is
                                                    // reported as passed; the entry is removed in both
                                                    // cases, so the next "T" reply can send a new
                                                    // number.
                                                    HardwareCallType calltype = listcalltype.FirstOrDefault();
                                                    //结束就诊
                                                    if (calltype.CallStateID == "S")
                                                    {
                                                        DoRemoteTreatmentEnd(HardwareCallAddress, DoctorID, ModelId);
                                                    }
                                                    //确认过号或再次确认就诊
                                                    else if (calltype.CallStateID == "T")
                                                    {
                                                        DoRemotePass(HardwareCallAddress, DoctorID, ModelId);
                                                    }
                                                    listHardware.Remove(calltype);
                                                }
                                            }
                                            break;
                                        // Only records the treatment entry for this room as state
                                        // "S"; no remote request is sent here.
                                        case "S":
                                            //重新呼叫已发送

                                            TreatmentQueue = TreatmentQueueList.Where(x => x.CallRoomID == HardwareCallAddress).FirstOrDefault();
                                            if (TreatmentQueue != null)
                                            {
                                                SetHardwareValue("S", HardwareCallAddress, TreatmentQueue);
                                            }
                                            break;
                                    }
                                }



                            }
                            catch (Exception ex)
                            {
                                Log.Error(ex.ToString());
                            }

                        }
                    }
                    else
                    {
                        // With no connection, a reconnect is tried once per pass.
                        Log.Debug("打开端口失败");
                        ConnectCOM();
                    }


                    
                    
                }
                catch (Exception ex)
                {
                    // Catches failures outside the per-room blocks so the loop goes on to the next
                    // pass.
                    Log.Error("异常：" + ex.ToString());
                }
                
                // The pause follows every pass, whether or not it succeeded.
                Thread.Sleep(IntervalTime * 1000);                
            }

        }

        
        /// <summary>
        /// Disconnect runs first so that each attempt starts from a closed link. COM must parse as
        /// a byte. comConnected keeps the result and gates polling.
        /// </summary>
        public void ConnectCOM()
        {
            Disconnect();
            comConnected = Connect(Byte.Parse(COM));
            

        }

        /// <summary>
        /// comConnected is left as it was.
        /// </summary>
        public void DisconnectCOM()
        {
            Disconnect();
        }

        //查询所有irs排队状态为候诊和过号的数据
        public void UpdateQueueInfo(string vDoctorID, string vDepartmentID, string vHardwareCallAddress, int vModelId)
        {
            // Logs the inputs, then replaces AllQueueList with the refreshed queue for this
            // doctor, department, room and mode.
            Log.Debug("医生ID2：" + vDoctorID);
            Log.Debug("科室ID2：" + vDepartmentID);
            Log.Debug("诊室ID2："  +vHardwareCallAddress);
            Log.Debug("模式2："+vModelId);


            AllQueueList = oDBfl.UpdateQueue(new Param
            {
                EmployeeID = vDoctorID,
                DepartmentID = vDepartmentID,
                RoomID = vHardwareCallAddress,
                QueueType = vModelId
            }).ToList();
        }

        //呼叫
        public void DoRemoteCall(string vHardwareCallAddress, string vDoctorID, int vModelId)
        {
            // The check reads the DoctorID and ModelId fields, not the parameters: in mode 3 with
            // no doctor found for the room, the configured DoctorID is sent.
            if (ModelId == 3 && DoctorID == null)
            {
                vDoctorID = System.Configuration.ConfigurationManager.AppSettings["DoctorID"];
                
            }
            // Each DoRemote method sends this same shape with an empty SerNo; only BtnState tells
            // the service which action to take.
            CallJson DoRemoteCallJson = new CallJson()
            {
                SerNo = "",
                RoomId = vHardwareCallAddress,
                DoctorId = vDoctorID,
                ModelId = vModelId,
                BtnState = "Call",
            };
            ser.DoCall(BFL.JsonHelper.GetJSON<CallJson>(DoRemoteCallJson));
        }

        //结束就诊
        public void DoRemoteTreatmentEnd(string vHardwareCallAddress, string vDoctorID, int vModelId)
        {
            // Sent when an "N" or "L" reply finds an "S" entry for the terminal.
            CallJson DoRemoteTreatmentEndJson = new CallJson()
            {
                SerNo = "",
                RoomId = vHardwareCallAddress,
                DoctorId = vDoctorID,
                ModelId = vModelId,
                BtnState = "TreatmentEnd",
            };
            
            ser.DoCall(BFL.JsonHelper.GetJSON<CallJson>(DoRemoteTreatmentEndJson));
        }

        //重新呼叫
        public void DoRemoteCallAgain(string vHardwareCallAddress, string vDoctorID, int vModelId)
        {
            // Sent after the terminal is answered with "P".
            CallJson DoRemoteCallAgainJson = new CallJson()
            {
                SerNo = "",
                RoomId = vHardwareCallAddress,
                DoctorId = vDoctorID,
                ModelId = vModelId,
                BtnState = "CallAgain",
            };

            ser.DoCall(BFL.JsonHelper.GetJSON<CallJson>(DoRemoteCallAgainJson));
        }

        //过号
        public void DoRemotePass(string vHardwareCallAddress, string vDoctorID, int vModelId)
        {
            // Sent when an "N" or "L" reply finds a "T" entry for the terminal.
            CallJson DoRemotePassJson = new CallJson()
            {
                SerNo = "",
                RoomId = vHardwareCallAddress,
                DoctorId = vDoctorID,
                ModelId = vModelId,
                BtnState = "Pass",
            };
            
            ser.DoCall(BFL.JsonHelper.GetJSON<CallJson>(DoRemotePassJson));
        }

        //临时静音
        public void DoRemoteStop(string vHardwareCallAddress, string vDoctorID, int vModelId)
        {
            // Sent for an "E" reply.
            CallJson DoRemoteStopJson = new CallJson()
            {
                SerNo = "",
                RoomId = vHardwareCallAddress,
                DoctorId = vDoctorID,
                ModelId = vModelId,
                BtnState = "SignOut",
            };
            
            ser.DoCall(BFL.JsonHelper.GetJSON<CallJson>(DoRemoteStopJson));
        }

        /// <summary>
        /// Builds its request from the current fields, so it reports whichever room HardwareCall
        /// processed last.
        /// </summary>
        public void DoRemoteBeginTreatment()
        {
            CallJson DoRemoteBeginTreatmentJson = new CallJson()
            {
                SerNo = "",
                RoomId = HardwareCallAddress,
                DoctorId = DoctorID,
                ModelId = ModelId,
                BtnState = "BeginTreatment",
            };

            ser.DoCall(BFL.JsonHelper.GetJSON<CallJson>(DoRemoteBeginTreatmentJson));
        }


        //处理登陆返回结果
        public bool DoRemoteLogin()
        {
            // Reads the first row without a check; an empty list throws, which the per-room catch
            // in HardwareCall logs.
            List<Model.View.V_Employee_Department> model = loginBFL.GetDepListByEmployeeId(new Param() { EmployeeID = DoctorID });

            // DoctorName is set even when the login later fails.
            DoctorName = model[0].DoctorName;

            //工号，姓名，密码（登陆密码/身份证号码后6位）、登陆类型（01工号、02身份证）
            TReslut<EntranceReflection> data = loginBFL.Login(new Param() 
            { 
                EmployeeID = DoctorID, 
                EmployeeName = DoctorName, 
                PassWord = PassWord,
                EmployeeType = ((DepType == -1) ? "02" : "01"),
                DepartmentType = DepType,
                DepartmentID = DepartmentID,
                DepartmentName = DepartmentName,
                RoomID = HardwareCallAddress,
                RoomName = RoomName
            });

            // Only IsSuccess is used; the rest of the login result is discarded.
            return data.IsSuccess;
        }

        /// <summary>
        /// The HardwareCallAddress parameter hides the field of the same name.
        /// </summary>
        public void SetHardwareValue(string StateID, string HardwareCallAddress, Queue CallQueue)
        {

            HardwareCallType Ht = new HardwareCallType();
            Ht.HardwareCallID = HardwareCallAddress;
            Ht.CurrentCallID = CallQueue.PrintQueueNO.ToString();
            Ht.CallStateID = StateID;
            Ht.CallQueuID = CallQueue.PatiInfoID;
            Ht.CallName = CallQueue.PatiInfoName;
            Ht.CallRoomName = CallQueue.RoomName;
            Ht.CallOrderType = CallQueue.QueueOrderType;

            // Any entry whose current number matches the new patient's number is removed, walking
            // backwards so that removals do not shift indexes not yet checked: with entries for
            // numbers 12 and 7, adding 12 removes the first and the list ends as [7, new 12].
            for (int repeat = listHardware.Count - 1; repeat >= 0; repeat--)
            {
                if (listHardware[repeat].CurrentCallID == CallQueue.PrintQueueNO)
                {
                    listHardware.Remove(listHardware[repeat]);
                }
            }
            // Entries for the same terminal with a different number are not removed here.
            listHardware.Add(Ht);
        }

        /// <summary>
        /// Looks up the doctor of the room in the HardwareCallAddress field, not of a room passed
        /// in.
        /// </summary>
        public void GetDoctorID(ref string vDoctorID)
        {
            List<MRoom> ListDoctor = new List<MRoom>();
            MRoom ModRoom = new MRoom();
            ModRoom.DepartmentID = DepartmentID;
            ModRoom.RoomID = HardwareCallAddress;
            ListDoctor.Add(ModRoom);

            ListDoctor = oRMBfl.GetByRoomID(ListDoctor);
            // The first match gives the doctor; no match sets the caller's variable to null.
            if (ListDoctor.Count > 0)
            {
                vDoctorID = ListDoctor.FirstOrDefault().DoctorID;
            }
            else
            {
                vDoctorID = null;
            }
        }


        #endregion
    }

    /// <summary>
    /// One outstanding call on a terminal: the terminal ID, the sent patient number, the state code
    /// ("T" or "S" as the loop sets it) and patient details copied from the queue entry.
    /// </summary>
    public class HardwareCallType
    {
        public string HardwareCallID
        {
            get;
            set;
        }

        public string CurrentCallID
        {
            get;
            set;
        }

        public string CallStateID
        {
            get;
            set;
        }
        public string CallQueuID
        {
            get;
            set;
        }

        public string CallName
        {
            get;
            set;
        }

        public string CallRoomName
        {
            get;
            set;
        }

        public string CallOrderType
        {
            get;
            set;
        }



    }
}
