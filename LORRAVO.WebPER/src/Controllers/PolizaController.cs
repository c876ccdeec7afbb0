/*
 * Backs a policy grid: Index fills a client drop-down for the view, and the three POST actions
 * page, update and delete policies for the grid. Each action opens its own WSWebPERClient in a
 * using block and passes the inherited _gestor to most service calls. Every JSON reply carries
 * Result "OK" or "ERROR". Exceptions are logged and their message is returned as JSON, not as an
 * HTTP error.
 */
using System;
using System.Linq;
using System.Web;
using LORRAVO.WebPER.ProxyWSWebPER;
using System.Web.Mvc;
using LORRAVO.CrossCutting.Logging.Tracer;
using LORRAVO.WebPER.Utils;

namespace LORRAVO.WebPER.Controllers
{
    /// <summary>
    /// Gets _gestor from RepositoryBasedController, and every service call on policies or clients
    /// goes through it except the count call.
    /// </summary>
    public class PolizaController : RepositoryBasedController
    {
        /// <summary>
        /// Only Index carries this filter here. It redirects to ~/Account/LogOff when a new session
        /// starts but the request still sends an ASP.NET_SessionId cookie.
        /// </summary>
        [SessionExpireFilter]
        public ActionResult Index()
        {
            using (WSWebPERClient _Service = new WSWebPERClient())
            {
                // Each client becomes one option whose text is Nombre and Apellidos joined by a
                // single space, with IdCliente as its value. ToList runs the projection while the
                // service client is still open.
                ViewBag.Clientes = _Service.ListAllClientes(_gestor).Select(c => new SelectListItem
                {
                    Text = string.Format("{0} {1}", c.Nombre, c.Apellidos),
                    Value = c.IdCliente.ToString()
                }).ToList();
                return View();
            }
        }

        //
        // POST: /Poliza/PolizaList
        [HttpPost]
        public JsonResult PolizaList(int idCliente, int idPropiedad = 0, int baja = 0, int jtStartIndex = 0, int jtPageSize = 0, string jtSorting = null)
        {
            try
            {
                using (WSWebPERClient _Service = new WSWebPERClient())
                {
                    // The count uses the same three filters as the list, so TotalRecordCount
                    // matches the filtered set and not just the page returned.
                    int totalRegistros = _Service.GetPolizasCountByFilter(idCliente, idPropiedad, baja);
                    // A negative count is taken as a service failure.
                    if (totalRegistros < 0)
                    {
                        return Json(new { Result = "ERROR", Message = "No se ha podido obtener el conteo de elementos." });
                    }

                    vPropiedadPoliza[] listaPolizas = _Service.ListPolizas(this._gestor, idCliente, idPropiedad, baja, jtStartIndex, jtPageSize, jtSorting);

                    // Records holds only the page starting at jtStartIndex, while TotalRecordCount
                    // lets the grid work out how many pages there are.
                    return Json(new { Result = "OK", Records = listaPolizas, TotalRecordCount = totalRegistros });
                }
            }
            //Return any exception indicating error
            catch (Exception ex)
            {
                Logger.Error(ex);
                // The raw exception message goes back to the browser in Message.
                return Json(new { Result = "ERROR", Message = ex.Message });
            }
        }

        //
        // POST: /Poliza/PolizaUpdate
        [HttpPost]
        public JsonResult PolizaUpdate(Poliza poliza)
        {
            try
            {
                using (WSWebPERClient _Service = new WSWebPERClient())
                {
                    if (!ModelState.IsValid)
                    {
                        return Json(new { Result = "ERROR", Message = "¡El formulario no es válido! Por favor, revise los datos." });
                    }

                    if (poliza == null)
                    {
                        return Json(new { Result = "ERROR", Message = "Se ha producido un error. No se encuentran los datos." });
                    }

                    // A FechaBaja with a non-empty string form means the policy is already
                    // deactivated, so the update is refused. A nullable FechaBaja with no value
                    // gives an empty string and passes.
                    if (!string.IsNullOrEmpty(poliza.FechaBaja.ToString()))
                    {
                        return Json(new { Result = "ERROR", Message = "El registro ya se encuentra de baja." });
                    }

                    //Update record into database
                    Poliza polizaModificada = _Service.UpdatePoliza(this._gestor, poliza);

                    //Return result to jTable
                    if (polizaModificada != null)
                    {
                        // The record the service returns is sent back, so the grid shows the
                        // stored values rather than the posted ones.
                        return Json(new { Result = "OK", Record = polizaModificada });
                    }

                    // A null result from UpdatePoliza means nothing was saved.
                    return Json(new { Result = "ERROR", Message = "Error al insertar/actualizar el registro" });
                }
            }
            //Return any exception indicating error
            catch (Exception ex)
            {
                Logger.Error(ex);
                return Json(new { Result = "ERROR", Message = ex.Message });
            }
        }

        //
        // POST: /Poliza/PolizaDelete
        [HttpPost]
        public JsonResult PolizaDelete(int idPoliza)
        {
            try
            {
                using (WSWebPERClient _Service = new WSWebPERClient())
                {
                    // With idPoliza as the only parameter, ModelState reflects only whether it
                    // bound.
                    if (!ModelState.IsValid)
                    {
                        return Json(new { Result = "ERROR", Message = "¡El formulario no es válido! Por favor, revise los datos." });
                    }

                    //Delete from database
                    bool result = _Service.DeletePoliza(this._gestor, idPoliza);

                    //Return result to jTable
                    if (result)
                    {
                        // A successful delete returns only Result, with no record.
                        return Json(new { Result = "OK" });
                    }

                    return Json(new { Result = "ERROR", Message = "Se ha producido un error al intentar borrar el elemento." });
                }
            }
            //Return any exception indicating error
            catch (Exception ex)
            {
                Logger.Error(ex);
                return Json(new { Result = "ERROR", Message = ex.Message });
            }
        }
    }
}
