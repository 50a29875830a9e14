namespace NORTATRO.PELDEZA.Self.NewCheckIn
{
    /// <summary>新建自助签到模式：即自助报到界面</summary>
    public class frmCheckInMain : solvofen.FrmReportMain
    {
    }
}
