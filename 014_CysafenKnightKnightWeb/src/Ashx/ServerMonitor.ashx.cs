/*
 * Answers a plain-text polling request with one server metric. The trimmed monitor value picks
 * which InnerSvrCls.Instance reading is written back, and an unrecognised value leaves the reply
 * empty.
 */
using System;
using System.Web;
using Cysafen.Knight.KnightWeb.KnightServer;

namespace Cysafen.Knight.KnightWeb.Ashx
{
    /// <summary>
    /// ServerMonitor 的摘要说明
    /// </summary>
    public class ServerMonitor : IHttpHandler
    {

        /// <summary>
        /// Every matched case replaces tmp with one reading, so each reply carries exactly one
        /// metric or nothing.
        /// </summary>
        public void ProcessRequest(HttpContext context)
        {
            context.Response.ContentType = "text/plain";
            HttpRequest request = context.Request;
            HttpResponse response = context.Response;
            string strmonitor = request["monitor"];
            string tmp = "";
            // The monitor value is required: when it is absent, Trim is called on null and throws
            // before anything is written.
            switch (strmonitor.Trim())
            {
                case "cpu":
                    tmp = InnerSvrCls.Instance.CpuUsage();
                    break;
                case "memory":
                    tmp = InnerSvrCls.Instance.PhyMemoryRecord();
                    break;
                case "diskread":
                    tmp = InnerSvrCls.Instance.DiskReadRecord();
                    break;
                case "diskwrite":
                    tmp = InnerSvrCls.Instance.DiskWriteRecord();
                    break;
                case "netsend":
                    tmp = InnerSvrCls.Instance.NetSentRecord();
                    break;
                case "netrecv":
                    tmp = InnerSvrCls.Instance.NetRecvRecord();
                    break;
                case "virtualmemory":
                    tmp = InnerSvrCls.Instance.VirtualMemoryRecord();
                    break;
               
            }
            
            response.Write(tmp);
        }

        /// <summary>
        /// Returning false makes ASP.NET create a new handler instance for each request.
        /// </summary>
        public bool IsReusable
        {
            get
            {
                return false;
            }
        }
    }
}
