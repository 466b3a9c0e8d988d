/*
 * Serializable, typed list of IisSiteInfo built on CollectionBase. Items and the indexer cast each
 * stored object and leave range checks to the underlying list.
 */
using System;
using System.Collections.Generic;

namespace Mirevo.RemoteManager.Common.IIS.v6
{
    /// <summary>
    /// 网站集合
    /// </summary>
    [Serializable]
    public class WebSites : System.Collections.CollectionBase
    {
        public void Add(IisSiteInfo stru)
        {
            this.List.Add(stru);
        }
        public IisSiteInfo Items(int Index)
        {
            return (IisSiteInfo)this.List[Index];
        }
        /// <summary>
        /// An out-of-range index returns false instead of throwing.
        /// </summary>
        public bool Remove(int index)
        {
            if (index > Count - 1 || index < 0)
            {
                return false;
            }
            else
            {
                this.List.RemoveAt(index);
                return true;
            }
        }
        public IisSiteInfo this[int item]
        {
            get { return this.Items(item); }
        }
    }
}
