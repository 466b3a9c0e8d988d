// Plain stand-in for the Windows Script Host interop (IWshRuntimeLibrary): a shortcut is saved as a small text file of its settings, not as a Windows .lnk.
using System.IO;

namespace IWshRuntimeLibrary
{
    public interface IWshShell_Class
    {
        object CreateShortcut(string PathLink);
    }

    public class IWshShell_ClassClass : IWshShell_Class
    {
        public object CreateShortcut(string PathLink)
        {
            return new IWshShortcut_Class(PathLink);
        }
    }

    public class IWshShortcut_Class
    {
        public IWshShortcut_Class(string fullName)
        {
            FullName = fullName;
        }

        public string FullName { get; private set; }
        public string TargetPath { get; set; }
        public string WorkingDirectory { get; set; }
        public int WindowStyle { get; set; }
        public string Description { get; set; }
        public string IconLocation { get; set; }

        public void Save()
        {
            File.WriteAllLines(FullName, new string[]
            {
                "TargetPath=" + TargetPath,
                "WorkingDirectory=" + WorkingDirectory,
                "WindowStyle=" + WindowStyle,
                "Description=" + Description,
                "IconLocation=" + IconLocation,
            });
        }
    }
}
