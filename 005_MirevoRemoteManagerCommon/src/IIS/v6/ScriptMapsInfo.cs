/*
 * Describes one script-map entry of an IIS 6 site: the Extention text, an int Flags value, the
 * included verbs as text and the script processor. It is a [Serializable] data holder with no
 * checks, and every property starts null or 0.
 */
using System;

namespace Mirevo.RemoteManager.Common.IIS.v6
{
    [Serializable]
    public class ScriptMapsInfo
    {
        private string _Extention;
        private int _Flags;
        private string _IncludedVerbs;
        private string _ScriptProcessor;

        public string Extention
        {
            get { return _Extention; }
            set { _Extention = value; }
        }

        public int Flags
        {
            get { return _Flags; }
            set { _Flags = value; }
        }

        public string IncludedVerbs
        {
            get { return _IncludedVerbs; }
            set { _IncludedVerbs = value; }
        }

        public string ScriptProcessor
        {
            get { return _ScriptProcessor; }
            set { _ScriptProcessor = value; }
        }
    }
}
