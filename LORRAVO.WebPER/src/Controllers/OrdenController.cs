/*
 * Backs the work-order page. Index loads the client, expert and state filter lists, and the other
 * actions answer the page's posts. OrdenList returns a count plus one page of orders for the
 * chosen filters, OrdenUpdate and OrdenDelete pass edits and deletions to the web service after
 * some checks, and GetFoto returns an order's picture. Every action opens its own WSWebPERClient
 * in a using block, so the client is disposed when the action returns. Failures are logged and
 * turned into a logon redirect, an error JSON or a null result.
 */
using LORRAVO.CrossCutting.Enums;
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
    public class OrdenController : RepositoryBasedController
    {
        [SessionExpireFilter]
        public ActionResult Index()
        {
            using (var repo = new WSWebPERClient())
            {
                try
                {
                    List<SelectListItem> clientes = new List<SelectListItem>();
                    // Every list starts with a placeholder whose value is "0", the same value
                    // OrdenList uses as the default for an unset filter.
                    clientes.Add(new SelectListItem { Text = "- Elija cliente -", Value = "0" });
                    clientes.AddRange(repo.ListAllClientes(_gestor).Select(c => new SelectListItem { Text = string.Format("{0} {1}", c.Nombre, c.Apellidos), Value = c.IdCliente.ToString() }).ToList());
                    ViewBag.Clientes = clientes;

                    // Only users whose Tipo equals TipoUsuario.Perito are offered. The placeholder
                    // is inserted at index 0 after filtering and projection, so it stays first.
                    List<SelectListItem> peritos = repo.ListAllUsuarios(_gestor).Where(c => c.Tipo == (int)TipoUsuario.Perito).Select(c => new SelectListItem { Text = string.Format("{0} {1}", c.Nombre, c.Apellidos), Value = c.IdUsuario.ToString() }).ToList();
                    peritos.Insert(0, new SelectListItem { Text = "- Elija un perito -", Value = "0" });
                    ViewBag.Peritos = peritos;

                    List<SelectListItem> estados = repo.ListEstadosOrden(_gestor).Select(c => new SelectListItem { Text = c.Nombre, Value = c.IdEstado.ToString() }).ToList();
                    estados.Insert(0, new SelectListItem { Text = "- Elija un estado -", Value = "0" });

                    ViewBag.Estados = estados;
                }
                catch (Exception ex)
                {
                    Logger.Error(ex);
                    // Any failure while building the lists sends the user to the logon action
                    // instead of rendering a page with missing ViewBag entries.
                    return RedirectToAction("LogOn", "Account");
                }
            }

            return View();
        }

        [HttpPost]
        public JsonResult OrdenList(int idCliente = 0, int idPerito = 0, int idEstado = 0, int jtStartIndex = 0, int jtPageSize = 0, string jtSorting = null)
        {
            try
            {
                using (var repo = new WSWebPERClient())
                {
                    var count = repo.GetOrdenesCountByFilter(idCliente, idPerito, idEstado);
                    // A negative count is treated as a service failure, so no page of orders is
                    // requested.
                    if (count < 0)
                    {
                        return Json(new { Result = "ERROR", Message = "No se ha podido obtener el conteo de elementos." });
                    }
                    var data = repo.ListOrdenes(_gestor, idCliente, idPerito, idEstado, jtStartIndex, jtPageSize, jtSorting);
                    return Json(new { Result = "OK", Records = data, TotalRecordCount = count });
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                return Json(new { Result = "ERROR", Message = ex.Message });
            }
        }

        [HttpPost]
        public JsonResult OrdenUpdate(OrdenTrabajo orden)
        {
            try
            {
                using (var repo = new WSWebPERClient())
                {
                    // The checks run in this order: model binding errors, then a missing order,
                    // then a closed order. The service is asked to save only after all three pass.
                    if (!ModelState.IsValid)
                    {
                        return Json(new { Result = "ERROR", Message = "¡El formulario no es válido! Por favor, revise los datos." });
                    }

                    if (orden == null)
                    {
                        return Json(new { Result = "ERROR", Message = "Se ha producido un error. No se encuentran los datos." });
                    }

                    // The closed check reads IdEstado from the posted order, so an order sent with
                    // the Cerrada state is refused before UpdateOrden is called.
                    if (orden.IdEstado == (int)EstadosOrden.Cerrada)
                    {
                        return Json(new { Result = "ERROR", Message = "La orden de trabajo se ecuentra 'Cerrada', no se puede modificar." });
                    }

                    var ordenGuardada = repo.UpdateOrden(_gestor, orden);
                    // A null from UpdateOrden signals failure; otherwise the saved order is
                    // returned as Record.
                    if (ordenGuardada != null)
                    {
                        return Json(new { Result = "OK", Record = ordenGuardada });
                    }
                    else
                    {
                        return Json(new { Result = "ERROR", Message = "Error al insertar/actualizar el registro" });
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                return Json(new { Result = "ERROR", Message = ex.Message });
            }
        }

        [HttpPost]
        public JsonResult OrdenDelete(int idOrdenTrabajo)
        {
            try
            {
                using (var repo = new WSWebPERClient())
                {
                    // Here ModelState covers only idOrdenTrabajo, so it flags a posted value that
                    // could not be converted to an int.
                    if (!ModelState.IsValid)
                    {
                        return Json(new { Result = "ERROR", Message = "¡El formulario no es válido! Por favor, revise los datos." });
                    }

                    bool result = repo.DeleteOrden(_gestor, idOrdenTrabajo);
                    // DeleteOrden reports success as a bool; false becomes an error result with a
                    // fixed message.
                    if (result)
                    {
                        return Json(new { Result = "OK" });
                    }
                    else
                    {
                        return Json(new { Result = "ERROR", Message = "Se ha producido un error al intentar borrar el elemento." });
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                return Json(new { Result = "ERROR", Message = ex.Message });
            }
        }

        public ActionResult GetFoto(int idOrdenTrabajo)
        {
            try
            {
                using (var repo = new WSWebPERClient())
                {
                    var imageBytes = repo.GetFoto(_gestor, idOrdenTrabajo);

                    // The bytes are always sent with the image/jpeg content type, whatever format
                    // they hold.
                    return File(imageBytes, "image/jpeg");
                }                
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                // On failure the action logs the exception and returns null instead of a file
                // result.
                return null;
            }
        }     
    }
}
