using System;
using System.Collections;

namespace Mirevo.RemoteManager.Common.IIS.v6
{
    /// <summary>脚本映射集合
    /// </summary>
    [Serializable]
    public class ScriptMapsCollection : CollectionBase
    {
        public void Add(ScriptMapsInfo value)
        {
            List.Add(value);
        }

        public ScriptMapsInfo this[int index]
        {
            get { return (ScriptMapsInfo)List[index]; }
            set { List[index] = value; }
        }
    }
}
