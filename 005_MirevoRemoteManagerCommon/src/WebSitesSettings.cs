/*
 * Serializable pairing of a creation date with a list of WebSiteInfo. Sites has no setter, so
 * callers add to the list created with each instance.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Mirevo.RemoteManager.Common
{
    /// <summary>
    /// 站点设置信息
    /// </summary>
    [Serializable]
    public class WebSitesSettings
    {
        private DateTime _createDate;
        public List<WebSiteInfo> Sites { get { return _sites; } }
        public DateTime CreateDate { 
            set { _createDate = value; }
            get { return _createDate; }
        }
        List<WebSiteInfo> _sites = new List<WebSiteInfo>();
    }
}
