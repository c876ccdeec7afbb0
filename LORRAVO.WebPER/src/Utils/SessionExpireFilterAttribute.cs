using System.Web;
using System.Web.Mvc;

namespace LORRAVO.WebPER.Utils
{
    public class SessionExpireFilterAttribute : ActionFilterAttribute
    {
        public override void OnActionExecuting(ActionExecutingContext filterContext)
        {

            HttpContext ctx = HttpContext.Current;
            // check if session is supported
            if (ctx.Session != null)
            {
                // check if a new session id was generated
                if (ctx.Session.IsNewSession)
                {
                    // If it says someone is sending browser cookie as well
                    string sessionCookie = ctx.Request.Headers["Cookie"];
                    // A new session while the browser still sends the session cookie means its
                    // earlier session expired.
                    if ((null != sessionCookie) && (sessionCookie.IndexOf("ASP.NET_SessionId") >= 0))
                    {
                        // This Redirect overload ends the response, so the base call below is
                        // skipped.
                        ctx.Response.Redirect("~/Account/LogOff");
                    }
                }
            }
            base.OnActionExecuting(filterContext);
        }
    }
}
