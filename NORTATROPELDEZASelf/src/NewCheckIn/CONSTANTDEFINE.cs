/*
 * Declares a parameterless, void delegate type, SetUISomeInfo.
 */
namespace NORTATRO.PELDEZA.Self.NewCheckIn
{
    class CONSTANTDEFINE
    {
        //---信息通用设置按钮
        public delegate void SetUISomeInfo();


     }
}
