// Stand-in for the electronic health card service: the scanned code is taken as the card number,
// and each upload is appended to the device folder's file "health_card_uploads".
using System;
using System.IO;
using NORTATRO.PELDEZA.Stubs;

namespace NORTATRO.PELDEZA.Drive.ElectronicHealthCard
{
    public class ElectronicHealthCard
    {
        public string getCardNo(string code)
        {
            return code;
        }

        public int asynQRcodeStaticVerify(string data, ref string outData)
        {
            File.AppendAllText(DeviceFolder.File("health_card_uploads"), data + Environment.NewLine);
            outData = string.Empty;
            return 1;
        }
    }
}
