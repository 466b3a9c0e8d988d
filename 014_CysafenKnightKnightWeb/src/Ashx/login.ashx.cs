/*
 * Handles a login request: when the lowercased, trimmed "act" parameter is "login", it checks the
 * trimmed credentials with InnerSvrCls.Instance.AdminLogin, logs the attempt through log4net,
 * stores the login id in session on success, and writes a JSON-like result string. Any other act
 * gets the default failure text.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Xml.Xsl;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using Cysafen.Knight;
namespace Cysafen.Knight.KnightWeb.Ashx
{
    /// <summary>
    /// login 的摘要说明
    /// </summary>
    public class login : IHttpHandler,System.Web.SessionState.IRequiresSessionState
    {

        public void ProcessRequest(HttpContext context)
        {
            context.Response.ContentType = "text/plain";
            HttpRequest Request = context.Request;
            HttpResponse Response = context.Response;
            string act = Request["act"].ToLower().Trim();
            // Default reply, sent unchanged for any act other than login or when the login check
            // throws.
            string resultStr = "{success:false,msg:'未知错误!'}";
            switch (act)
            {
                case "login":
                    string loginId, password;
                    loginId = context.Request["loginId"].Trim();
                    password = context.Request["password"].Trim();
                    try
                    {
                        bool success = InnerSvrCls.Instance.AdminLogin(loginId, password);
                        var logger = log4net.LogManager.GetLogger(typeof(login));
                        // log4net is configured here on every request, and its repository is shut
                        // down after the message is written.
                        log4net.Config.XmlConfigurator.Configure();
                        if (success)
                            logger.Info(string.Format("[{0}]-->登录成功", loginId));
                        else
                            logger.Warn(string.Format("[{0}]-->尝试登录", loginId));
                        logger.Logger.Repository.Shutdown();
                        if (success)
                            context.Session["UserName"] = @loginId;
                        resultStr = success ? "{success:true}" : "{success:false,msg:'帐号或者密码输入错误,请重新输入!'}";
                    }
                    catch (Exception)
                    {
                        // On an exception the stored user name is cleared, so the caller ends up
                        // logged out.
                        context.Session.Remove("UserName");
                    }

                    break;

                default:
                    break;
            }
            Response.Write(resultStr);
        }

        public bool IsReusable
        {
            get
            {
                // Returning false makes ASP.NET create a new handler instance for each request.
                return false;
            }
        }
    }
}
