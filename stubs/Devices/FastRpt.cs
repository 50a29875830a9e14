// Stand-in for the ticket report printer: writes each ticket as a new file "ticket_*.txt" in the
// device folder, one "field=value" a line, after a "template=" line naming the report file.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using NORTATRO.PELDEZA.Stubs;

namespace NORTATRO.PELDEZA.RptManager
{
    public class FastRpt
    {
        private static int count;

        public int Print(string template, Dictionary<string, string> fields, object printerName, ref string msg)
        {
            StringBuilder text = new StringBuilder("template=" + template + Environment.NewLine);
            foreach (KeyValuePair<string, string> field in fields)
            {
                text.Append(field.Key).Append('=').Append(field.Value).Append(Environment.NewLine);
            }
            string name = string.Format("ticket_{0:yyyyMMddHHmmssfff}_{1}.txt", DateTime.Now, System.Threading.Interlocked.Increment(ref count));
            File.WriteAllText(DeviceFolder.File(name), text.ToString(), new UTF8Encoding(false));
            msg = string.Empty;
            return 0;
        }
    }
}
