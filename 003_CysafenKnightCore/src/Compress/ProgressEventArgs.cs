/*
 * Carries a read-only progress snapshot, a percentage and a file name, as event data; the
 * parameterless constructor leaves the percent at 0 and the name empty.
 */
using System;

namespace Cysafen.Knight.Core.Compress
{
    public class ProgressEventArgs : EventArgs
    {
        private int _percent = 0;

        public int Percent
        {
            get { return _percent; }
        }

        private string _fileName = string.Empty;

        public string FileName
        {
            get { return _fileName; }
        }

        public ProgressEventArgs()
        {
        }

        public ProgressEventArgs(int percent, string filename)
        {
            _percent = percent;
            _fileName = filename;
        }
    }
}
