using System.Web.Mvc;
using LORRAVO.WebPER.ProxyWSWebPER;

namespace LORRAVO.WebPER.Controllers
{
    /// <summary>
    /// Controller para la entrada y salida del gestor
    /// </summary>
    public class AccountController : Controller
    {
        public ActionResult LogOn()
        {
            return View();
        }

        /// <summary>
        /// Valida al gestor con WSWebPER y lo guarda en la sesión (Session["Usuario"])
        /// </summary>
        [HttpPost]
        public ActionResult LogOn(string login, string password)
        {
            using (WSWebPERClient proxy = new WSWebPERClient())
            {
                Usuario gestor = proxy.ValidaUsuario(login, password);
                if (gestor != null)
                {
                    Session["Usuario"] = gestor;
                    return RedirectToAction("Index", "Home");
                }
            }
            ModelState.AddModelError("", "El usuario o la contraseña no son correctos.");
            return View();
        }

        public ActionResult LogOff()
        {
            Session.Abandon();
            return RedirectToAction("LogOn");
        }
    }
}
