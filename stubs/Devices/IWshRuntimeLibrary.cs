// Stand-in for the Windows Script Host shortcut library: Save writes a small text file at the
// shortcut's path naming its target.
using System;
using System.IO;

namespace IWshRuntimeLibrary
{
    public interface IWshShortcut
    {
        string TargetPath { get; set; }
        string WorkingDirectory { get; set; }
        int WindowStyle { get; set; }
        string Description { get; set; }
        string IconLocation { get; set; }
        void Save();
    }

    public class WshShell
    {
        public object CreateShortcut(string path)
        {
            return new WshShortcut(path);
        }
    }

    public class WshShortcut : IWshShortcut
    {
        private readonly string path;

        public WshShortcut(string path)
        {
            this.path = path;
        }

        public string TargetPath { get; set; }
        public string WorkingDirectory { get; set; }
        public int WindowStyle { get; set; }
        public string Description { get; set; }
        public string IconLocation { get; set; }

        public void Save()
        {
            // Writes plain text with the target and working directory, unlike Windows Script Host,
            // which saves a binary shell link.
            File.WriteAllText(path, "[Shortcut]" + Environment.NewLine + "Target=" + TargetPath + Environment.NewLine + "WorkingDirectory=" + WorkingDirectory + Environment.NewLine);
        }
    }
}
