/*
 * Shows a single topmost loading form on its own background STA thread and closes it later from
 * another thread. ShowLoadingScreen starts that thread and blocks until the form's Shown event
 * fires. The form runs a modal loop on that thread, so CloseForm uses Invoke to run
 * CloseFormInternal there, either at once or after a countdown in seconds. The static loadingForm
 * reference, guarded by syncLock, is the shared state: non-null means a form is up, and clearing
 * it lets the next call create a new one.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using KanChang.Loger;
using NORTATRO.PELDEZA.Self.NewCheckIn;

namespace NORTATRO.PELDEZA.Self.Help
{
    public class LoadingHelper
    {
        private static frmLoading loadingForm = null;

        private static readonly object syncLock = new object();

        /// <summary>
        /// Auto-reset, so each Set releases one waiting ShowLoadingScreen.
        /// </summary>
        private static readonly AutoResetEvent shown = new AutoResetEvent(false);

        public static void ShowLoadingScreen()
        {
            lock (syncLock)
            {
                //在单独的线程中显示加载窗体
                if (loadingForm != null) return;

                Thread thread = new Thread(new ThreadStart(ShowForm));
                thread.IsBackground = true;
                // WinForms windows need an STA thread; the background flag keeps this thread from
                // holding the process open.
                thread.SetApartmentState(ApartmentState.STA);
                thread.Start();
                // Returns once the form is shown, so a second call or a CloseForm that follows finds
                // it with its window.
                shown.WaitOne();
            }
        }

        private static void ShowForm()
        {
            // Closes and drops any form still referenced before creating a new one.
            if (loadingForm != null)
            {
                loadingForm.closeOrder();
                loadingForm = null;
            }
            loadingForm = new frmLoading();
            loadingForm.TopMost = true;
            loadingForm.Shown += (o, e) => shown.Set();
            // ShowDialog keeps this thread in the form's message loop until it closes, which is
            // what lets Invoke run work on it.
            loadingForm.ShowDialog();
        }

        public static void CloseForm(bool isdelayClose, int delayCloseTime)
        {
            if (isdelayClose)
            {
                // A System.Windows.Forms.Timer raises Tick through the creating thread's message
                // loop, so the caller needs one; the count drops by one per second, e.g. 3 closes
                // on the third tick, and it reaches zero only when it starts positive.
                System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
                int ColseTime = delayCloseTime;
                timer.Interval = 1000;
                timer.Tick += (o, ee) =>
                    {
                        try
                        {
                            ColseTime--;
                            if (ColseTime == 0)
                            {
                                timer.Dispose();
                                System.Threading.Thread.Sleep(50);
                                if (loadingForm != null)
                                {
                                    lock (syncLock)
                                    {
                                        System.Threading.Thread.Sleep(50);
                                        if (loadingForm != null)
                                        {
                                            System.Threading.Thread.Sleep(50);
                                            // Invoke runs the close on the form's own thread and
                                            // waits for it to finish.
                                            loadingForm.Invoke(new CloseDelegate(CloseFormInternal));
                                        }
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            LogFactory.GetLogger("Error").Error(ex.ToString());
                        }
                        finally
                        {

                        }
                    };
                timer.Start();
            }
            else
            {
                // 等待一定时间看窗体是否已经被创建
                System.Threading.Thread.Sleep(50);
                // 如果窗体被创建是被执行.
                if (loadingForm != null)
                {
                    // 这一块代码要锁定
                    lock (syncLock)
                    {
                        // 等待一定时间看窗体是否已经完全被创建
                        System.Threading.Thread.Sleep(50);

                        // 如果窗体已经完全被创建则被执行.
                        if (loadingForm != null)
                        {
                            // 等待一定时间以确保窗体完全被创建.
                            System.Threading.Thread.Sleep(50);
                            // 通过Invoke让窗体所在线程关闭窗体
                            loadingForm.Invoke(new CloseDelegate(CloseFormInternal));
                        }

                    }

                }
            }

        }

        private delegate void CloseDelegate();

        /// <summary>
        /// Runs on the form's thread; clearing the reference afterwards lets ShowLoadingScreen show
        /// a new form.
        /// </summary>
        private static void CloseFormInternal()
        {
            loadingForm.closeOrder();
            loadingForm = null;
        }

    }
}
