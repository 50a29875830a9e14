// Stand-ins for the kiosk's card readers. Each returns what its file in the device folder holds
// and deletes the file (the card is taken out); nothing while the file is absent.
//   idcard  - ID card number (YinanCardReader)
//   sbkcard - social security card number (sbkReader)
//   ybkcard - insurance card info "a|b|c|cardno" (Mwic_32_Dev)
//   sscard  - social security card XML, e.g. <1001><卡号>10001</卡号></1001> (DC_SSSE32_Dev)
using System.Text;
using NORTATRO.PELDEZA.Stubs;

namespace NORTATRO.PELDEZA.Drive.Dev.sfz_sz
{
    public class YinanCardReader
    {
        public struct PERSONINFOW
        {
            public string cardId;
        }

        public int ReadCard(out PERSONINFOW personInfo, out string payCode, int port)
        {
            personInfo = new PERSONINFOW { cardId = DeviceFolder.Take("idcard") };
            payCode = string.Empty;
            return personInfo.cardId == null ? -1 : 0;
        }
    }
}

namespace NORTATRO.PELDEZA.Drive.Dev.sbk1
{
    public class sbkReader
    {
        public string ReadCard()
        {
            return DeviceFolder.Take("sbkcard");
        }
    }
}

namespace NORTATRO.PELDEZA.Drive.MELBELIO
{
    public class Mwic_32_Dev
    {
        public string ReadCardInfo()
        {
            return DeviceFolder.Take("ybkcard");
        }
    }
}

namespace NORTATRO.PELDEZA.Drive.DC_SSSE32
{
    public static class DC_SSSE32_Dev
    {
        public static bool ReadCardInfo(StringBuilder retInfo, StringBuilder dataName, StringBuilder dataText, string cardType)
        {
            string xml = DeviceFolder.Take("sscard");
            if (xml == null) return false;
            retInfo.Append(xml);
            return true;
        }
    }
}
