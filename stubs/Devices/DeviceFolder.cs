// Stand-in helper: the folder through which the device stand-ins talk to a person trying the
// program (environment variable PELDEZA_DEVICE_DIR, default "devices" in the working directory).
using System;
using System.IO;

namespace NORTATRO.PELDEZA.Stubs
{
    public static class DeviceFolder
    {
        public static string Path
        {
            get
            {
                string dir = Environment.GetEnvironmentVariable("PELDEZA_DEVICE_DIR");
                if (string.IsNullOrEmpty(dir)) dir = System.IO.Path.Combine(Environment.CurrentDirectory, "devices");
                Directory.CreateDirectory(dir);
                return dir;
            }
        }

        public static string File(string name)
        {
            return System.IO.Path.Combine(Path, name);
        }

        /// <summary>The file's text, trimmed, then the file is deleted (the card is taken out); null while it is absent.</summary>
        public static string Take(string name)
        {
            string path = File(name);
            if (!System.IO.File.Exists(path)) return null;
            string text = System.IO.File.ReadAllText(path).Trim();
            System.IO.File.Delete(path);
            return text;
        }
    }
}
