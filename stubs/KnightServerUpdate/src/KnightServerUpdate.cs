// Stand-in for KnightServerUpdate.exe, the server updater that 002 (AutoUpdate.exe) downloads into %Temp%\KnightUpdate\ and starts:
// it updates nothing; it writes one line saying that it ran into KnightServerUpdate.exe.log beside itself, and exits.
using System;
using System.IO;
using System.Reflection;

namespace KnightServerUpdate
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            string exe = Assembly.GetEntryAssembly().Location;
            File.AppendAllText(exe + ".log", string.Format("{0:u} {1} ran\n", DateTime.Now, exe));
        }
    }
}
