/*
 * Renders the static Index and About views, with no filter, service call or data passed to them.
 */
using System;
using System.Web;
using System.Web.Mvc;
using System.Web.Security;
using LORRAVO.WebPER.ProxyWSWebPER;
using LORRAVO.WebPER.Utils;
using LORRAVO.CrossCutting.Utils;

namespace LORRAVO.WebPER.Controllers
{
    public class HomeController : Controller
    {
        public ActionResult Index()
        {
            return View();
        }

        public ActionResult About()
        {
            return View();
        }
    }
}
