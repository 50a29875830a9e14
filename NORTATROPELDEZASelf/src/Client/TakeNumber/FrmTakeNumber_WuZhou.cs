/*
 * Kiosk screen that issues queue tickets. On load it parses ticket sources from
 * GlobalVariables.Self, puts the first two on the two large labels as their Tag, and starts a
 * one-second timer that greys out the second label outside its allowed hours. A click is
 * throttled, ignored if the label is grey, and checked against the printer status. It then goes to
 * SelfBFL.TakeDepNumber_WuZhou, and a successful result is printed through a FastRpt template.
 * Label ForeColor is the enabled flag shared by the timer and the click handler.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using NORTATRO.PELDEZA.Client.BFL;
using NORTATRO.PELDEZA.Model;
using NORTATRO.PELDEZA.Model.Self;
using NORTATRO.PELDEZA.RptManager;
using NORTATRO.PELDEZA.Self.Help;
using Util;

namespace NORTATRO.PELDEZA.Self.Client.TakeNumber
{
    public partial class FrmTakeNumber_WuZhou : Form
    {
        public FrmTakeNumber_WuZhou()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Service object reused for every ticket request from this form.
        /// </summary>
        SelfBFL selfBfl = new SelfBFL();

        private Timer Tiemr = new Timer();
        /// <summary>
        /// Starts three seconds in the past so the first click after the form is created is not
        /// throttled.
        /// </summary>
        DateTime clicktime = DateTime.Now.AddSeconds(-3);
        /// <summary>
        /// 加载取号类型
        /// </summary>
        public void AddData()
        {
            // Each setting is split as "type,id,name,prefix", e.g. "1,D01,Clinic,A" gives
            // SourceType 1, SourceID "D01", SourceName "Clinic", SourcePrefix "A"; fewer than four
            // fields or a non-integer type throws here.
            TakeSourceNumber TakeNumber1 = new TakeSourceNumber();
            if (GlobalVariables.Self.TakeNumber1 != null)
            {
                string[] temparray = GlobalVariables.Self.TakeNumber1.Split(new[] { ',' });
                TakeNumber1 = new TakeSourceNumber()
                {
                    SourceType = Convert.ToInt32(temparray[0]),
                    SourceID = temparray[1],
                    SourceName = temparray[2],
                    SourcePrefix = temparray[3]

                };
            }
            TakeSourceNumber TakeNumber2 = new TakeSourceNumber();
            if (GlobalVariables.Self.TakeNumber2 != null)
            {
                string[] temparray = GlobalVariables.Self.TakeNumber2.Split(new[] { ',' });
                TakeNumber2 = new TakeSourceNumber()
                {
                    SourceType = Convert.ToInt32(temparray[0]),
                    SourceID = temparray[1],
                    SourceName = temparray[2],
                    SourcePrefix = temparray[3]

                };
            }
            TakeSourceNumber TakeNumber3 = new TakeSourceNumber();
            if (GlobalVariables.Self.TakeNumber3 != null)
            {
                string[] temparray = GlobalVariables.Self.TakeNumber3.Split(new[] { ',' });
                TakeNumber3 = new TakeSourceNumber()
                {
                    SourceType = Convert.ToInt32(temparray[0]),
                    SourceID = temparray[1],
                    SourceName = temparray[2],
                    SourcePrefix = temparray[3]

                };
            }
            // A label gets a Tag only when its setting was present and parsed; btnTake_Click reads
            // the source back from that Tag.
            if (TakeNumber1.SourceID != null)
            {
                btnTake1.Tag = TakeNumber1;
            }
            if (TakeNumber2.SourceID != null)
            {
                btnTake2.Tag = TakeNumber2;
            }
        }
        /// <summary>
        /// 打印小票
        /// </summary>
        private void Print(
            string RptFileName,
            string Title,
            string PrintQueueNo,
             string PatiName,
             string DetartmentName,
             string RoomName,
             string DoctorName,
             string WatingCount,
            string endtitle

            )
        {

            // Each key is added once, since a duplicate Add would throw; DepartmentName is filled
            // from the DetartmentName parameter.
            Dictionary<string, string> dicData = new Dictionary<string, string>();
            dicData.Add("Title", Title);
            dicData.Add("PrintQueueNo", PrintQueueNo);
            dicData.Add("PatiName", PatiName);
            dicData.Add("DepartmentName", DetartmentName);
            dicData.Add("RoomName", RoomName);
            dicData.Add("DoctorName", DoctorName);
            dicData.Add("WatingCount", WatingCount);
            dicData.Add("endtitle", endtitle);
            string msgInfo = "";
            int result;
            FastRpt FastRpt = new FastRpt();
            result = FastRpt.Print(RptFileName, dicData, null, ref msgInfo);
            // Any non-zero result from FastRpt.Print is treated as failure and shown with the text
            // it wrote into msgInfo.
            if (result != 0)
            {
                System.Windows.Forms.MessageBox.Show("打印失败:" + msgInfo);
            }
        }
        /// <summary>
        /// 设置取号按钮是否可用
        /// </summary>       
        private void BtnIsVisbile()
        {
            //星期天
            if (DateTime.Now.DayOfWeek != DayOfWeek.Sunday)
            {
                // From Monday to Saturday the second label is white only from 12:00 through 14:30
                // (14:30 stays white, 14:31 turns grey); btnTake1 is never changed here.
                if (DateTime.Now.Hour < 12)
                {
                    btnTake2.ForeColor = Color.DarkGray;
                }
                else if (DateTime.Now.Hour > 14)
                {
                    btnTake2.ForeColor = Color.DarkGray;
                }
                else if (DateTime.Now.Hour == 14 && DateTime.Now.Minute > 30)
                {
                    btnTake2.ForeColor = Color.DarkGray;
                }
                else
                    btnTake2.ForeColor = Color.White;
            }
            else
            {
                btnTake2.ForeColor = Color.DarkGray;
            }
        }
        /// <summary>
        /// 初始化Tiemr
        /// </summary>
        private void Init()
        {
            // Re-checking every second lets btnTake2 change colour as its time window opens and
            // closes while the kiosk stays on this screen; errors in a tick are dropped so the
            // timer keeps running.
            Tiemr.Interval = 1000;
            Tiemr.Tick += (o, ee) =>
                {
                    try
                    {
                        BtnIsVisbile();
                    }
                    catch (Exception)
                    {

                    }
                    finally
                    {

                    }
                };
            Tiemr.Start();
        }

        private void FrmTakeNumber_WuZhou_Load(object sender, EventArgs e)
        {
            // AddData runs first so the Tags exist before any click, and BtnIsVisbile runs once
            // now so the colour is right before the first tick a second later.
            AddData();
            BtnIsVisbile();
            Init();
        }


        private void btnTake_Click(object sender, EventArgs e)
        {
            try
            {
                // Clicks within three seconds of the last accepted one are ignored; e.g. a click
                // accepted at 10:00:00 blocks others until 10:00:03, and ignored clicks do not
                // extend that window.
                if (DateTime.Now <= clicktime.AddSeconds(3))
                {
                    return;
                }
                clicktime = DateTime.Now;

                Label btn = sender as Label;
                if (btn.ForeColor == Color.DarkGray)
                {
                    return;
                }

                //正常取号
                WJPrinter printer = new WJPrinter();
                // Status 56 is reported as out of paper; only 16 or 24 let the ticket be taken,
                // and any other value stops with a reset message.
                int iResultPrint = printer.GetPrinterStatus();
                if (iResultPrint == 56)
                {
                    System.Windows.Forms.MessageBox.Show("打印机无纸,请联系管理员添加纸后操作");
                    return;
                }
                if (iResultPrint != 16 && iResultPrint != 24)
                {
                    System.Windows.Forms.MessageBox.Show("打印机其他异常,请联系管理员对打印机复位");
                    return;
                }
                TakeSourceNumber source = btn.Tag as TakeSourceNumber;

                // SourceID is sent as DepartmentID and SourcePrefix as TakeTypeName.
                TakeNumberModel model = selfBfl.TakeDepNumber_WuZhou(new Param() { DepartmentID = source.SourceID, TakeTypeName = source.SourcePrefix, SourceName = source.SourceName });

                if (model.IsSuccess)
                {
                    // The hospital name is the ticket title, and QueueSum is printed as the
                    // waiting count.
                    Print(GlobalVariables.Self.RptFileName, GlobalVariables.Self.HospitalName,
                        model.queue.PrintQueueNO, model.queue.PatiInfoName, source.SourceName,
                        model.queue.RoomName, model.queue.DoctorName, model.QueueSum.ToString(), GlobalVariables.Self.Printendtitle);
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show(model.Msg);
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.ToString());
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Ends the whole application, not just this form.
            Application.Exit();
        }
    }
}
