/*
 * Starts the kiosk program. It sets WinForms rendering defaults and hooks two process-wide
 * exception handlers that write to the "Error" logger. It then runs, as the message loop, the
 * single main form that matches the configured RunClient mode. If the mode matches none of the
 * branches, Main returns without showing a window and the process ends.
 */
using System;
using System.Windows.Forms;
using Util;
using NORTATRO.PELDEZA.Self.Client.TakeNumber;
using KanChang.Loger;
using NORTATRO.PELDEZA.Self.HelpClient;
using NORTATRO.PELDEZA.Self.NewCheckIn;

namespace NORTATRO.PELDEZA.Self
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            // Both calls must come before any window is created, because
            // SetCompatibleTextRenderingDefault throws once a form exists.
            Application.SetCompatibleTextRenderingDefault(false);
            // ThreadException handles exceptions thrown on the UI thread. After this handler
            // returns, the message loop keeps running, so the kiosk screen stays up.
            Application.ThreadException += Application_ThreadException;
            // UnhandledException handles exceptions from other threads. It can only log them, and
            // the process still terminates afterwards.
            AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;

            //如果是客户端模式
            if (GlobalVariables.Self.RunClient == (int)RunClient.Client)
            {
                // Each branch compares the mode with one RunClient enum value in turn.
                // Application.Run blocks until the chosen form closes.
                Application.Run(new Pharmacy.FrmPharmacySelfMain());
            }

            else if (GlobalVariables.Self.RunClient == (int)RunClient.HelperClient)
            {
                Application.Run(new PharmacySelefHelpClient());
            }

            //如果是自助报到模式
            else if (GlobalVariables.Self.RunClient == (int)RunClient.solvofen)
            {
                Application.Run(new NORTATRO.PELDEZA.Self.solvofen.FrmReportMain());
            }

            //如果是新建自助签到模式
            else if (GlobalVariables.Self.RunClient == (int)RunClient.NewCheckIn)
            {
                Application.Run(new frmCheckInMain());
            }


            else if (GlobalVariables.Self.RunClient == (int)RunClient.TakeNumber1)
            {
                Application.Run(new FrmTakeNumber());
            }

            else if (GlobalVariables.Self.RunClient == (int)RunClient.TakeNumber4Clinic)
            {
                Application.Run(new Client.TakeNumber4Clinic.FrmTakeNumber4Clinic());
            }

            else if (GlobalVariables.Self.RunClient == (int)RunClient.TakeNumber_WuZhou)
            {
                Application.Run(new FrmTakeNumber_WuZhou());
            }
        }

        #region 错误捕获
        /// <summary>捕获未知异常
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void Application_ThreadException(object sender, System.Threading.ThreadExceptionEventArgs e)
        {
            LogFactory.GetLogger("Error").Error("时间:" + DateTime.Now.ToDateTimeString() + Environment.NewLine + "错误描述:" + e.Exception.Message + Environment.NewLine + e.Exception.InnerException);
        }

        private static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            // ExceptionObject need not be an Exception. In that case the 'as' cast gives null and
            // the logged text ends after the description label.
            Exception ex = e.ExceptionObject as Exception;
            LogFactory.GetLogger("Error").Error("时间:" + DateTime.Now.ToDateTimeString() + Environment.NewLine + "错误描述:" + ex);
        }
        #endregion 错误捕获
    }
}
