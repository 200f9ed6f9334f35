using System.Configuration;
using System.Web.Mvc;

namespace global.helper.Session
{
    /// <summary>
    /// Sends a request whose session holds no user (SESSION_ID) to the sign-in address that
    /// Web.config names as LoginUrl; otherwise the action runs.
    /// </summary>
    public class SessionCheckAttribute : ActionFilterAttribute
    {
        public override void OnActionExecuting(ActionExecutingContext filterContext)
        {
            if (filterContext.HttpContext.Session["SESSION_ID"] == null)
                filterContext.Result = new RedirectResult(ConfigurationManager.AppSettings["LoginUrl"]);
        }
    }
}
