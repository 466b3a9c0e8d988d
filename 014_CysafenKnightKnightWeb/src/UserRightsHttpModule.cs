/*
 * Sends any request for a session-using page to ~/Login.aspx unless the session holds a UserName;
 * login.aspx and login.ashx are exempt. It hooks AcquireRequestState, the point in the request at
 * which session data is loaded.
 */
using System;
using System.Web;

namespace Cysafen.Knight.KnightWeb
{
    public class UserRightsHttpModule : IHttpModule
    {
        #region IHttpModule 成员

        public void Init(HttpApplication context)
        {
            context.AcquireRequestState += new EventHandler(context_AcquireRequestState);
        }
        /// <summary>
        /// 控制登陆页面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void context_AcquireRequestState(object sender, EventArgs e)
        {
            HttpContext context = ((HttpApplication)sender).Context;
            // Handlers that implement neither session interface pass through with no check.
            if (context.Handler is System.Web.SessionState.IRequiresSessionState || context.Handler is System.Web.SessionState.IReadOnlySessionState)
            {
                // Lower-casing makes the exemption case-insensitive, so /Admin/LOGIN.ASPX matches.
                string fileName = context.Request.FilePath.ToLower();
                fileName = fileName.StartsWith("/") == true ? fileName : "/" + fileName;

                // Only the last path segment is compared, so login.aspx in any folder passes, as
                // does login.ashx.
                fileName = fileName.Substring(fileName.LastIndexOf("/") + 1);
                if (!fileName.Equals("login.aspx") && !fileName.Equals("login.ashx"))
                {
                    // Any non-null value stored under UserName lets the request through.
                    if (context.Session["UserName"] == null)
                    {
                        context.Response.Redirect("~/Login.aspx");
                    }
                }
            }
        }

        #endregion

        #region IHttpModule 成员

        public void Dispose()
        {
        }
        #endregion
    }
}
