// Stand-in for the KMY350X keypad: each ScoutKeyPress takes the next two-hex-digit key code
// (e.g. 31 for "1", 0D for Enter) from the device folder's file "keypad", one a line.
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using NORTATRO.PELDEZA.Stubs;

namespace NORTATRO.PELDEZA.Drive.SDK
{
    public enum KeyBoardControl
    {
        Enable = 1,
        Disable = 2,
    }
}

namespace NORTATRO.PELDEZA.Drive.KMY350X
{
    public static class KMY350X_Dev
    {
        public static bool PortStatus { get; private set; }

        public static int OpenPort(int port, int baud)
        {
            PortStatus = true;
            return 0;
        }

        public static void ClosePort()
        {
            PortStatus = false;
        }

        public static int KeyboardControl(int mode)
        {
            return 0;
        }

        /// <summary>0 and the key code when a key is waiting; otherwise waits a moment (as the pad does) and returns 1.</summary>
        public static int ScoutKeyPress(StringBuilder code)
        {
            string path = DeviceFolder.File("keypad");
            string[] lines = File.Exists(path) ? File.ReadAllLines(path).Where(l => l.Trim().Length > 0).ToArray() : new string[0];
            if (lines.Length == 0)
            {
                Thread.Sleep(100);
                return 1;
            }
            code.Append(lines[0].Trim());
            File.WriteAllLines(path, lines.Skip(1));
            return 0;
        }
    }
}
