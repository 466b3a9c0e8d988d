/*
 * Serves asynchronous actions chosen by the act query value: RebootOS asks InnerSvrCls.Instance to
 * reboot the system, and exit logs the session user out. Both write the literal reply sucess and
 * end the response, so the caller reads only that text. Any other act, or none, lets the page
 * render normally.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Cysafen.Knight.KnightWeb.KnightServer;
using log4net;
using log4net.Core;
namespace Cysafen.Knight.KnightWeb
{
    /// <summary>
    /// 系统设置
    /// </summary>
    public class Index : System.Web.UI.Page
    {
       
        protected void Page_Load(object sender, EventArgs e)
        {
            string act = string.Empty;
            if (Request.QueryString["act"] != null)
            {
                act = Request.QueryString["act"];
            }
            if (!string.IsNullOrEmpty(act))
            {

                // Matching is exact and case-sensitive.
                switch (act)
                {
                    //系统重启
                    case "RebootOS":
                        SystmeReboot();
                        break ;
                    //安全退出
                    case "exit":
                        SecurityExit();
                        break;
                   
                }
            }
        }

        /// <summary>
        /// 安全退出
        /// </summary>
        private void SecurityExit()
        {
            ILog log = LogManager.GetLogger(typeof(Index));
            log4net.Config.XmlConfigurator.Configure();
            // The log line is written before the session name is cleared because it reads
            // Session["UserName"], which must be present.
            log.Info(string.Format("[{0}]-->退出系统", Session["UserName"].ToString()));
            log.Logger.Repository.Shutdown();
            Session["UserName"] = null;
            Response.Write("sucess");
            Response.End();
        }
        /// <summary>
        /// 异步刷新系统重启
        /// </summary>
        private void SystmeReboot()
        {
            InnerSvrCls.Instance.SystemReboot();
            Response.Write("sucess");
            Response.End();
        }
    }
   
}
