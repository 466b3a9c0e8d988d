// Stand-in for SevenZipSharp (SevenZip namespace): the members Core's FileZip calls, handing on to the 7-Zip command line (7z, p7zip) instead of 7z.dll.
using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

namespace SevenZip
{
    public enum CompressionLevel { None, Fast, Low, Normal, High, Ultra }

    public enum OutArchiveFormat { SevenZip, Zip, GZip, BZip2, Tar, XZ }

    public class ProgressEventArgs : EventArgs
    {
        public ProgressEventArgs(byte percentDone, byte percentDelta)
        {
            PercentDone = percentDone;
            PercentDelta = percentDelta;
        }

        public byte PercentDone { get; private set; }
        public byte PercentDelta { get; private set; }
    }

    /// <summary>
    /// Runs 7z and reports the percentages it prints (-bsp1) as progress events.
    /// </summary>
    internal static class SevenZipCommand
    {
        /// <summary>
        /// The 7-Zip program; SetLibraryPath only records the dll, the command line stays 7z.
        /// </summary>
        internal static string Program = "7z";

        internal static string Quote(string path)
        {
            // 7z on Linux takes '/' as the separator only.
            if (Path.DirectorySeparatorChar == '/') path = path.Replace('\\', '/');
            return "\"" + path.Replace("\"", "\\\"") + "\"";
        }

        internal static void Run(string args, object sender, EventHandler<ProgressEventArgs> progress)
        {
            ProcessStartInfo psi = new ProcessStartInfo(Program, args + " -y -bsp1 -bso1");
            psi.UseShellExecute = false;
            psi.RedirectStandardOutput = true;
            psi.RedirectStandardError = true;
            psi.CreateNoWindow = true;
            using (Process p = Process.Start(psi))
            {
                StringBuilder error = new StringBuilder();
                p.ErrorDataReceived += (s, e) => { if (e.Data != null) error.AppendLine(e.Data); };
                p.BeginErrorReadLine();
                byte last = 0;
                StringBuilder line = new StringBuilder();
                int c;
                while ((c = p.StandardOutput.Read()) >= 0)
                {
                    // 7z rewrites its progress line with backspaces and carriage returns.
                    if (c == '\b' || c == '\r' || c == '\n')
                    {
                        Match m = Regex.Match(line.ToString(), @"(\d{1,3})%");
                        if (m.Success && progress != null)
                        {
                            byte done = (byte)Math.Min(100, int.Parse(m.Groups[1].Value));
                            if (done > last) { progress(sender, new ProgressEventArgs(done, (byte)(done - last))); last = done; }
                        }
                        line.Length = 0;
                    }
                    else line.Append((char)c);
                }
                p.WaitForExit();
                if (p.ExitCode != 0) throw new SevenZipException(error.ToString().Trim());
                if (progress != null && last < 100) progress(sender, new ProgressEventArgs(100, (byte)(100 - last)));
            }
        }
    }

    public class SevenZipException : Exception
    {
        public SevenZipException(string message) : base(message) { }
    }

    public class SevenZipExtractor : IDisposable
    {
        private readonly string archiveName;

        public event EventHandler<ProgressEventArgs> Extracting;

        public SevenZipExtractor(string archiveFullName)
        {
            if (!File.Exists(archiveFullName)) throw new SevenZipException("Archive not found: " + archiveFullName);
            archiveName = archiveFullName;
        }

        /// <summary>
        /// The path is ignored here. SevenZipSharp loads 7z.dll from it, while this stub always
        /// runs the command line named by SevenZipCommand.Program.
        /// </summary>
        public static void SetLibraryPath(string libraryPath) { }

        public void ExtractArchive(string directory)
        {
            SevenZipCommand.Run("x " + SevenZipCommand.Quote(archiveName) + " -o" + SevenZipCommand.Quote(directory), this, Extracting);
        }

        /// <summary>
        /// This is empty because only the archive's name is kept and each 7z run ends with its
        /// process, whereas SevenZipSharp's Dispose releases the archive it opened.
        /// </summary>
        public void Dispose() { }
    }

    public class SevenZipCompressor
    {
        public SevenZipCompressor()
        {
            CompressionLevel = CompressionLevel.Normal;
            ArchiveFormat = OutArchiveFormat.SevenZip;
        }

        public event EventHandler<ProgressEventArgs> Compressing;

        public CompressionLevel CompressionLevel { get; set; }
        public OutArchiveFormat ArchiveFormat { get; set; }
        public bool PreserveDirectoryRoot { get; set; }

        /// <summary>
        /// This path is ignored as well, and compression also always goes through the 7z command
        /// line.
        /// </summary>
        public static void SetLibraryPath(string libraryPath) { }

        private string Switches()
        {
            string[] types = { "7z", "zip", "gzip", "bzip2", "tar", "xz" };
            int[] levels = { 0, 1, 3, 5, 7, 9 };
            return " -t" + types[(int)ArchiveFormat] + " -mx" + levels[(int)CompressionLevel];
        }

        public void CompressFiles(string archiveName, params string[] fileFullNames)
        {
            StringBuilder files = new StringBuilder();
            foreach (string f in fileFullNames) files.Append(' ').Append(SevenZipCommand.Quote(f));
            SevenZipCommand.Run("a" + Switches() + " " + SevenZipCommand.Quote(archiveName) + files, this, Compressing);
        }

        public void CompressDirectory(string directory, string archiveName)
        {
            string dir = directory.TrimEnd('\\', '/');
            // With the root kept the archive holds "<folder>/…", otherwise only the folder's content.
            string source = PreserveDirectoryRoot ? SevenZipCommand.Quote(dir) : SevenZipCommand.Quote(dir + "/*");
            SevenZipCommand.Run("a" + Switches() + " " + SevenZipCommand.Quote(archiveName) + " " + source, this, Compressing);
        }
    }
}
