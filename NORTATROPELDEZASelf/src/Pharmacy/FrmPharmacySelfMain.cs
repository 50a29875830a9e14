namespace NORTATRO.PELDEZA.Self.Pharmacy
{
    /// <summary>客户端模式：即自助报到界面</summary>
    public class FrmPharmacySelfMain : solvofen.FrmReportMain
    {
    }
}
