/*
 * Runs the self check-in screen, where a card number reaches Ok_Click from one of several places:
 * the on-screen number pad, a keypad device, or a card reader polled on its own background thread.
 * Ok_Click runs on the UI thread. It checks the receipt printer, asks SelfBFL for the patient's
 * queue entries, and shows them in a modal FrmReportMessge. Load starts one thread per reader that
 * is enabled in GlobalVariables.Self. The ID, social-security, medical-insurance and health-code
 * loops share four busy flags, so that only one of them reads at a time. The constructor also adds
 * a startup shortcut and removes an old Run registry value.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using NORTATRO.PELDEZA.Self.UserControls;
using NORTATRO.PELDEZA.Client.BFL;
using NORTATRO.PELDEZA.Client.Common;
using NORTATRO.PELDEZA.Drive.KMY350X;
using System.Threading;
using NORTATRO.PELDEZA.Drive.MELBELIO;
using NORTATRO.PELDEZA.Model;
using NORTATRO.PELDEZA.Model.Self;
using NORTATRO.PELDEZA.Drive.Dev.sfz_sz;
using NORTATRO.PELDEZA.Self.Help;
using NORTATRO.PELDEZA.Drive.DC_SSSE32;
using NORTATRO.PELDEZA.Drive.SDK;
using NORTATRO.PELDEZA.Drive.ElectronicHealthCard;
using System.Timers;
using Util;
using System.Xml;
using System.IO;
using NORTATRO.PELDEZA.Self.Client.TakeNumber;
using KanChang.Loger;

namespace NORTATRO.PELDEZA.Self.solvofen
{
    public partial class FrmReportMain : Form
    {
        private WJPrinter WjPrint = new WJPrinter();
        private SelfBFL selfBfl = new SelfBFL();
        private Thread _listeningCardNo;
        private Thread _listeningsbkCard;
        private Thread _listeningybkCard;
        private Thread _listeningEHCard;
        private Thread _listeningPasscode;
        /// <summary>
        /// Busy flags for the reader loops. Each loop skips a poll while its own flag is set. The
        /// four loops that start with _listening set or clear all four flags together. CardNo only
        /// touches _inCardNo.
        /// </summary>
        private bool _inCardNo = false;
        private bool _insbkCard = false;
        private bool _inybkCard = false;
        private bool _inEHCard = false;
        private bool _inPasscode = false;
        private static int _passCodePort = 0;
        private System.Timers.Timer _clearText = null;
        private bool _isConnectedServer = false;

        /// <summary>
        ///  重写窗体改变大小时的事件，修改面板左边距和顶边距
        /// </summary>
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);

            // Centres panel2 across the form and places it a fifth of the spare height from the
            // top. With the designer sizes (form 1542×913, panel 1518×617), x = 0.5×24 = 12 and y
            // = (int)(0.2×296) = 59.
            int x = (int)(0.5 * (this.Width - panel2.Width));

            int y = (int)(0.2 * (this.Height - panel2.Height));
            panel2.Location = new Point(x, y);
        }

        public FrmReportMain()
        {
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true); // 禁止擦除背景
            this.SetStyle(ControlStyles.DoubleBuffer, true); // 双缓冲

            InitializeComponent();

            ///设置标题显示
            if (GlobalVariables.Self.IsShowTips == 0)
            {
                // With tips hidden, label3 is hidden and the title and pad move into the middle of
                // panel2. (1518 − 682) / 2 = 418 centres the 682-pixel-wide pad.
                label1.Location = new Point(418, 41);
                numberPad_GZ1.Location = new Point(418, 105);
                label3.Visible = false;
            }
            


            if (GlobalVariables.Self.IsDebug)
            {
                // With this flag off, WinForms no longer throws when a control is read or written
                // from a thread other than the one that created it. The reader threads here read
                // and write the pad's text box.
                Control.CheckForIllegalCrossThreadCalls = false;
            }

            try
            {

                // Puts a shortcut to this executable in the all-users Startup folder.
                // CreateShortcut leaves an existing shortcut alone and returns false instead of
                // throwing, so a failure there does not reach the catch.
                CreateShortcut(Environment.GetFolderPath(Environment.SpecialFolder.CommonStartup), "自助报到机", Application.ExecutablePath, null, null);

                //删除mt220的开机启动
                Microsoft.Win32.RegistryKey fKeyC = Microsoft.Win32.Registry.LocalMachine;
                // CreateSubKey opens the Run key, creating it if missing. Passing false to
                // DeleteValue means an absent value is not an error. Any failure, for example
                // missing rights under HKLM, is logged and construction continues.
                Microsoft.Win32.RegistryKey fKey = fKeyC.CreateSubKey("Software\\Microsoft\\Windows\\CurrentVersion\\Run");
                fKey.DeleteValue("NORTATRO_SelfHelpQueue", false);
                fKey.Close();
                fKeyC.Close();
            }
            catch (Exception ex)
            {
                LogFactory.GetLogger("Error").Error(ex.ToString());
            }
        }

        private void _clearText_Elapsed(object sender, ElapsedEventArgs e)
        {
        }

        /// <summary>初始化线程以及连接服务规则
        /// 
        /// </summary>
        public void ThreadInit()
        {
            // Each enabled reader gets its own thread that polls forever. Which threads exist
            // depends on configuration only. They are background threads, so leaving the kiosk
            // ends the program.
            if (GlobalVariables.Self.IsShowSFZReadCard)
            {
                _listeningCardNo = new Thread(_listeningCardIdTimer_Tick) { IsBackground = true };
                _listeningCardNo.Start();
            }
            if (GlobalVariables.Self.IsShowSBKReadCard)
            {
                _listeningsbkCard = new Thread(_listeningsbkCardTimer_Tick) { IsBackground = true };
                _listeningsbkCard.Start();
            }
            if (GlobalVariables.Self.IsShowYBKReadCard)
            {
                _listeningybkCard = new Thread(_listeningybkCardTimer_Tick) { IsBackground = true };
                _listeningybkCard.Start();
            }
            if (GlobalVariables.Self.IsShowEHReadCard)
            {
                _listeningEHCard = new Thread(_listeningEHCardTimer_Tick) { IsBackground = true };
                _listeningEHCard.Start();
            }
            if (GlobalVariables.Self.IsShowPasscode)
            {
                _listeningPasscode = new Thread(Passcode) { IsBackground = true };
                _listeningPasscode.Start();
            }
            if (GlobalVariables.Self.IsShowCardNo)
            {
                // This thread is not stored in a field. Its loop tries two readers in turn and
                // guards itself only with _inCardNo.
                new Thread(CardNo) { IsBackground = true }.Start();
            }
        }

        /// <summary>监听身份证线程
        /// 
        /// </summary>
        public void _listeningCardIdTimer_Tick()
        {
            while (true)
            {
                //读卡放置事件重入
                if (!_inCardNo)
                {
                    try
                    {
                        // All four flags are claimed before the reader is opened. The other three
                        // loops then skip their polls for as long as this read takes.
                        _inCardNo = true;
                        _insbkCard = true;
                        _inybkCard = true;
                        _inEHCard = true;
                        Console.WriteLine("准备读取身份证基本信息");
                        YinanCardReader.PERSONINFOW personInfo;
                        string payCode;
                        YinanCardReader reader = new YinanCardReader();
                        reader.ReadCard(out personInfo, out payCode, 1001);
                        // Only a non-empty cardId starts a lookup. Any other result just ends this
                        // attempt, and the finally block releases the flags.
                        if (!string.IsNullOrEmpty(personInfo.cardId))
                        {
                            Console.WriteLine("身份证基本信息读取成功！" + personInfo.cardId);
                            // Ok_Click runs on the kiosk's thread and this worker thread waits while
                            // its dialog is open. During that time all four flags stay set, so no
                            // reader polls.
                            Ok_Click(personInfo.cardId);
                        }
                    }
                    catch (Exception ex)
                    {
                        LogFactory.GetLogger("Error").Error("发生错误时间:" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.ffffff") + Environment.NewLine + "错误内容:" + ex.ToString());
                    }
                    finally
                    {
                        // The flags are cleared even after an exception. If they stayed set, every
                        // reader loop sharing them would stop polling for good.
                        _inCardNo = false;
                        _insbkCard = false;
                        _inybkCard = false;
                        _inEHCard = false;
                    }
                }
                // The sleep sits outside the flag check. A loop that found the flags busy
                // therefore still waits 500 ms before it looks again.
                Thread.Sleep(500);
            }
        }
        /// <summary>监听社保卡线程
        /// 
        /// </summary>
        public void _listeningsbkCardTimer_Tick()
        {
            while (true)
            {
                //读卡放置事件重入
                if (!_insbkCard)
                {
                    try
                    {
                        _inCardNo = true;
                        _insbkCard = true;
                        _inybkCard = true;
                        _inEHCard = true;
                        Console.WriteLine("准备读取社保卡内基本信息");
                    //读取社保卡
                        Drive.Dev.sbk1.sbkReader sbk = new Drive.Dev.sbk1.sbkReader();
                        // This reader returns the card number string directly. A null or empty
                        // result means there is nothing to look up on this pass.
                        String SBCardNo = sbk.ReadCard();
                        if (!string.IsNullOrEmpty(SBCardNo))
                        {
                            Console.WriteLine("读取社保卡内基本信息成功！" + SBCardNo);
                            Ok_Click(SBCardNo);
                        }
                    }
                    catch (Exception ex)
                    {
                        LogFactory.GetLogger("Error").Error("发生错误时间:" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.ffffff") + Environment.NewLine + "错误内容:" + ex.ToString());
                    }
                    finally
                    {
                        _inCardNo = false;
                        _insbkCard = false;
                        _inybkCard = false;
                        _inEHCard = false;
                    }
                }
                Thread.Sleep(500);
            }
        }
        /// <summary>监听医保卡线程
        /// 
        /// </summary>
        public void _listeningybkCardTimer_Tick()
        {
            while (true)
            {
                //读卡放置事件重入
                if (!_inybkCard)
                {
                    try
                    {
                        _inCardNo = true;
                        _insbkCard = true;
                        _inybkCard = true;
                        _inEHCard = true;
                        Console.WriteLine("准备读取医保卡内基本信息");
                        //读取医保卡
                        Drive.MELBELIO.Mwic_32_Dev mwic_32_Dev = new Drive.MELBELIO.Mwic_32_Dev();
                        String ybCardNo = mwic_32_Dev.ReadCardInfo();
                        if (!string.IsNullOrEmpty(ybCardNo))
                        {
                            Console.WriteLine("读取医保卡内基本信息成功！" + ybCardNo);
                            // The reader returns a '|'-separated record, and the card number is
                            // its fourth field: "a|b|c|123|…" becomes "123". A record with fewer
                            // than four fields throws IndexOutOfRangeException, which is logged,
                            // and polling continues.
                            ybCardNo = ybCardNo.Split('|')[3];
                            Console.WriteLine("医保卡读取成功！卡号为：" + ybCardNo);
                            Ok_Click(ybCardNo);
                        }
                    }
                    catch (Exception ex)
                    {
                        LogFactory.GetLogger("Error").Error("发生错误时间:" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.ffffff") + Environment.NewLine + "错误内容:" + ex.ToString());
                    }
                    finally
                    {
                        _inCardNo = false;
                        _insbkCard = false;
                        _inybkCard = false;
                        _inEHCard = false;
                    }
                }
                Thread.Sleep(500);
            }
        }
        public void _listeningEHCardTimer_Tick()
        {
            while (true)
            {
                //读卡放置事件重入
                if (!_inEHCard)
                {
                    try
                    {
                        _inCardNo = true;
                        _insbkCard = true;
                        _inybkCard = true;
                        _inEHCard = true;
                        // No hardware is read here. The loop takes whatever text is in the pad's
                        // box and, if it is non-empty, passes it to getCardNo every 500 ms. Only a
                        // non-empty result goes to Ok_Click.
                        String content = numberPad_GZ1.maskTextBox1.Text;
                        if (content.Length > 0)
                        {
                            Console.WriteLine("准备读取电子健康码内基本信息");
                            //读取电子健康卡
                            ElectronicHealthCard electronicHealthCard = new ElectronicHealthCard();
                            String ehCardNo = electronicHealthCard.getCardNo(content);
                            if (!string.IsNullOrEmpty(ehCardNo))
                            {
                                Console.WriteLine("读取电子健康码内基本信息成功！" + ehCardNo);
                                Ok_Click(ehCardNo);
                        }
                        }
                    }
                    catch (Exception ex)
                    {
                        LogFactory.GetLogger("Error").Error("发生错误时间:" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.ffffff") + Environment.NewLine + "错误内容:" + ex.ToString());
                    }
                    finally
                    {
                        _inCardNo = false;
                        _insbkCard = false;
                        _inybkCard = false;
                        _inEHCard = false;
                    }
                }
                Thread.Sleep(500);
            }
        }
        /// <summary>
        /// Writes a .lnk through WSH only when no file with that name exists, so an existing
        /// shortcut is kept even if it points elsewhere. Returns true whether or not a shortcut was
        /// written, and false when any step throws.
        /// </summary>
        public static bool CreateShortcut(string directory, string shortcutName, string targetPath, string description = null, string iconLocation = null)
        {
            try
            {
                // 判断文件夹是否存在，不存在则创建
                if (!Directory.Exists(directory))
                {
                    Directory.CreateDirectory(directory);
                }

                // 快捷方式的文件名
                string shortcutPath = Path.Combine(directory, string.Format("{0}.lnk", shortcutName));
                
                // The file name is shortcutName plus ".lnk". For the constructor's call, the
                // result is the Startup folder path followed by the shortcut name and ".lnk".
                if (!System.IO.File.Exists(shortcutPath))
                {
                    // 通过 WSH（Windows Script Host） 创建快捷方式
                    var shell = new IWshRuntimeLibrary.WshShell();
                    // 设置快捷方式的目标所在的位置(源程序完整路径)
                    var shortcut = (IWshRuntimeLibrary.IWshShortcut)shell.CreateShortcut(shortcutPath);
                    // The working directory is set to the executable's folder. The icon falls back
                    // to targetPath when iconLocation is blank, which is the case for the
                    // constructor's null argument.
                    shortcut.TargetPath = targetPath;

                    // 设置应用程序的工作目录
                    // 当用户没有指定一个具体的目录时，快捷方式的目标应用程序将使用该属性所指定的目录来装载或保存文件。
                    shortcut.WorkingDirectory = Path.GetDirectoryName(targetPath);

                    // 设置快捷方式的显示窗体状态
                    // 目标应用程序的窗口状态分为默认、最大化和最小化三种状态
                    shortcut.WindowStyle = 0x1;

                    // 设置快捷方式的描述
                    shortcut.Description = description;

                    // 可以自定义快捷方式图标
                    // 快捷方式图标
                    shortcut.IconLocation = String.IsNullOrWhiteSpace(iconLocation) ? targetPath : iconLocation;

                    // 把快捷方式保存到硬盘
                    shortcut.Save();
                }
                return true;
            }
            catch
            {
            }
            return false;
        }

        /// <summary>
        /// Builds the same "&lt;name&gt;.lnk" path as CreateShortcut and deletes that file. A
        /// missing folder or file means there is nothing to do.
        /// </summary>
        private void DeleteShortcut(string directory, string shortcutName, string targetPath)
        {
            if (!Directory.Exists(directory))
                return;
            // 快捷方式的文件名
            string shortcutPath = Path.Combine(directory, string.Format("{0}.lnk", shortcutName));
            if (System.IO.File.Exists(shortcutPath))
            {
                System.IO.File.Delete(shortcutPath);
            }
        }

        /// <summary>
        /// Each pass first asks the medical-insurance reader. Only when that returns nothing does
        /// it call DC_SSSE32_Dev, whose reply is XML. Both paths end in Ok_Click, which blocks this
        /// thread while its dialog is open.
        /// </summary>
        public void CardNo()
        {
            Console.WriteLine("CardNo");
            while (true)
            {
                //读卡放置事件重入
                if (!_inCardNo)
                {
                    try
                    {
                        _inCardNo = true;
                        Console.WriteLine("准备读取医保卡内基本信息");
                        //读取医保卡
                        Mwic_32_Dev mwic_32_Dev = new Mwic_32_Dev();
                        String ybCardNo = mwic_32_Dev.ReadCardInfo();
                        if (!string.IsNullOrEmpty(ybCardNo))
                        {
                            Console.WriteLine("医保卡读取成功！解密后为：" + ybCardNo);
                            // Same record layout as in _listeningybkCardTimer_Tick: the card
                            // number is the fourth '|' field.
                            ybCardNo = ybCardNo.Split('|')[3];
                            Console.WriteLine("医保卡读取成功！卡号为：" + ybCardNo);

                            Ok_Click(ybCardNo);
                        }
                        else
                        {
                            Console.WriteLine("准备读取社保卡内基本信息");
                            // Three 2048-character buffers are passed as outputs for the native
                            // call to fill. Only retInfo is parsed; Data_Name is just written to
                            // the console.
                            StringBuilder retInfo = new StringBuilder(2048);
                            StringBuilder Data_Name = new StringBuilder(2048);
                            StringBuilder Data_Text = new StringBuilder(2048);
                            if (DC_SSSE32_Dev.ReadCardInfo(retInfo, Data_Name, Data_Text, "AUTO"))
                            {
                                ybCardNo = retInfo.ToString();
                                Console.WriteLine("社保卡内基本信息1：" + ybCardNo);
                                Console.WriteLine("社保卡内基本信息2：" + Data_Name.ToString());
                                XmlDocument xdoc = new XmlDocument();
                                // With no resolver, LoadXml does not fetch external DTDs or
                                // entities named in the reader's text.
                                xdoc.XmlResolver = null;
                                //卡类别是数字格式，需要替换
                                ybCardNo = ybCardNo.Replace("<1001", "<c").Replace("</1001", "</c");
                                xdoc.LoadXml(ybCardNo);
                                
                                // If the root is not "c", SelectSingleNode returns null and
                                // reading ChildNodes throws. The catch below logs that, and the
                                // next pass tries again.
                                XmlNodeList nodeall = xdoc.SelectSingleNode("c").ChildNodes;
                                
                                foreach (XmlNode nod in nodeall)
                                {
                                    //取出各个节点的值
                                    if (nod.Name == "卡号")
                                    {

                                        // Takes the text of the first 卡号 element, and break stops
                                        // the scan, so only one lookup is made per card. An empty
                                        // element has no FirstChild and throws.
                                        ybCardNo = nod.FirstChild.Value;
                                        Console.WriteLine("社保卡读取成功！卡号为：" + ybCardNo);
                                        Ok_Click(ybCardNo);
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        LogFactory.GetLogger("Error").Error("发生错误时间:" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.ffffff") + Environment.NewLine + "错误内容:" + ex.ToString());
                    }
                    finally
                    {
                        // Only _inCardNo is released here, matching the single flag this loop
                        // sets.
                        _inCardNo = false;
                    }
                }
                Thread.Sleep(500);
            }
        }

        /// <summary>
        /// Owns the keypad device. It opens port 1 at 9600 if it is closed, sends the Disable
        /// control, and then polls key presses while the port stays open. Enter and Esc close the
        /// port, which ends the inner loop; the outer loop then reopens the port for the next
        /// entry. Any exception is logged, the port is closed, and the outer loop starts again.
        /// </summary>
        public void Passcode()
        {
            while (true)
            {
                try
                {
                    if (!KMY350X_Dev.PortStatus)
                        KMY350X_Dev.OpenPort(1, 9600);
                    KMY350X_Dev.KeyboardControl((int)KeyBoardControl.Disable);
                    while (KMY350X_Dev.PortStatus)
                    {
                        StringBuilder codeStrBuilder = new StringBuilder();
                        if (KMY350X_Dev.ScoutKeyPress(codeStrBuilder) == 0)
                        {
                            // Only a two-character reply is parsed as hex. Anything else becomes
                            // "00", which matches no case and is ignored. For example, "35" parses
                            // to 0x35 and appends "5". Two non-hex characters make Convert.ToByte
                            // throw.
                            switch (Convert.ToByte(codeStrBuilder.ToString().Length == 2 ? codeStrBuilder.ToString() : "00", 16))
                            {
                                // The ASCII codes 0x30–0x39 append the digits 0–9, and 0x2E
                                // appends '.'.
                                case 0x30: numberPad_GZ1.maskTextBox1.Text += "0";
                                    break;
                                case 0x31: numberPad_GZ1.maskTextBox1.Text += "1";
                                    break;
                                case 0x32: numberPad_GZ1.maskTextBox1.Text += "2";
                                    break;
                                case 0x33: numberPad_GZ1.maskTextBox1.Text += "3";
                                    break;
                                case 0x34: numberPad_GZ1.maskTextBox1.Text += "4";
                                    break;
                                case 0x35: numberPad_GZ1.maskTextBox1.Text += "5";
                                    break;
                                case 0x36: numberPad_GZ1.maskTextBox1.Text += "6";
                                    break;
                                case 0x37: numberPad_GZ1.maskTextBox1.Text += "7";
                                    break;
                                case 0x38: numberPad_GZ1.maskTextBox1.Text += "8";
                                    break;
                                case 0x39: numberPad_GZ1.maskTextBox1.Text += "9";
                                    break;
                                // 0x08 (ASCII backspace) empties the whole entry rather than
                                // removing one character.
                                case 0x08: numberPad_GZ1.maskTextBox1.Text = string.Empty;
                                    break;
                                case 0x2E: numberPad_GZ1.maskTextBox1.Text += ".";
                                    break;
                                // Enter (0x0D) re-enables the keys and closes the port first, so
                                // the inner loop ends after this pass. It then submits the typed
                                // text through Ok_Click and focuses the pad's first field. The
                                // text itself is left in the box.
                                case 0x0D: KMY350X_Dev.KeyboardControl((int)KeyBoardControl.Enable);
                                    KMY350X_Dev.ClosePort();
                                    Ok_Click(numberPad_GZ1.maskTextBox1.Text);
                                    numberPad_GZ1.SetFocus(0);
                                    break;
                                case 0x21:   //shift上挡键
                                case 0x22:   //shift下挡键
                                    break;
                                // Esc (0x1B) ends the session like Enter does, but clears the
                                // entry instead of submitting it.
                                case 0x1B: KMY350X_Dev.KeyboardControl((int)KeyBoardControl.Enable);
                                    KMY350X_Dev.ClosePort();
                                    numberPad_GZ1.maskTextBox1.Text = string.Empty;
                                    numberPad_GZ1.SetFocus(0);
                                    break;
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    LogFactory.GetLogger("Error").Error(ex.ToString());
                    KMY350X_Dev.ClosePort();
                }
            }
        }

        /// <summary>
        /// Shared by the keypad OK button and every card reader, whose threads hand it to the
        /// kiosk's thread. Returns whether the queue lookup succeeded.
        /// </summary>
        private bool Ok_Click(string cardNo)
        {
            // Calls from reader threads are re-sent to the UI thread with the same card number.
            // Invoke returns object, so the bool from that run is unboxed here for the calling
            // thread.
            if (InvokeRequired)
            {
                return (bool)Invoke(new UserControls.NumberPad.OkBtn(Ok_Click), cardNo);
            }
            // When printing is on, the queue is only queried if the printer status is 0x10 or
            // 0x18. Status 0x38 shows the message asking for paper, and any other value shows the
            // reset message; both return false.
            if (GlobalVariables.Self.IsShowPrint)
            {
                int status = WjPrint.GetPrinterStatus();
                if (status == 0x38)
                {
                    txtMsg.Text = "打印机无纸,请联系管理员添加纸后操作";
                    return false;
                }
                else if (status == 0x10 || status == 0x18)
                {
                    ;//ok
                }
                else
                {
                    txtMsg.Text = "打印机其他异常,请联系管理员对打印机复位";
                    return false;
                }
            }

            // DepartmentID falls back to "All" when SelfDepID is null or empty. For example,
            // SelfDepID "" sends "All". The card number goes in PatiInfoID.
            ReturnSelfModel ret = selfBfl.GetSelfQueue(new Param
            {
                DepartmentID = (string.IsNullOrEmpty(GlobalVariables.Self.SelfDepID) ? "All" : GlobalVariables.Self.SelfDepID),
                PatiInfoID = cardNo,
            });

            if (ret.IsSuccess)
            {
                txtMsg.Text = string.Empty;
                // On success, the message line is cleared and the rows, info and card number are
                // shown modally. InData is set before ShowDialog, so the dialog has the pad text
                // when it opens. The method returns only after the dialog is closed.
                FrmReportMessge frm = new FrmReportMessge(ret.Rows, ret.Info, cardNo);
                frm.InData = numberPad_GZ1.maskTextBox1.Text;
                frm.ShowDialog();
            }
            else
            {
                // On failure, the service's Msg appears in the bottom banner and the pad text is
                // kept.
                txtMsg.Text = ret.Msg;
            }
            return ret.IsSuccess;
        }
        private void FrmReportMain_Load(object sender, EventArgs e)
        {
            txtHbName.Text = GlobalVariables.Self.HospitalName;
            // The pad's OK button calls Ok_Click directly on the UI thread, so its Invoke branch
            // is skipped.
            numberPad_GZ1.OkBtnClick += new UserControls.NumberPad.OkBtn(Ok_Click);

            // Reader threads start in Load rather than in the constructor, so the window handle
            // already exists when a thread first reaches Invoke through Ok_Click.
            ThreadInit();
            _clearText = new System.Timers.Timer()
            {
                Interval = 7000,
                AutoReset = false,
                Enabled = true,
            };
            _clearText.Elapsed += new System.Timers.ElapsedEventHandler(_clearText_Elapsed);

            ConfigsBFL LocalBfl = new ConfigsBFL(true);
            Param _localconfigparam = new Param();
            _localconfigparam.DepartmentID = (string.IsNullOrEmpty(GlobalVariables.Self.SelfDepID) ? "" : GlobalVariables.Self.SelfDepID);
        }

        private void label4_Click(object sender, EventArgs e)
        {
            // label4 is a 30-pixel strip with no text at the right end of the top banner. Clicking
            // it closes the whole program.
            Application.Exit();
        }

        private void panel2_Paint(object sender, PaintEventArgs e)
        {
        }
    }
}
