/*
 * A loading window that other threads may close: closeOrder runs itself again on the window's own
 * thread through Invoke and then closes.
 */
namespace NORTATRO.PELDEZA.Self.NewCheckIn
{
    /// <summary>加载中窗口，由 LoadingHelper 在自己的线程中显示，closeOrder 关闭它</summary>
    public class frmLoading : solvofen.FrmShowMsg
    {
        public frmLoading() : base("正在加载，请稍候...")
        {
        }

        public void closeOrder()
        {
            if (InvokeRequired)
            {
                Invoke(new CONSTANTDEFINE.SetUISomeInfo(closeOrder));
                return;
            }
            Close();
        }
    }
}
