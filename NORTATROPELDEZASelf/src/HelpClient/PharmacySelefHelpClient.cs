namespace NORTATRO.PELDEZA.Self.HelpClient
{
    /// <summary>辅助客户端模式：即自助报到界面</summary>
    public class PharmacySelefHelpClient : solvofen.FrmReportMain
    {
    }
}
