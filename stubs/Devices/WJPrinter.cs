// Stand-in for the ticket printer's status call: the number in the device folder's file
// "printer_status", or 16 (ready) when there is none. 56 means out of paper.
using System.IO;
using NORTATRO.PELDEZA.Stubs;

namespace NORTATRO.PELDEZA.Self.Help
{
    public class WJPrinter
    {
        public int GetPrinterStatus()
        {
            string path = DeviceFolder.File("printer_status");
            int status;
            return File.Exists(path) && int.TryParse(File.ReadAllText(path).Trim(), out status) ? status : 16;
        }
    }
}
