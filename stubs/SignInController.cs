// Stand-in for the larger program's sign-in service, served at the address that Web.config's
// LoginUrl names. It checks no password: it takes a user's code and a company's code, puts them
// in the session and sends the browser to the application's root.
using System.Web.Mvc;

namespace stubs
{
    public class SignInController : Controller
    {
        public ActionResult Index(string usuario, string empresa)
        {
            if (string.IsNullOrEmpty(usuario))
                return Content("<form><input name=\"usuario\" placeholder=\"usuario\"><input name=\"empresa\" placeholder=\"empresa\"><button>Ingresar</button></form>", "text/html");

            Session["SESSION_ID"] = usuario;
            Session["SESSION_EMPRESA"] = empresa;
            return Redirect("~/");
        }
    }
}
