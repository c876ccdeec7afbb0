/*
 * Serves the report page and the paged data behind it. Index fills the report-type list with two
 * fixed choices and the year list from the web service client, and redirects to the logon action
 * if that call fails. The page then posts a year and a type to InformeList. InformeList asks the
 * service for a total count and one page of rows, and returns them as a
 * Result/Records/TotalRecordCount JSON object, or as a Result of "ERROR" with a message.
 */
using LORRAVO.CrossCutting.Logging.Tracer;
using LORRAVO.WebPER.ProxyWSWebPER;
using LORRAVO.WebPER.Utils;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;

namespace LORRAVO.WebPER.Controllers
{
    public class InformeController : RepositoryBasedController
    {
        [SessionExpireFilter]
        public ActionResult Index()
        {
            // The values "1" and "2" are the codes that InformeList compares tipoInforme against.
            List<SelectListItem> tipoInformes = new List<SelectListItem>();
            tipoInformes.Add(new SelectListItem { Text = "Ratio de siniestralidad", Value = "1" });
            tipoInformes.Add(new SelectListItem { Text = "Ratio de productividad", Value = "2" });
            ViewBag.TipoInformes = tipoInformes.ToList();

            try
            {
                using (var repo = new WSWebPERClient())
                {
                    List<SelectListItem> annos = new List<SelectListItem>();
                    // Each year value becomes both the text and the value of its option.
                    annos.AddRange(repo.ListAnnos(_gestor).Select(c => new SelectListItem { Text = c.Value.ToString(), Value = c.Value.ToString() }).ToList());
                    ViewBag.Annos = annos;
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                return RedirectToAction("LogOn", "Account");
            }

            return View();
        }

        [HttpPost]
        public JsonResult InformeList(int anno, int tipoInforme, int jtStartIndex = 0, int jtPageSize = 0, string jtSorting = null)
        {
            try
            {
                using (var repo = new WSWebPERClient())
                {
                    // Only 1 selects the claims ratio; any other number, including 0 or 3, falls
                    // through to the productivity branch.
                    if (tipoInforme == 1)
                    {
                        var count = repo.GetRatioSiniestralidadCountByFilter(anno);
                        // A negative count is treated as a service failure, and the action stops
                        // before requesting any page.
                        if (count < 0)
                        {
                            return Json(new { Result = "ERROR", Message = "No se ha podido obtener el conteo de elementos." });
                        }
                        // The paging and sorting values posted by the grid go to the service
                        // unchanged; when none are posted, the call receives 0, 0 and null.
                        var data = repo.ListRatioSiniestralidad(_gestor,anno, jtStartIndex, jtPageSize, jtSorting);
                        return Json(new { Result = "OK", Records = data, TotalRecordCount = count });
                    }
                    else
                    {
                        var count = repo.GetRatioProductividadCountByFilter(anno);
                        if (count < 0)
                        {
                            return Json(new { Result = "ERROR", Message = "No se ha podido obtener el conteo de elementos." });
                        }
                        var data = repo.ListRatioProductividad(_gestor, anno, jtStartIndex, jtPageSize, jtSorting);
                        return Json(new { Result = "OK", Records = data, TotalRecordCount = count });
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                // The exception's own message is returned to the page as the error text.
                return Json(new { Result = "ERROR", Message = ex.Message });
            }
        }
    }
}
