/*
 * Runs a full-screen, borderless kiosk form where a patient taps a button to take a queue number
 * for a department, room or doctor and gets a printed ticket. At construction, CreateButton builds
 * the table buttons from indexed configuration strings. AddData then labels them with live waiting
 * counts, and a 30-second timer keeps calling AddData to refresh those counts. A button click
 * checks the printer, sends a take-number request through SelfBFL using the source model stored in
 * the button's Tag, prints the result with FastRpt and refreshes the labels. The buttons field is
 * shared by CreateButton, AddData and the click handler, so CreateButton must run before AddData.
 */
using KanChang.Loger;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.Web.Services;
using System.Windows.Forms;
using NORTATRO.PELDEZA.Client.BFL;
using NORTATRO.PELDEZA.Client.Common;
using NORTATRO.PELDEZA.Model;
using NORTATRO.PELDEZA.Model.Self;
using NORTATRO.PELDEZA.RptManager;
using NORTATRO.PELDEZA.Self.Help;
using IWshRuntimeLibrary;
using System.Collections.Specialized;

namespace NORTATRO.PELDEZA.Self.Client.TakeNumber4Clinic
{
    public class FrmTakeNumber4Clinic : Form
    {
        private Panel panel1;
        public Label txtHbName;
        private Panel panel2;
        private Panel panel3;
        private Panel panel4;
        public Label txtMsg;
        public Label label4;
        public Label label3;
        public Label label5;
        public Label label2;
        private TableLayoutPanel table1;
        private Timer timer1;
        private IContainer components = null;

        /// <summary>
        /// Business-layer client used both for the waiting-count queries in AddData and for the
        /// take-number requests in buttons_Click.
        /// </summary>
        private SelfBFL selfBfl = new SelfBFL();
        /// <summary>
        /// Assigned a fresh array by CreateButton or AddButton. AddData writes text to its first
        /// three entries and copies that text onto table buttons, and textBox1_TextChanged enables
        /// every entry.
        /// </summary>
        private Button[] buttons = null;
        /// <summary>
        /// Read once from global settings when the form is created. Zero lets a click request a
        /// number directly; any other value turns clicks into a prompt and, in AddButton, creates
        /// the buttons disabled.
        /// </summary>
        private int Unlimitedaccess = System.Convert.ToInt32(Util.GlobalVariables.Self.Unlimitedaccess);

        public FrmTakeNumber4Clinic()
        {
            InitializeComponent();

            // Must come before AddData, which indexes the buttons array that CreateButton
            // allocates. If no configuration slot has a value, the array stays null and AddData's
            // lookups fail inside its try and are only logged.
            CreateButton(table1);

            InitButton();

            // First fill of the button texts; timer1, set to 30000 ms, repeats this every 30
            // seconds.
            AddData();
            timer1.Start();
            try
            {
                // Registers the kiosk to start at logon for all users through a shortcut in the
                // common Startup folder, then removes the Run registry value. CreateShortcut
                // reports its own failures only through its return value, which is ignored here,
                // so the catch below covers the registry steps.
                CreateShortcut(
                Environment.GetFolderPath(Environment.SpecialFolder.CommonStartup),
                "自助报到机", Application.ExecutablePath); // 创建应用程序启动快捷方式

                Microsoft.Win32.RegistryKey LocalMachine = Microsoft.Win32.Registry.LocalMachine;
                Microsoft.Win32.RegistryKey rrun = LocalMachine.CreateSubKey(@"Software\Microsoft\Windows\CurrentVersion\Run");
                // The false argument makes the deletion a no-op when the value is absent, instead
                // of throwing.
                rrun.DeleteValue("NORTATRO_SelfHelpQueue", false);

                rrun.Close();
                LocalMachine.Close();
            }
            catch (Exception ex)
            {
                LogFactory.GetLogger("Error").Error(ex.ToString());
            }


        }
        /// <summary>
        /// Returns true when the .lnk already exists or was written, and false when any step
        /// throws. An existing shortcut is left unchanged even if it points elsewhere. The working
        /// directory is the target's folder, and the icon falls back to the target itself when
        /// iconLocation is null or blank.
        /// </summary>
        public static bool CreateShortcut(string directory, string shortcutName, string targetPath,
                                  string description = null, string iconLocation = null)
        {
            try
            {
                if (!Directory.Exists(directory)) // 需要判断该目录存在，否则建立快捷方式的时候会出错。
                {
                    Directory.CreateDirectory(directory);
                }
                string shortcutPath = Path.Combine(directory, string.Format("{0}.lnk", shortcutName));
                if (!System.IO.File.Exists(shortcutPath)) //开机启动文件不存在，就建立 
                {
                    WshShell shell = new WshShell();
                    IWshShortcut shortcut =
                        (IWshShortcut)shell.CreateShortcut(shortcutPath);// 创建快捷方式对象
                    shortcut.TargetPath = targetPath; // 指定目标路径
                    shortcut.WorkingDirectory = Path.GetDirectoryName(targetPath); //设置起始位置
                    shortcut.WindowStyle = 1; // 设置运行方式，默认为常规窗口
                    shortcut.Description = description;
                    shortcut.IconLocation = string.IsNullOrWhiteSpace(iconLocation) ? targetPath : iconLocation;
                    shortcut.Save(); // 保存快捷方式
                }
                return true;
            }
            catch //尝试有异常
            {
                return false;
            }
        }

        /// <summary>
        /// Removes the named .lnk if present; a missing folder or file makes it return without
        /// doing anything. targetPath is not read.
        /// </summary>
        private void DeleteShortcut(string directory, string shortcutName, string targetPath)
        {
            if (!Directory.Exists(directory))
                return;
            string shortcutPath = Path.Combine(directory, string.Format("{0}.lnk", shortcutName));
            if (System.IO.File.Exists(shortcutPath))
            {
                System.IO.File.Delete(shortcutPath);
            }
        }

        /// <summary>
        /// Lays out buttons by absolute coordinates inside panel2, starting at (50, 300), with a
        /// 20-pixel gap between columns and 100 pixels between row tops.
        /// </summary>
        public void AddButton()
        {

            int buttonCount = Util.GlobalVariables.Self.ButtonCount.Value;
            this.buttons = new Button[buttonCount];
            int width = 600;
            int height = 80;
            int perRow = 0;
            int X = 50;
            int Y = 300;
            int stepx = 0;
            int textsize = 40;


            // Above 3 buttons, width is 600 divided by ceil(count / 3). For example, 7 buttons
            // gives perRow 3, width 200 and font size 13, and rows wrap after 3 buttons because 3 *
            // 220 > 600. With 3 or fewer buttons, each 600-wide button takes its own row.
            if (buttonCount > 3)
            {
                if (buttonCount % 3 == 0)
                {
                    perRow = buttonCount / 3;

                }
                else
                {
                    perRow = (buttonCount / 3) + 1;
                }
                width = 600 / perRow;
                height = 80;
                textsize = width / 15;
            }
            for (int i = 0; i < this.buttons.Length; i++)
            {
                if (i > 0)
                {
                    // With width 200, the loop traces as follows: i=1 gives 1*220=220 and X=270;
                    // i=2 gives 440 and X=490; i=3 gives 660, so the button returns to X=50 on the
                    // next row.
                    if (((stepx + 1) * (width + 20)) > 600)
                    {
                        X = 50;
                        Y = Y + 100;
                        stepx = 0;
                    }
                    else
                    {
                        if (i > 0)
                        {
                            X = X + width + 20;
                            stepx = stepx + 1;
                        }
                    }
                }

                this.buttons[i] = new Button();
                this.buttons[i].Text = "自定义按钮";
                this.buttons[i].Location = new Point(X, Y);
                this.buttons[i].Size = new Size(width, height);
                this.buttons[i].Parent = this;
                this.buttons[i].ForeColor = Color.DarkBlue;
                this.buttons[i].BackColor = Color.LightBlue;
                this.buttons[i].Font = new Font("黑体", textsize, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
                // Buttons start disabled when Unlimitedaccess is nonzero; textBox1_TextChanged is
                // what enables them.
                if (Unlimitedaccess != 0)
                {
                    this.buttons[i].Enabled = false;
                }

                this.buttons[i].Click += new EventHandler(buttons_Click);
                panel2.Controls.Add(this.buttons[i]);
            }
        }
        /// <summary>
        /// Centres panel2 horizontally and puts it one fifth of the spare height down. At the
        /// designer size 1293x733 with panel2 at 1518x617, x = 0.5*(1293-1518) = -112 after
        /// truncation toward zero, and y = 0.2*(733-617) = 23.
        /// </summary>
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            int x = (int)(0.5 * (Width - panel2.Width));
            int y = (int)(0.2 * (Height - panel2.Height));
            panel2.Location = new Point(x, y);
        }

        /// <summary>
        /// Rebuilds the table buttons from configuration. Table shape and button size come from the
        /// appSettings keys tablePanelColunms, tablePanelRows, tablePanelItemWidth and
        /// tablePanelItemHeight. Each falls back to 1, 1, 200 and 100 respectively when missing or
        /// not an integer.
        /// </summary>
        private void CreateButton(Panel panel_box)
        {
            foreach (Control item in panel_box.Controls) item.Dispose();
            panel_box.Controls.Clear();
            int    i = 0, buttonCount;
            buttonCount = (int)Util.GlobalVariables.Self.ButtonCount;
            
            NameValueCollection appSettings = System.Configuration.ConfigurationManager.AppSettings;
            int colunms = 1, rows = 1, width = 200, height = 100;

            if (!int.TryParse(appSettings["tablePanelColunms"], out colunms)) colunms = 1;
            if (!int.TryParse(appSettings["tablePanelRows"], out rows)) rows = 1;
            if (!int.TryParse(appSettings["tablePanelItemWidth"], out width)) width = 200;
            if (!int.TryParse(appSettings["tablePanelItemHeight"], out height)) height = 100;
            // The cast assumes a TableLayoutPanel; the constructor passes table1.
            var tablePanel = panel_box as TableLayoutPanel;
            // Styles are only added until the configured counts are reached and never removed, so
            // a setting smaller than the current count leaves the table as it is.
            for (; tablePanel.RowCount < rows; tablePanel.RowCount++) {
                tablePanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100));
            }
            for (; tablePanel.ColumnCount < colunms; tablePanel.ColumnCount++) {
                tablePanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            }
            // Slots 0 through buttonCount inclusive are read, so ButtonCount 3 reads four slots.
            // An empty or null slot produces no button.
            while (i <= buttonCount)
            {
                // j keeps the slot index from before the post-increment below, so slot 0 produces
                // a button named buttons0.
                int j = i;
                string value = Util.GlobalVariables.Self.GetTakeNumberValue(i++);
                if (string.IsNullOrEmpty(value))
                {
                }
                else
                {
                    var btn = new Button();
                    btn.Parent = panel_box;
                    btn.Width = width;
                    btn.Height = height;
                    btn.Anchor = AnchorStyles.Top | AnchorStyles.Left;
                    btn.Margin = new Padding()
                    {
                        Left = 20,
                        Right = 20,
                        Top = 10
                    };
                    btn.ForeColor = Color.DarkBlue;
                    btn.BackColor = Color.LightBlue;
                    btn.Font = new Font("黑体", Util.GlobalVariables.Self.ButtonFontSize, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
                    btn.Click += new EventHandler(buttons_Click);
                    // Each slot holds at least six comma-separated fields in this order: source
                    // type (an integer), department ID, room ID, doctor ID, display name and queue
                    // prefix.
                    var single = value.Split(',');
                    var model = new NORTATRO.PELDEZA.Model.Self.FenneBex_TakeSourceNumber()
                    {
                        SourceType = System.Convert.ToInt32(single[0]),
                        DeptID = single[1],
                        RoomID = single[2],
                        DocorID = single[3],
                        SourceName = single[4],
                        SourcePrefix = single[5],
                    };
                    // SourceID is the ID that matches the source type. For example, a room-type
                    // slot "<room type>,D01,R02,X9,Name,A" gets SourceID R02. An unknown type
                    // leaves SourceID unset.
                    switch (model.SourceType)
                    {
                        case NORTATRO.PELDEZA.Model.Self.SELFTAKESOURCETYPE.科室:
                            model.SourceID = model.DeptID;
                            break;
                        case NORTATRO.PELDEZA.Model.Self.SELFTAKESOURCETYPE.诊室:
                            model.SourceID = model.RoomID;
                            break;
                        case NORTATRO.PELDEZA.Model.Self.SELFTAKESOURCETYPE.医生:
                            model.SourceID = model.DocorID;
                            break;
                        default:
                            break;
                    }
                    // The click handler reads the request data back from this Tag.
                    btn.Tag = model;
                    btn.Name = "buttons" + j.ToString();
                    btn.Text = model.SourceName;
                    // Each added button replaces this.buttons with buttonCount new, unattached
                    // buttons named buttons0 onward; these are not the buttons placed in the
                    // table.
                    this.buttons = new Button[buttonCount];
                    for (int index = 0; index < this.buttons.Length; ++index)
                    {
                        this.buttons[index] = new Button();
                        this.buttons[index].Name = "buttons" + index.ToString();
                    }
                    panel_box.Controls.Add(btn);
                }
            }
        }

        /// <summary>
        /// Refreshes the header and the texts of up to three source buttons from the TakeNumber1,
        /// TakeNumber2 and TakeNumber3 settings, each parsed in the same six-field format as
        /// CreateButton. A null setting leaves a default model, and the block below acts on a
        /// source only when its SourceID is not null.
        /// </summary>
        public void AddData()
        {
            txtHbName.Text = (Util.GlobalVariables.Self.HospitalName);

            FenneBex_TakeSourceNumber takeNumber1 = new FenneBex_TakeSourceNumber();
            if (Util.GlobalVariables.Self.TakeNumber1 != null)
            {
                var single = Util.GlobalVariables.Self.TakeNumber1.Split(',');
                takeNumber1 = new NORTATRO.PELDEZA.Model.Self.FenneBex_TakeSourceNumber()
                {
                    SourceType = System.Convert.ToInt32(single[0]),
                    DeptID = single[1],
                    RoomID = single[2],
                    DocorID = single[3],
                    SourceName = single[4],
                    SourcePrefix = single[5],
                };
                switch (takeNumber1.SourceType)
                {
                    case NORTATRO.PELDEZA.Model.Self.SELFTAKESOURCETYPE.科室:
                        takeNumber1.SourceID = takeNumber1.DeptID;
                        break;
                    case NORTATRO.PELDEZA.Model.Self.SELFTAKESOURCETYPE.诊室:
                        takeNumber1.SourceID = takeNumber1.RoomID;
                        break;
                    case NORTATRO.PELDEZA.Model.Self.SELFTAKESOURCETYPE.医生:
                        takeNumber1.SourceID = takeNumber1.DocorID;
                        break;
                    default:
                        break;
                }
            }
            FenneBex_TakeSourceNumber takeNumber2 = new FenneBex_TakeSourceNumber();
            if (Util.GlobalVariables.Self.TakeNumber2 != null)
            {
                var single = Util.GlobalVariables.Self.TakeNumber2.Split(',');
                takeNumber2 = new NORTATRO.PELDEZA.Model.Self.FenneBex_TakeSourceNumber()
                {
                    SourceType = System.Convert.ToInt32(single[0]),
                    DeptID = single[1],
                    RoomID = single[2],
                    DocorID = single[3],
                    SourceName = single[4],
                    SourcePrefix = single[5],
                };
                switch (takeNumber2.SourceType)
                {
                    case NORTATRO.PELDEZA.Model.Self.SELFTAKESOURCETYPE.科室:
                        takeNumber2.SourceID = takeNumber2.DeptID;
                        break;
                    case NORTATRO.PELDEZA.Model.Self.SELFTAKESOURCETYPE.诊室:
                        takeNumber2.SourceID = takeNumber2.RoomID;
                        break;
                    case NORTATRO.PELDEZA.Model.Self.SELFTAKESOURCETYPE.医生:
                        takeNumber2.SourceID = takeNumber2.DocorID;
                        break;
                    default:
                        break;
                }
            }


            FenneBex_TakeSourceNumber takeNumber3 = new FenneBex_TakeSourceNumber();
            if (Util.GlobalVariables.Self.TakeNumber3 != null)
            {
                var single = Util.GlobalVariables.Self.TakeNumber3.Split(',');
                takeNumber3 = new NORTATRO.PELDEZA.Model.Self.FenneBex_TakeSourceNumber()
                {
                    SourceType = System.Convert.ToInt32(single[0]),
                    DeptID = single[1],
                    RoomID = single[2],
                    DocorID = single[3],
                    SourceName = single[4],
                    SourcePrefix = single[5],
                };
                switch (takeNumber3.SourceType)
                {
                    case NORTATRO.PELDEZA.Model.Self.SELFTAKESOURCETYPE.科室:
                        takeNumber3.SourceID = takeNumber3.DeptID;
                        break;
                    case NORTATRO.PELDEZA.Model.Self.SELFTAKESOURCETYPE.诊室:
                        takeNumber3.SourceID = takeNumber3.RoomID;
                        break;
                    case NORTATRO.PELDEZA.Model.Self.SELFTAKESOURCETYPE.医生:
                        takeNumber3.SourceID = takeNumber3.DocorID;
                        break;
                    default:
                        break;
                }
            }

            // Waiting counts are fetched per source using its SourceID and prefix. A failed query
            // (IsSuccess false) leaves the button's previous text, and any exception ends the
            // refresh with only a log entry.
            try
            {
                TakeNumberModel takeModel;
                if (takeNumber1.SourceID != null)
                {
                    buttons[0].Tag = takeNumber1;
                    takeModel = selfBfl.GetWaitPersonNumber(new Param() { DepartmentID = takeNumber1.SourceID, TakeTypeName = takeNumber1.SourcePrefix });
                    if (takeModel.IsSuccess)
                    {
                        // With IsShowWaitPersonNumber 1 and QueueSum 5, a source named Name is
                        // shown as Name(等候人数:5); any other setting shows the name alone.
                        if (Util.GlobalVariables.Self.IsShowWaitPersonNumber == 1)
                        {
                            buttons[0].Text = takeNumber1.SourceName + "(等候人数:" + takeModel.QueueSum + ")";
                        }
                        else
                            buttons[0].Text = takeNumber1.SourceName;
                    }
                    
                }
                if (takeNumber2.SourceID != null)
                {
                    buttons[1].Tag = takeNumber2;
                    takeModel = selfBfl.GetWaitPersonNumber(new Param() { DepartmentID = takeNumber2.SourceID, TakeTypeName = takeNumber2.SourcePrefix });
                    if (takeModel.IsSuccess)
                    {
                        if (Util.GlobalVariables.Self.IsShowWaitPersonNumber == 1)
                        {
                            buttons[1].Text = takeNumber2.SourceName + "(等候人数:" + takeModel.QueueSum + ")";
                        }
                        else
                            buttons[1].Text = takeNumber2.SourceName;
                    }

                }
                if (takeNumber3.SourceID != null)
                {
                    buttons[2].Tag = takeNumber3;
                    takeModel = selfBfl.GetWaitPersonNumber(new Param() { DepartmentID = takeNumber3.SourceID, TakeTypeName = takeNumber3.SourcePrefix });
                    if (takeModel.IsSuccess)
                    {
                        if (Util.GlobalVariables.Self.IsShowWaitPersonNumber == 1)
                        {
                            buttons[2].Text = takeNumber3.SourceName + "(等候人数:" + takeModel.QueueSum + ")";
                        }
                        else
                            buttons[2].Text = takeNumber3.SourceName;
                    }

                }


                // Texts reach the visible table by control name. Array entries 0, 1 and 2 go to
                // the table buttons named buttons1, buttons2 and buttons3, which CreateButton made
                // from configuration slots 1, 2 and 3.
                foreach (Control control in table1.Controls)
                {
                    if (control.Name == "buttons1")
                    {
                        (control as Button).Text = buttons[0].Text;
                    }
                    if (control.Name == "buttons2")
                    {
                        (control as Button).Text = buttons[1].Text;
                    }
                    if (control.Name == "buttons3")
                    {
                        (control as Button).Text = buttons[2].Text;
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error("加载控件异常：" + ex.Message);
            }
        }

        public void InitButton()
        {
            // Sets the header to the configured hospital name.
            txtHbName.Text = (Util.GlobalVariables.Self.HospitalName);
            int buttonCount = Util.GlobalVariables.Self.ButtonCount.Value;
        }

        /// <summary>
        /// Passes the ticket fields to the FastRpt template RptFileName as the named parameters
        /// Title, PrintQueueNo, PatiName, DepartmentName, RoomName, DoctorName, WatingCount and
        /// endtitle, so these keys must match the template's parameter names. The msg filled by
        /// Print is not read here.
        /// </summary>
        private void Print(string RptFileName, string Title, string PrintQueueNo, string PatiName, string DetartmentName, string RoomName, string DoctorName, string WatingCount, string endtitle)
        {
            Dictionary<string, string> contentParameters = new Dictionary<string, string>();
            contentParameters.Add("Title", Title);
            contentParameters.Add("PrintQueueNo", PrintQueueNo);
            contentParameters.Add("PatiName", PatiName);
            contentParameters.Add("DepartmentName", DetartmentName);
            contentParameters.Add("RoomName", RoomName);
            contentParameters.Add("DoctorName", DoctorName);
            contentParameters.Add("WatingCount", WatingCount);
            contentParameters.Add("endtitle", endtitle);
            string msg = "";
            FastRpt rpt = new FastRpt();
            rpt.Print(RptFileName, contentParameters, null, ref msg);
        }

        /// <summary>
        /// Replaces the default notice title and text with NoticeTitle and NoticeContent from
        /// appSettings, but only when NoticeTitle is set. A set title with no content empties
        /// label3.
        /// </summary>
        private void FrmTakeNumber4Clinic_Load(object sender, EventArgs e)
        {
            System.Collections.Specialized.NameValueCollection appSettings = System.Configuration.ConfigurationManager.AppSettings;
            string title = appSettings["NoticeTitle"];
            if (!string.IsNullOrEmpty(title))
            {
                label2.Text = title;
                label3.Text = appSettings["NoticeContent"];
            }
        }
        /// <summary>
        /// Handles a tap on any source button, checking the printer before anything else. The
        /// request is sent only for status 16 or 24. Status 56 shows the out-of-paper message and
        /// every other value shows a printer-fault message, in both cases without taking a number.
        /// </summary>
        private void buttons_Click(Object sender, EventArgs e)
        {
            try
            {
                NORTATRO.PELDEZA.Self.Help.WJPrinter printer = new NORTATRO.PELDEZA.Self.Help.WJPrinter();
                int status = printer.GetPrinterStatus();
                if (status == 56)
                {
                    txtMsg.Text = "打印机无纸,请联系管理员添加纸后报到";
                    return;
                }
                else if (status == 16 || status == 24)
                {

                }
                else
                {
                    txtMsg.Text = "打印机其他异常,请联系管理员对打印机复位";
                    return;
                }

                // Any nonzero Unlimitedaccess stops here with a prompt instead of a request.
                if (Unlimitedaccess == 0)
                {
                    Queue queue = new Queue();
                    queue.Note = "";
                    // The Tag is the model CreateButton stored. A button without such a Tag makes
                    // takeNumber null, and the resulting exception is shown in txtMsg by the catch
                    // below.
                    FenneBex_TakeSourceNumber takeNumber = (sender as Button).Tag as FenneBex_TakeSourceNumber;
                    TakeNumberModel takeNumberModel;
                    // With IsTalnoRex set, the request carries the department IDs from global
                    // settings as well. Otherwise it carries the room or doctor of the source.
                    if (Util.GlobalVariables.Self.IsTalnoRex)
                    {
                        takeNumberModel = selfBfl.TakeDepNumber_TalnoRex(new Param()
                        {

                            DepartmentID2 = Util.GlobalVariables.Self.SelfDepID2,
                            DepartmentID3 = Util.GlobalVariables.Self.SelfDepID3,
                            DepartmentID = takeNumber.DeptID,
                            
                            TakeTypeName = takeNumber.SourcePrefix,
                            queue = queue });

                    }
                    else
                    {
                        Param param = new Param();
                        param.DepartmentID = takeNumber.DeptID;
                        param.TakeTypeName = takeNumber.SourcePrefix;
                        param.queue = queue;
                        // Room sources send the room ID and an empty doctor ID, and doctor sources
                        // do the reverse. Department sources set neither field and rely on
                        // DepartmentID alone.
                        if(takeNumber.SourceType == NORTATRO.PELDEZA.Model.Self.SELFTAKESOURCETYPE.诊室)
                        {
                            param.DoctorID = "";
                            param.RoomID = takeNumber.RoomID;
                        }
                        else if(takeNumber.SourceType == NORTATRO.PELDEZA.Model.Self.SELFTAKESOURCETYPE.医生)
                        {
                            param.DoctorID = takeNumber.DocorID;
                            param.RoomID = "";
                        }
                        
                        takeNumberModel = selfBfl.TakeDepNumber4Clinic(param);
                    }

                    // On success, the ticket is printed with the queue number, patient, room and
                    // doctor from the reply and with QueueSum as the waiting count. The message is
                    // then hidden and AddData refreshes the counts at once rather than waiting for
                    // the timer.
                    if (takeNumberModel.IsSuccess)
                    {
                        //同一时间只能取一个号
                        if (Unlimitedaccess != 0)
                        {
                            for (int i = 0; i < this.buttons.Length; i++)
                            {
                                this.buttons[i].Enabled = false;
                            }
                        }
                        Print(Util.GlobalVariables.Self.RptFileName, Util.GlobalVariables.Self.HospitalName, takeNumberModel.queue.PrintQueueNO,
                            takeNumberModel.queue.PatiInfoName, takeNumber.SourceName, takeNumberModel.queue.RoomName, takeNumberModel.queue.DoctorName,
                            takeNumberModel.QueueSum.ToString(), Util.GlobalVariables.Self.Printendtitle);
                        txtMsg.Visible = false;
                        txtMsg.Text = "";
                        AddData();
                    }
                    else
                    {
                        // A refused request shows the service's own message.
                        txtMsg.Visible = true;
                        txtMsg.Text = takeNumberModel.Msg;
                    }
                }
                else
                {
                    txtMsg.Text = "请扫码后取号";
                }
            }
            catch (Exception ex)
            {
                // Any exception, including one from the printer check or the print, is shown in
                // full, stack trace included, in the message label.
                txtMsg.Visible = true;
                txtMsg.Text = ex.ToString();
            }
        }

        /// <summary>
        /// label4 is the 30-pixel, text-less strip docked at the right of the header; clicking it
        /// closes the application.
        /// </summary>
        private void label4_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        private void btnTakeNumber_Click(object sender, EventArgs e)
        {

        }
        private void textBox1_TextChanged(object sender, EventArgs e)
        {
            // Enables every entry of this.buttons, the array built by CreateButton or AddButton.
            for (int i = 0; i < this.buttons.Length; i++)
            {
                this.buttons[i].Enabled = true;
            }
        }

        /// <summary>
        /// Runs every 30000 ms, as set in InitializeComponent; each tick repeats the waiting-count
        /// queries.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            AddData();
        }

        /// <summary>
        /// components owns timer1, so disposing it also releases the timer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the fixed layout: a header panel with the hospital name, a bottom panel with the
        /// message label, and a filling middle panel holding panel2, which carries the button table
        /// and the notice labels. The form is borderless and maximized. The timer is only
        /// configured here; the constructor starts it.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.panel1 = new Panel();
            this.txtHbName = new Label();
            this.label4 = new Label();
            this.panel2 = new Panel();
            this.table1 = new TableLayoutPanel();
            this.label5 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.panel3 = new Panel();
            this.panel4 = new Panel();
            this.txtMsg = new Label();
            this.timer1 = new Timer(this.components);
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = Color.SteelBlue;
            this.panel1.Controls.Add(this.txtHbName);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(1293, 124);
            this.panel1.TabIndex = 1;
            // 
            // txtHbName
            // 
            this.txtHbName.BackColor = Color.Transparent;
            this.txtHbName.Dock = DockStyle.Fill;
            this.txtHbName.Font = new Font("黑体", 45F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.txtHbName.ForeColor = Color.LightYellow;
            this.txtHbName.Location = new Point(0, 0);
            this.txtHbName.Margin = new Padding(2, 0, 2, 0);
            this.txtHbName.Name = "txtHbName";
            this.txtHbName.Padding = new Padding(30, 0, 0, 0);
            this.txtHbName.Size = new Size(1263, 124);
            this.txtHbName.TabIndex = 354;
            this.txtHbName.Tag = "0";
            this.txtHbName.Text = "自定义医院名称";
            this.txtHbName.TextAlign = ContentAlignment.BottomCenter;
            // 
            // label4
            // 
            this.label4.BackColor = Color.Transparent;
            this.label4.Dock = DockStyle.Right;
            this.label4.Font = new Font("黑体", 38.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label4.ForeColor = Color.LightSeaGreen;
            this.label4.Location = new Point(1263, 0);
            this.label4.Margin = new Padding(2, 0, 2, 0);
            this.label4.Name = "label4";
            this.label4.Size = new Size(30, 124);
            this.label4.TabIndex = 355;
            this.label4.Tag = "0";
            this.label4.TextAlign = ContentAlignment.MiddleCenter;
            this.label4.Click += new EventHandler(this.label4_Click);
            // 
            // panel2
            // 
            this.panel2.Anchor = AnchorStyles.Left;
            this.panel2.Controls.Add(this.table1);
            this.panel2.Controls.Add(this.label5);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Location = new Point(12, -79);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(1518, 617);
            this.panel2.TabIndex = 357;
            // 
            // table1
            // 
            this.table1.Anchor = AnchorStyles.None;
            this.table1.AutoSize = true;
            this.table1.ColumnCount = 1;
            this.table1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.table1.Location = new Point(9, 127);
            this.table1.Margin = new Padding(2, 2, 2, 2);
            this.table1.Name = "table1";
            this.table1.RowCount = 1;
            this.table1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.table1.Size = new Size(708, 490);
            this.table1.TabIndex = 0;
            // 
            // label5
            // 
            this.label5.BackColor = Color.Transparent;
            this.label5.Font = new Font("黑体", 38.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label5.ForeColor = Color.LightYellow;
            this.label5.Location = new Point(72, 39);
            this.label5.Margin = new Padding(2, 0, 2, 0);
            this.label5.Name = "label5";
            this.label5.Size = new Size(591, 69);
            this.label5.TabIndex = 364;
            this.label5.Tag = "0";
            this.label5.Text = "▼";
            this.label5.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = Color.Transparent;
            this.label2.Font = new Font("黑体", 38.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label2.ForeColor = Color.LightYellow;
            this.label2.Location = new Point(779, 111);
            this.label2.Margin = new Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new Size(438, 51);
            this.label2.TabIndex = 363;
            this.label2.Tag = "0";
            this.label2.Text = "取号机注意事项：";
            this.label2.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            this.label3.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.label3.BackColor = Color.Transparent;
            this.label3.Font = new Font("黑体", 26.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label3.ForeColor = Color.LightYellow;
            this.label3.Location = new Point(779, 205);
            this.label3.Margin = new Padding(2, 0, 2, 0);
            this.label3.Name = "label3";
            this.label3.Size = new Size(699, 400);
            this.label3.TabIndex = 359;
            this.label3.Tag = "0";
            this.label3.Text = "1.点击左边取号按钮进行取号\r\n\r\n2.请注意拿取打印的小票，并注意查看小票的排队信息\r\n\r\n3.拿到小票后请保持安静，耐心等待叫号\r\n\r\n4.祝您和您的家人身体健康";
            // 
            // panel3
            // 
            this.panel3.BackColor = Color.SteelBlue;
            this.panel3.Controls.Add(this.panel2);
            this.panel3.Dock = DockStyle.Fill;
            this.panel3.Location = new Point(0, 124);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(1293, 459);
            this.panel3.TabIndex = 358;
            // 
            // panel4
            // 
            this.panel4.BackColor = Color.SteelBlue;
            this.panel4.Controls.Add(this.txtMsg);
            this.panel4.Dock = DockStyle.Bottom;
            this.panel4.Location = new Point(0, 583);
            this.panel4.Name = "panel4";
            this.panel4.Size = new Size(1293, 150);
            this.panel4.TabIndex = 359;
            // 
            // txtMsg
            // 
            this.txtMsg.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.txtMsg.BackColor = Color.Transparent;
            this.txtMsg.Font = new Font("黑体", 38.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.txtMsg.ForeColor = Color.LightYellow;
            this.txtMsg.Location = new Point(12, 16);
            this.txtMsg.Margin = new Padding(2, 0, 2, 0);
            this.txtMsg.Name = "txtMsg";
            this.txtMsg.Size = new Size(1269, 119);
            this.txtMsg.TabIndex = 356;
            this.txtMsg.Tag = "0";
            this.txtMsg.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // timer1
            // 
            this.timer1.Interval = 30000;
            this.timer1.Tick += new EventHandler(this.timer1_Tick);
            // 
            // FrmTakeNumber4Clinic
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1293, 733);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "FrmTakeNumber4Clinic";
            this.Text = "FrmReportMain";
            this.WindowState = FormWindowState.Maximized;
            this.Load += new EventHandler(this.FrmTakeNumber4Clinic_Load);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
