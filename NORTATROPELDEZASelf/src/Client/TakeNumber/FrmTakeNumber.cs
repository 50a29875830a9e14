/*
 * Runs a full-screen kiosk form that issues queue tickets. The constructor lays out a grid of
 * buttons, fills the first three from comma-separated settings in GlobalVariables.Self, and starts
 * a timer that refreshes their waiting counts every 30 seconds. A button click checks the printer,
 * may require scanned text in PaybyCard, takes a number through SelfBFL, prints the ticket with
 * FastRpt and then refreshes the buttons. When Unlimitedaccess is nonzero, the buttons start
 * disabled. Typing in PaybyCard enables them, and a successful take disables them again, so one
 * scan gives one ticket.
 */
using KanChang.Loger;
using System;
using System.IO;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using NORTATRO.PELDEZA.Model.Self;
using Util;
using NORTATRO.PELDEZA.Client.BFL;
using NORTATRO.PELDEZA.Self.Help;
using Microsoft.Win32;
using NORTATRO.PELDEZA.Model;
using NORTATRO.PELDEZA.RptManager;
using System.Runtime.InteropServices;



namespace NORTATRO.PELDEZA.Self.Client.TakeNumber
{
    public class FrmTakeNumber : Form
    {
        /// <summary>
        /// Centres panel2 horizontally and places it 20% of the way down the spare height; at
        /// 1542x913 with panel2 at 1518x617 this gives x = 12 and y = (int)(0.2 * 296) = 59.
        /// </summary>
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            int x = (int)(0.5 * (this.Width - panel2.Width));
            int y = (int)(0.2 * (this.Height - panel2.Height));
            panel2.Location = new Point(x, y);
        }
        SelfBFL selfBfl = new SelfBFL();
        Button[] buttons = new Button[0];
        /// <summary>
        /// Read once when the form is constructed; 0 means no scan is needed and buttons stay
        /// enabled, any other value means buttons wait for text in PaybyCard.
        /// </summary>
        int Unlimitedaccess = Convert.ToInt32(GlobalVariables.Self.Unlimitedaccess);
        private Panel panel1;
        public Label txtHbName;
        public Label label1;
        private Panel panel2;
        private Panel panel3;
        private Panel panel4;
        public Label txtMsg;
        public Label label4;
        private System.ComponentModel.IContainer components = null;

        private Button btnTakeNumber;
        public Label label3;
        public Label label5;
        public Label label2;
        private TextBox PaybyCard;
        private System.Windows.Forms.Timer timer1;
        public FrmTakeNumber()
        {
            InitializeComponent();
            // The order matters: AddButton needs panel2 from InitializeComponent, and AddData
            // indexes the buttons array that AddButton fills.
            AddButton();
            AddData();
            // The Windows Forms timer ticks on the UI thread, so each AddData refresh, including
            // its SelfBFL calls, runs on that thread.
            timer1.Start();
            try
            {
                // Start Up 下创建快捷方式，前提需要管理员权限
                CreateShortcut(Environment.GetFolderPath(Environment.SpecialFolder.CommonStartup), "自助报到机", Application.ExecutablePath);
                //删除注册表中的自启动项
                // Writing under HKLM needs administrator rights. Any failure here or in
                // CreateShortcut is only logged, and the form still opens.
                RegistryKey rk = Registry.LocalMachine;
                // CreateSubKey opens the key if it already exists, and DeleteValue with false does
                // not throw when the value is absent.
                RegistryKey rk2 = rk.CreateSubKey(@"Software\Microsoft\Windows\CurrentVersion\Run");
                rk2.DeleteValue("NORTATRO_SelfHelpQueue", false);
                rk2.Close();

                rk.Close();
            }
            catch (Exception ex)
            {
                LogFactory.GetLogger("Error").Error(ex.ToString());
            }
        }

        /// <summary>
        /// 创建快捷方式
        /// </summary>
        /// <param name="directory">快捷方式所在的文件夹</param>
        /// <param name="shortcutName">快捷方式名称</param>
        /// <param name="targetPath">目标路径</param>
        /// <param name="description">描述</param>
        /// <param name="iconLocation">图标路径，格式为"可执行文件或DLL路径, 图标编号"</param>
        public static bool CreateShortcut(string directory, string shortcutName, string targetPath, string description = null, string iconLocation = null)
        {
            try
            {
                if (!System.IO.Directory.Exists(directory))//判断文件夹是否存在
                    System.IO.Directory.CreateDirectory(directory);//如果不存在则创建文件夹
                string shortcutPath = Path.Combine(directory, string.Format("{0}.lnk", shortcutName));
                // An existing shortcut of that name is left untouched, even if it points
                // elsewhere, and the method still returns true.
                if (!System.IO.File.Exists(shortcutPath))//判断快捷方式是否存在
                {
                    // Creates the COM object by CLSID and casts it to WshShell; if the class
                    // cannot be created, the exception lands in the catch and the method returns
                    // false.
                    IWshRuntimeLibrary.WshShell shell = (IWshRuntimeLibrary.WshShell)Activator.CreateInstance(Type.GetTypeFromCLSID(new Guid("72C24DD5-D70A-438B-8A42-98424B88AFB8")));//创建快捷方式WshShell对象
                    var shortcut = (IWshRuntimeLibrary.IWshShortcut)shell.CreateShortcut(shortcutPath);//第三方库操作快捷方式对象，设置目标路径，描述，工作目录图标路径
                    shortcut.TargetPath = targetPath;
                    shortcut.WorkingDirectory = System.IO.Path.GetDirectoryName(targetPath);
                    shortcut.WindowStyle = 1;
                    shortcut.Description = description;
                    // With no icon given, the shortcut uses the icon of the target executable
                    // itself.
                    shortcut.IconLocation = string.IsNullOrWhiteSpace(iconLocation) ? targetPath : iconLocation;
                    shortcut.Save();
                }
                return true;
            }
            catch
            {
                // 权限不足或发生异常
                return false;
            }
        }

        /// <summary>
        /// 删除快捷方式
        /// </summary>
        /// <param name="directory">快捷方式所在的文件夹</param>
        /// <param name="shortcutName">快捷方式名称</param>
        private void DeleteShortcut(string directory, string shortcutName,string targetPath)
        {
            // Returns quietly when the folder or the shortcut is missing; unlike CreateShortcut,
            // an exception from File.Delete reaches the caller.
            if (!System.IO.Directory.Exists(directory))//判断文件夹是否存在
                return;
            string shortcutPath = Path.Combine(directory, string.Format("{0}.lnk", shortcutName));
            if (System.IO.File.Exists(shortcutPath))//判断快捷方式是否存在
            {
                System.IO.File.Delete(shortcutPath);//删除快捷方式
            }
        }


        public void AddButton()
        {
            // The configured count sets how many buttons are built; AddData later sets Tag and
            // text on indexes 0 to 2 only.
            int buttoncount = GlobalVariables.Self.ButtonCount.Value;
            buttons = new Button[buttoncount];

            int buttonwidth = 600; //按钮宽度 
            int buttonhigth = 80; // 按钮高度
            int buttoncountnum = 0;// 每行显示的数量

            int buttonX = 50; // 按钮X轴起始位置
            int buttonY = 300; // 按钮Y轴起始位置

            int buttonxadd = 0; //每行递增数
            int buttonsizeadd = 40; //按钮文字大小

            // Up to three buttons use width 600 and font 40. Above that, width is 600 divided by
            // ceil(count/3): 5 or 6 buttons give width 300 and font 20, and 7 to 9 give width 200
            // and font 13.
            if (buttoncount > 3) 
            {
                if (buttoncount % 3 == 0)
                {
                    buttoncountnum = buttoncount / 3;//每行显示的数量
                }
                else
                {
                    buttoncountnum = buttoncount / 3 + 1;
                }
                buttonwidth = 600 / buttoncountnum;
                buttonhigth = 80;
                buttonsizeadd = buttonwidth / 15;
            }

            for (int i = 0; i < buttons.Length; i++)
            {
                if (i > 0)
                {
                    // A row wraps when the next slot would pass 600 pixels. At width 600 the test
                    // gives 620 > 600, so there is one button per row. At width 300 the second
                    // button fits (320) and the third wraps (640), so there are two per row. At
                    // width 200 three fit (220, 440) and the fourth wraps (660).
                    if ((buttonxadd + 1) * (buttonwidth + 20) > 600)
                    {
                        buttonX = 50;
                        buttonY = buttonY + 100;
                        buttonxadd = 0;
                    }
                    else
                    {
                        if (i > 0)
                        {
                            buttonX = buttonX + buttonwidth + 20;
                            buttonxadd = buttonxadd + 1;
                        }
                    }
                }


                buttons[i] = new Button();
                buttons[i].Name = "buttons" + i.ToString();
                buttons[i].Text = "自定义按钮";
                buttons[i].Location = new Point(buttonX, buttonY);
                buttons[i].Size = new Size(buttonwidth, buttonhigth);
                // Adding the button to panel2.Controls below moves its Parent to panel2, which is
                // where AddData's name search looks.
                buttons[i].Parent = this;

                buttons[i].ForeColor = Color.DarkBlue;
                buttons[i].BackColor = Color.LightBlue;
                buttons[i].Font = new Font("黑体", buttonsizeadd, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                // Buttons start disabled in scan mode; PaybyCard_TextChanged enables them once
                // text arrives.
                if (Unlimitedaccess != 0)
                {
                    buttons[i].Enabled = false;
                }
                buttons[i].Click += new EventHandler(buttons_Click);
                panel2.Controls.Add(buttons[i]);
            }
        }
        public void AddData()
        {



            txtHbName.Text = GlobalVariables.Self.HospitalName;
            TakeSourceNumber Type1 = new TakeSourceNumber();
            // Each setting must be "type,id,name,prefix". Fewer than four fields, or a non-numeric
            // first field, throws here, outside the try below, so the error reaches the
            // constructor or the timer tick.
            if (GlobalVariables.Self.TakeNumber1 != null)
            {
                string[] Typestring1 = GlobalVariables.Self.TakeNumber1.Split(',');
                Type1 = new TakeSourceNumber { SourceType = Convert.ToInt32(Typestring1[0]), SourceID = Typestring1[1], SourceName = Typestring1[2], SourcePrefix = Typestring1[3] };
            }
            TakeSourceNumber Type2 = new TakeSourceNumber();
            if (GlobalVariables.Self.TakeNumber2 != null)
            {
                string[] Typestring2 = GlobalVariables.Self.TakeNumber2.Split(',');
                Type2 = new TakeSourceNumber { SourceType = Convert.ToInt32(Typestring2[0]), SourceID = Typestring2[1], SourceName = Typestring2[2], SourcePrefix = Typestring2[3] };
            }
            TakeSourceNumber Type3 = new TakeSourceNumber();
            if (GlobalVariables.Self.TakeNumber3 != null)
            {
                string[] Typestring3 = GlobalVariables.Self.TakeNumber3.Split(',');
                Type3 = new TakeSourceNumber { SourceType = Convert.ToInt32(Typestring3[0]), SourceID = Typestring3[1], SourceName = Typestring3[2], SourcePrefix = Typestring3[3] };
            }

            try
            {
                // A slot left at its default instance is skipped when its SourceID is null. If
                // fewer than three buttons exist, the index throws, the catch logs it, and the
                // remaining slots are not filled.
                if (Type1.SourceID != null)
                {
                    this.buttons[0].Tag = Type1;

                    // The Tag is set before this call, so a failed count query leaves the button
                    // usable but with its previous text.
                    TakeNumberModel dept = selfBfl.GetWaitPersonNumber(new Param { DepartmentID = Type1.SourceID, TakeTypeName = Type1.SourcePrefix });
                    if (dept.IsSuccess)
                    {
                        // With the flag at 1, a source named A with 5 waiting shows "A(等候人数:5)";
                        // otherwise only the name is shown.
                        if (GlobalVariables.Self.IsShowWaitPersonNumber == 1)
                        {
                            this.buttons[0].Text = Type1.SourceName + "(等候人数:" + dept.QueueSum + ")";

                        }

                        else
                            this.buttons[0].Text = Type1.SourceName;

                    }
                }

                if (Type2.SourceID != null)
                {
                    this.buttons[1].Tag = Type2;

                    TakeNumberModel dept = selfBfl.GetWaitPersonNumber(new Param { DepartmentID = Type2.SourceID, TakeTypeName = Type2.SourcePrefix });
                    if (dept.IsSuccess)
                    {
                        if (GlobalVariables.Self.IsShowWaitPersonNumber == 1)
                        {
                            this.buttons[1].Text = Type2.SourceName + "(等候人数:" + dept.QueueSum + ")";

                        }

                        else
                            this.buttons[1].Text = Type2.SourceName;

                    }
                }
                if (Type3.SourceID != null)
                {
                    this.buttons[2].Tag = Type3;

                    TakeNumberModel dept = selfBfl.GetWaitPersonNumber(new Param { DepartmentID = Type3.SourceID, TakeTypeName = Type3.SourcePrefix });
                    if (dept.IsSuccess)
                    {
                        if (GlobalVariables.Self.IsShowWaitPersonNumber == 1)
                        {
                            this.buttons[2].Text = Type3.SourceName + "(等候人数:" + dept.QueueSum + ")";

                        }

                        else
                            this.buttons[2].Text = Type3.SourceName;

                    }
                }
                // The controls matched here are the same objects AddButton stored in the array, so
                // each button's text is assigned its own value.
                foreach (Control ctr in this.panel2.Controls)
                {
                    if (ctr.Name == "buttons0")
                    {
                        (ctr as Button).Text = this.buttons[0].Text;
                    }
                    if (ctr.Name == "buttons1")
                    {
                        (ctr as Button).Text = this.buttons[1].Text;
                    }
                    if (ctr.Name == "buttons2")
                    {
                        (ctr as Button).Text = this.buttons[2].Text;
                    }
                }
            }
            catch (Exception ex)
            {

                // Only the message is logged, not the stack trace.
                NORTATRO.PELDEZA.Client.Common.Log.Error("加载控件异常：" + ex.Message);
            }
        }
        private void Print(string RptFileName, string Title, string PrintQueueNo, string PatiName, string DetartmentName, string RoomName, string DoctorName, string WatingCount,string endtitle)
        {
            // Each argument becomes one named entry passed to the report; a null value, such as a
            // missing doctor name, is passed through as null.
            Dictionary<string, string> Param = new Dictionary<string, string>();
            Param.Add("Title", Title);
            Param.Add("PrintQueueNo", PrintQueueNo);
            Param.Add("PatiName", PatiName);
            Param.Add("DepartmentName", DetartmentName);
            Param.Add("RoomName", RoomName);
            Param.Add("DoctorName", DoctorName);
            Param.Add("WatingCount", WatingCount);
            Param.Add("endtitle", endtitle);
            string msgInfo = "";
            FastRpt rpt = new FastRpt();
            rpt.Print(RptFileName, Param, null, ref msgInfo);
        }

        private void FrmTakeNumber_Load(object sender, EventArgs e)
        {
            // The designer button is hidden; the buttons built in AddButton take its place.
            btnTakeNumber.Visible = false;
            if (Unlimitedaccess == 0)
            {
                PaybyCard.Visible = false;
            }
            else
            {
                // Focus goes to the scan box, so scanner keystrokes land there and trigger
                // PaybyCard_TextChanged.
                PaybyCard.Focus();
            }
        }
        //取号显示相关科室的信息

        private void buttons_Click(object sender, EventArgs e)
        {
            try
            {
                WJPrinter mywj = new WJPrinter();
                int ret = mywj.GetPrinterStatus();
                // Status 56 is the only value treated as out of paper, per the else branch; every
                // other status proceeds to take a number.
                if (ret != 56)
                {
                    // Proceeds when scanned text is present or when no scan is required.
                    if (PaybyCard.Text.Trim() != "" || Unlimitedaccess == 0)
                    {
                        Queue q = new Queue();
                        q.Note = PaybyCard.Text.Trim();
                        // An unconfigured button has no Tag, so this is null and the next access
                        // throws; the catch then shows the full exception text in txtMsg.
                        TakeSourceNumber SourecNumber = ((sender as Button).Tag as TakeSourceNumber);
                        TakeNumberModel result;
                        // The DongGuan variant also sends the two extra department IDs from the
                        // settings.
                        if (GlobalVariables.Self.IsDongGuan)
                        {
                            result = selfBfl.TakeDepNumber_DongGuan(new Param { DepartmentID2 = GlobalVariables.Self.SelfDepID2, DepartmentID3 = GlobalVariables.Self.SelfDepID3, DepartmentID = SourecNumber.SourceID, TakeTypeName = SourecNumber.SourcePrefix, queue = q });
                        }
                        else
                        {
                            result = selfBfl.TakeDepNumber(new Param { DepartmentID = SourecNumber.SourceID, TakeTypeName = SourecNumber.SourcePrefix, queue = q });
                        }
                        if (result.IsSuccess)
                        {
                            // Disabling every button here, then clearing PaybyCard, leaves them
                            // off: clearing fires TextChanged with empty text, which enables
                            // nothing.
                            if (Unlimitedaccess != 0)
                            {
                                for (int i = 0; i < buttons.Length; i++)
                                {
                                    buttons[i].Enabled = false;
                                }
                            }

                            // The waiting count printed is QueueSum from this take result, not the
                            // count shown on the button.
                            Print(GlobalVariables.Self.RptFileName, GlobalVariables.Self.HospitalName, result.queue.PrintQueueNO, result.queue.PatiInfoName, SourecNumber.SourceName, result.queue.RoomName, result.queue.DoctorName, result.QueueSum.ToString(),GlobalVariables.Self.Printendtitle);
                            PaybyCard.Text = "";
                            // Refreshes button texts at once, without waiting up to 30 seconds for
                            // the timer.
                            AddData();
                        }
                        else
                        {
                            txtMsg.Visible = true;
                            txtMsg.Text = result.Msg;
                        }
                    }
                    else
                    {
                        txtMsg.Text = "请扫码后取号";
                    }
                }
                else//无纸张
                {
                    txtMsg.Text = "打印机无纸,请联系管理员添加纸后报到";
                }
                // Runs on every path except an exception. After a failed take in scan mode the
                // buttons stay enabled, because only a success disables them.
                PaybyCard.Text = "";
                PaybyCard.Focus();
            }
            catch (Exception ex)
            {

                txtMsg.Visible = true;
                txtMsg.Text = ex.ToString();
            }
        }
        private void label4_Click(object sender, EventArgs e)
        {
            // label4 is the 30-pixel strip at the right of the header; clicking it is the exit
            // from the borderless, maximized form.
            Application.Exit();
        }

        private void btnTakeNumber_Click(object sender, EventArgs e)
        {

        }

        private void PaybyCard_TextChanged(object sender, EventArgs e)
        {
            // Any nonempty text enables all buttons; empty text leaves their state unchanged.
            if (PaybyCard.Text != "")
            {
                for (int i = 0; i < buttons.Length; i++)
                {
                    buttons[i].Enabled = true;
                }
            }
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Fires every 30000 ms, as set in InitializeComponent, to re-query waiting counts.
            AddData();
        }

        protected override void Dispose(bool disposing)
        {
            // timer1 was created with components as its container, so disposing components also
            // disposes the timer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a header panel docked top, a message panel docked bottom, and a filling panel3
        /// that holds panel2; AddButton adds its grid to panel2 starting at y = 300, below the scan
        /// box.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            panel1 = new Panel();
            txtHbName = new Label();
            label4 = new Label();
            label1 = new Label();
            panel2 = new Panel();
            PaybyCard = new TextBox();
            label5 = new Label();
            label2 = new Label();
            btnTakeNumber = new Button();
            label3 = new Label();
            panel3 = new Panel();
            panel4 = new Panel();
            txtMsg = new Label();
            timer1 = new System.Windows.Forms.Timer(components);
            panel1.SuspendLayout();
            panel2.SuspendLayout();
            panel3.SuspendLayout();
            panel4.SuspendLayout();
            SuspendLayout();
            // 
            // panel1
            // 
            panel1.BackColor = Color.SteelBlue;
            panel1.Controls.Add(txtHbName);
            panel1.Controls.Add(label4);
            panel1.Dock = DockStyle.Top;
            panel1.Location = new Point(0, 0);
            panel1.Name = "panel1";
            panel1.Size = new Size(1542, 124);
            panel1.TabIndex = 1;
            // 
            // txtHbName
            // 
            txtHbName.BackColor = Color.Transparent;
            txtHbName.Dock = DockStyle.Fill;
            txtHbName.Font = new Font("黑体", 45F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            txtHbName.ForeColor = Color.LightYellow;
            txtHbName.Location = new Point(0, 0);
            txtHbName.Margin = new Padding(2, 0, 2, 0);
            txtHbName.Name = "txtHbName";
            txtHbName.Padding = new Padding(30, 0, 0, 0);
            txtHbName.Size = new Size(1512, 124);
            txtHbName.TabIndex = 354;
            txtHbName.Tag = "0";
            txtHbName.Text = "自定义医院名称";
            txtHbName.TextAlign = ContentAlignment.BottomCenter;
            // 
            // label4
            // 
            label4.BackColor = Color.Transparent;
            label4.Dock = DockStyle.Right;
            label4.Font = new Font("黑体", 38.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            label4.ForeColor = Color.LightSeaGreen;
            label4.Location = new Point(1512, 0);
            label4.Margin = new Padding(2, 0, 2, 0);
            label4.Name = "label4";
            label4.Size = new Size(30, 124);
            label4.TabIndex = 355;
            label4.Tag = "0";
            label4.TextAlign = ContentAlignment.MiddleCenter;
            label4.Click += label4_Click;
            // 
            // label1
            // 
            label1.BackColor = Color.Transparent;
            label1.Font = new Font("黑体", 30F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            label1.ForeColor = Color.LightYellow;
            label1.Location = new Point(31, 15);
            label1.Margin = new Padding(2, 0, 2, 0);
            label1.Name = "label1";
            label1.Size = new Size(676, 114);
            label1.TabIndex = 355;
            label1.Tag = "0";
            label1.Text = "欢迎使用自助取号机,请扫码后再取号，每个条码只能取一个号";
            label1.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // panel2
            // 
            panel2.Anchor = AnchorStyles.Left;
            panel2.Controls.Add(PaybyCard);
            panel2.Controls.Add(label5);
            panel2.Controls.Add(label2);
            panel2.Controls.Add(btnTakeNumber);
            panel2.Controls.Add(label3);
            panel2.Controls.Add(label1);
            panel2.Location = new Point(12, 11);
            panel2.Name = "panel2";
            panel2.Size = new Size(1518, 617);
            panel2.TabIndex = 357;
            // 
            // PaybyCard
            // 
            PaybyCard.BorderStyle = BorderStyle.FixedSingle;
            PaybyCard.Font = new Font("宋体", 26.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            PaybyCard.Location = new Point(78, 132);
            PaybyCard.Multiline = true;
            PaybyCard.Name = "PaybyCard";
            PaybyCard.Size = new Size(562, 37);
            PaybyCard.TabIndex = 365;
            PaybyCard.TextChanged += PaybyCard_TextChanged;
            // 
            // label5
            // 
            label5.BackColor = Color.Transparent;
            label5.Font = new Font("黑体", 38.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            label5.ForeColor = Color.LightYellow;
            label5.Location = new Point(49, 205);
            label5.Margin = new Padding(2, 0, 2, 0);
            label5.Name = "label5";
            label5.Size = new Size(591, 69);
            label5.TabIndex = 364;
            label5.Tag = "0";
            label5.Text = "▼";
            label5.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label2
            // 
            label2.BackColor = Color.Transparent;
            label2.Font = new Font("黑体", 38.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            label2.ForeColor = Color.LightYellow;
            label2.Location = new Point(779, 111);
            label2.Margin = new Padding(2, 0, 2, 0);
            label2.Name = "label2";
            label2.Size = new Size(454, 69);
            label2.TabIndex = 363;
            label2.Tag = "0";
            label2.Text = "取号机注意事项：";
            label2.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // btnTakeNumber
            // 
            btnTakeNumber.BackColor = Color.LightBlue;
            btnTakeNumber.FlatAppearance.BorderSize = 0;
            btnTakeNumber.FlatStyle = FlatStyle.Popup;
            btnTakeNumber.Font = new Font("黑体", 60F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            btnTakeNumber.ForeColor = Color.DarkBlue;
            btnTakeNumber.Location = new Point(69, 277);
            btnTakeNumber.Name = "btnTakeNumber";
            btnTakeNumber.Size = new Size(556, 95);
            btnTakeNumber.TabIndex = 362;
            btnTakeNumber.Text = "普通业务";
            btnTakeNumber.UseVisualStyleBackColor = false;
            btnTakeNumber.Click += btnTakeNumber_Click;
            // 
            // label3
            // 
            label3.BackColor = Color.Transparent;
            label3.Font = new Font("黑体", 26.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            label3.ForeColor = Color.LightYellow;
            label3.Location = new Point(779, 205);
            label3.Margin = new Padding(2, 0, 2, 0);
            label3.Name = "label3";
            label3.Size = new Size(699, 300);
            label3.TabIndex = 359;
            label3.Tag = "0";
            label3.Text = "1.点击左边取号按钮进行取号\r\n\r\n2.请注意拿取打印的小票，并注意查看小票的排队信息\r\n\r\n3.拿到小票后请保持安静，耐心等待叫号\r\n\r\n4.祝您和您的家人身体健康";
            label3.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // panel3
            // 
            panel3.BackColor = Color.SteelBlue;
            panel3.Controls.Add(panel2);
            panel3.Dock = DockStyle.Fill;
            panel3.Location = new Point(0, 124);
            panel3.Name = "panel3";
            panel3.Size = new Size(1542, 639);
            panel3.TabIndex = 358;
            // 
            // panel4
            // 
            panel4.BackColor = Color.SteelBlue;
            panel4.Controls.Add(txtMsg);
            panel4.Dock = DockStyle.Bottom;
            panel4.Location = new Point(0, 763);
            panel4.Name = "panel4";
            panel4.Size = new Size(1542, 150);
            panel4.TabIndex = 359;
            // 
            // txtMsg
            // 
            txtMsg.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            txtMsg.BackColor = Color.Transparent;
            txtMsg.Font = new Font("黑体", 38.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            txtMsg.ForeColor = Color.LightYellow;
            txtMsg.Location = new Point(12, 16);
            txtMsg.Margin = new Padding(2, 0, 2, 0);
            txtMsg.Name = "txtMsg";
            txtMsg.Size = new Size(1518, 119);
            txtMsg.TabIndex = 356;
            txtMsg.Tag = "0";
            txtMsg.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // timer1
            // 
            timer1.Interval = 30000;
            timer1.Tick += timer1_Tick;
            // 
            // FrmTakeNumber
            // 
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(1542, 913);
            Controls.Add(panel3);
            Controls.Add(panel4);
            Controls.Add(panel1);
            FormBorderStyle = FormBorderStyle.None;
            Name = "FrmTakeNumber";
            Text = "FrmReportMain";
            WindowState = FormWindowState.Maximized;
            Load += FrmTakeNumber_Load;
            panel1.ResumeLayout(false);
            panel2.ResumeLayout(false);
            panel2.PerformLayout();
            panel3.ResumeLayout(false);
            panel4.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
