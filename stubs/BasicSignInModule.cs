// Stand-in for the site's sign-in: the HTTP Basic user name is the login name; no password is checked.
using System;
using System.Security.Principal;
using System.Text;
using System.Web;

namespace Stubs
{
    public class BasicSignInModule : IHttpModule
    {
        /// <summary>
        /// 注册身份验证事件
        /// </summary>
        public void Init(HttpApplication app)
        {
            app.AuthenticateRequest += OnAuthenticateRequest;
        }

        /// <summary>
        /// 以 Basic 认证的用户名为登录名；没有时回答 401，让浏览器询问
        /// </summary>
        private void OnAuthenticateRequest(object sender, EventArgs e)
        {
            HttpApplication app = (HttpApplication)sender;
            string header = app.Request.Headers["Authorization"];
            if (header == null || !header.StartsWith("Basic "))
            {
                app.Response.StatusCode = 401;
                app.Response.AddHeader("WWW-Authenticate", "Basic");
                app.CompleteRequest();
                return;
            }
            string user = Encoding.UTF8.GetString(Convert.FromBase64String(header.Substring(6))).Split(':')[0];
            app.Context.User = new GenericPrincipal(new GenericIdentity(user), null);
        }

        public void Dispose()
        {
        }
    }
}
