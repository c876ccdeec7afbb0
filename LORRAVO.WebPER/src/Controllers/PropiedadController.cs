/*
 * Serves the property-maintenance page and the AJAX calls its jTable grid makes to list, update
 * and deregister properties. Each action opens its own WSWebPERClient in a using block, forwards
 * the inherited _gestor user, and translates the service answer into the {Result,
 * Message/Records/Record} JSON shape jTable expects. Failures inside the POST actions are logged
 * and returned as an ERROR result instead of an HTTP error.
 */
namespace LORRAVO.WebPER.Controllers
{
    using LORRAVO.WebPER.Utils;
    using LORRAVO.WebPER.ProxyWSWebPER;
    using System.Web.Mvc;
    using System.Linq;
    using Tracer = LORRAVO.CrossCutting.Logging.Tracer;
    using System;

    public class PropiedadController : RepositoryBasedController
    {
        /// <summary>
        /// Builds the client drop-down for the view as "Nombre Apellidos" text with IdCliente as
        /// string value, in the order the service returns them.
        /// </summary>
        [SessionExpireFilter]
        public ActionResult Index()
        {
            using (WSWebPERClient proxy = new WSWebPERClient())
            {
                var clientes = proxy.ListAllClientes(_gestor).Select(c => new SelectListItem { Text = (c.Nombre + " " + c.Apellidos), Value = c.IdCliente.ToString() }).ToList();
                ViewBag.Clientes = clientes;

                return View();
            }
        }

        /// <summary>
        /// Listar los registros de propiedad
        /// </summary>
        [HttpPost]
        public JsonResult PropiedadList(
            int idCliente,
            int baja = 0,
            int jtStartIndex = 0,
            int jtPageSize = 0,
            string jtSorting = null)
        {
            // Paging arguments come from jTable: jtStartIndex is the first row offset and
            // jtPageSize the row count, both passed through unchanged to the service.
            try
            {
                // Return result to jTable
                using (WSWebPERClient proxy = new WSWebPERClient())
                {
                    // The count is fetched first because jTable needs TotalRecordCount to draw its
                    // pager; a negative value is treated as the service signalling failure.
                    var TotalRecordsCount = proxy.GetPropiedadesCountByFilter(idCliente, baja);

                    if (TotalRecordsCount < 0)
                    {
                        return Json(new { Result = "ERROR", Message = "No se ha podido obtener el conteo de elementos." });
                    }

                    // Uses the same idCliente and baja filter as the count, so the page and the
                    // total describe the same set.
                    var propiedades = proxy.ListPropiedades(_gestor, idCliente, baja, jtStartIndex, jtPageSize, jtSorting);
                    return Json(new { Result = "OK", Records = propiedades, TotalRecordCount = TotalRecordsCount });
                }
            }
            catch (Exception ex)
            {
                // Any service or channel exception is logged and its message shown to the user
                // through jTable's error dialog.
                Tracer.Logger.Error(ex);
                return Json(new { Result = "ERROR", Message = ex.Message });
            }
        }

        /// <summary>
        /// Actualiza un registro de propiedad
        /// </summary>
        [HttpPost]
        public JsonResult PropiedadUpdate(
            Propiedad propiedad)
        {
            try
            {
                using (WSWebPERClient proxy = new WSWebPERClient())
                {
                    // Model binding errors are checked before the null check, so a form that
                    // failed binding reports the validation message rather than the missing-data
                    // one.
                    if (!ModelState.IsValid)
                    {
                        return Json(new { Result = "ERROR", Message = "¡El formulario no es válido! Por favor, revise los datos." });
                    }

                    if (propiedad == null)
                    {
                        return Json(new { Result = "ERROR", Message = "Se ha producido un error. No se encuentran los datos." });
                    }

                    // A FechaBaja that converts to a non-empty string means the property is
                    // already deregistered, and it is never sent to the service.
                    if (!String.IsNullOrEmpty(propiedad.FechaBaja.ToString()))
                    {
                        return Json(new { Result = "ERROR", Message = "El registro ya se encuentra de baja." });
                    }


                    var result = proxy.UpdatePropiedad(_gestor, propiedad);

                    // The service returns the saved record, or null when it could not save; jTable
                    // uses Record to refresh the edited row.
                    if (result!=null)
                    { return Json(new { Result = "OK", Record = result }); }


                    return Json(new { Result = "ERROR", Message = "Error al insertar/actualizar el registro" });
                }
            }
            catch (Exception ex)
            {
                Tracer.Logger.Error(ex);
                return Json(new { Result = "ERROR", Message = ex.Message });
            }
        }

        /// <summary>
        /// Borra un registro de propiedad
        /// </summary>
        [HttpPost]
        public JsonResult PropiedadDelete(
            int idPropiedad)
        {
            try
            {
                using (WSWebPERClient proxy = new WSWebPERClient())
                {
                    if (!ModelState.IsValid)
                    { return Json(new { Result = "ERROR", Message = "¡El formulario no es válido! Por favor, revise los datos." }); }

                    // DeletePropiedad reports success as a bool; false becomes a generic ERROR
                    // without an exception.
                    var result = proxy.DeletePropiedad(_gestor, idPropiedad);

                    if (result)
                    { return Json(new { Result = "OK" }); }

                    return Json(new { Result = "ERROR", Message = "Se ha producido un error al intentar borrar el elemento." });
                }
            }
            catch (Exception ex)
            {
                Tracer.Logger.Error(ex);
                return Json(new { Result = "ERROR", Message = ex.Message });
            }
        }
    }
}
