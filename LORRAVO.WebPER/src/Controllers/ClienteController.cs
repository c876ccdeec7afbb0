/*
 * Serves the CLIENTE page and the JSON actions behind its grid. These actions list clients with a
 * filter and paging, save a client, and delete one by id. Each action opens its own
 * WSWebPERClient, makes one or two calls and disposes of it, so no proxy state is shared between
 * requests. Failures reported by the service and thrown exceptions both come back as JSON with
 * Result "ERROR" and a Message, and thrown exceptions are logged first.
 */
using System;
using System.Web.Mvc;
using LORRAVO.WebPER.ProxyWSWebPER;
using LORRAVO.WebPER.Utils;
using LORRAVO.CrossCutting.Utils;
using LORRAVO.CrossCutting.Logging.Tracer;

namespace LORRAVO.WebPER.Controllers
{
    /// <summary>
    /// Controller para CLIENTE
    /// </summary>
    public class ClienteController : RepositoryBasedController
    {
        /// <summary>
        /// Returns only the page, and the rows are loaded afterwards through ClienteList.
        /// SessionExpireFilter is applied to this action only.
        /// </summary>
        [SessionExpireFilter]
        public ActionResult Index()
        {
            return View();
        }

        /// <summary>
        /// Action para listar un conjunto de registros de CLIENTE
        /// </summary>
        /// <returns>Resultado en formato JSON</returns>
        [HttpPost]
        public JsonResult ClienteList(string nombre = null, int baja = 0, int jtStartIndex = 0, int jtPageSize = 0, string jtSorting = null)
        {
            try
            {
                using (WSWebPERClient proxy = new WSWebPERClient())
                {
                    // The total is fetched before the page so the grid can size its pager. A
                    // negative count is treated as the service's failure signal and ends the
                    // request before any rows are read.
                    int _recordsCount = proxy.GetClientesCountByFilter(nombre, baja);
                    if (_recordsCount < 0)
                        return Json(new { Result = "ERROR", Message = "No se ha podido obtener el conteo de elementos." }); 
                    // Paging and sorting values go to the service unchanged, so jtStartIndex 20
                    // with jtPageSize 10 asks for 10 rows starting at index 20. Records plus
                    // TotalRecordCount is the shape the jTable grid reads.
                    Cliente[] _items = proxy.ListClientes(_gestor, nombre, baja, jtStartIndex, jtPageSize, jtSorting);
                    return Json(new { Result = "OK", Records = _items, TotalRecordCount = _recordsCount });
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                return Json(new { Result = "ERROR", Message = ex.Message });
            }
        }

        /// <summary>
        /// Action para actualizar un registro de CLIENTE
        /// </summary>
        /// <returns>Resultado en formato JSON</returns>
        [HttpPost]
        public JsonResult ClienteUpdate(Cliente cliente)
        {
            try
            {
                using (WSWebPERClient proxy = new WSWebPERClient())
                {
                    // The checks run inside the using block, so the proxy is disposed on these
                    // early returns too.
                    if (!ModelState.IsValid)
                        return Json(new { Result = "ERROR", Message = "¡El formulario no es válido! Por favor, revise los datos." });
                    if (cliente == null)
                        return Json(new { Result = "ERROR", Message = "Se ha producido un error. No se encuentran los datos." });
                    // A client whose FechaBaja prints as non-empty text is refused before any
                    // service call, so records already de baja cannot be edited here.
                    if (!string.IsNullOrEmpty(cliente.FechaBaja.ToString()))
                        return Json(new { Result = "ERROR", Message = "El registro ya se encuentra de baja." });
                    bool _result = proxy.UpdateCliente(_gestor, cliente);
                    // Record carries the service's boolean answer, not the saved object.
                    return Json(new { Result = "OK", Record = _result });
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                return Json(new { Result = "ERROR", Message = ex.Message });
            }
        }

        /// <summary>
        /// Action para borrar un registro de CLIENTE sin su lógica
        /// </summary>
        /// <returns>Resultado en formato JSON</returns>
        [HttpPost]
        public JsonResult ClienteDelete(int idCliente)
        {
            try
            {
                using (WSWebPERClient proxy = new WSWebPERClient())
                {
                    if (!ModelState.IsValid)
                        return Json(new { Result = "ERROR", Message = "¡El formulario no es válido! Por favor, revise los datos." });
                    // A false return from DeleteCliente becomes a generic error message rather
                    // than an exception.
                    bool _result = proxy.DeleteCliente(_gestor, idCliente);
                    if (_result)
                        return Json(new { Result = "OK" });
                    return Json(new { Result = "ERROR", Message = "Se ha producido un error al intentar borrar el elemento." });
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                return Json(new { Result = "ERROR", Message = ex.Message });
            }
        }
    }
}
