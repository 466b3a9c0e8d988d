using System;

namespace Mirevo.RemoteManager.Common.IIS.v6
{
    /// <summary>IIS服务端口绑定（元数据库 ServerBindings 的一项，格式 "IP:端口:主机头"）
    /// </summary>
    [Serializable]
    public class ServerBinding
    {
        private string _AdsiValue;
        private string _IPAddress = "";
        private int _Port;
        private string _Header = "";

        /// <summary>元数据库中的原始值，如 ":80:www.a.com"
        /// </summary>
        public string AdsiValue
        {
            get { return _AdsiValue; }
            set { _AdsiValue = value; }
        }

        public string IPAddress
        {
            get { return _IPAddress; }
            set { _IPAddress = value; }
        }

        public int Port
        {
            get { return _Port; }
            set { _Port = value; }
        }

        public string Header
        {
            get { return _Header; }
            set { _Header = value; }
        }

        /// <summary>取 AdsiValue 的第 n 段
        /// </summary>
        private string GetPart(int n)
        {
            string[] parts = (_AdsiValue ?? "").Split(':');
            return parts.Length > n ? parts[n] : "";
        }

        public string GetIPAddress()
        {
            return GetPart(0);
        }

        public int GetPort()
        {
            int port;
            return int.TryParse(GetPart(1), out port) ? port : 0;
        }

        public string GetHeader()
        {
            return GetPart(2);
        }
    }
}
