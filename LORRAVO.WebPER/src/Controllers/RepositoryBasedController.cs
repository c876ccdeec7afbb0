/*
 * Base for the WebPER controllers: it captures the logged-in user from session and offers POST
 * actions that return jTable option lists for clients, experts, properties, policies, claim types
 * and provinces. Every action calls the web service with _gestor and projects the entities into
 * {DisplayText, Value} pairs wrapped in {Result, Options}. Exceptions are returned as an ERROR
 * result carrying the exception message.
 */
namespace LORRAVO.WebPER.Controllers
{
    using System;
    using System.Linq;
    using System.Web;
    using System.Web.Mvc;
    using LORRAVO.CrossCutting.Enums;
    using LORRAVO.WebPER.ProxyWSWebPER;

    public abstract class RepositoryBasedController : Controller
    {
        /// <summary>
        /// Read once when the controller is constructed, so HttpContext.Current and its session
        /// must exist at that point; it is null when "Usuario" is absent or holds another type, and
        /// derived controllers pass it to every proxy call.
        /// </summary>
        protected Usuario _gestor = System.Web.HttpContext.Current.Session["Usuario"] as Usuario;

        [HttpPost]
        public virtual JsonResult GetClienteOptions()
        {
            try
            {
                using (WSWebPERClient proxy = new WSWebPERClient())
                {
                    // Sorted by the "Nombre Apellidos" text before the placeholder is inserted, so
                    // the placeholder stays first regardless of alphabetical order.
                    var clientes = proxy.ListAllClientes(_gestor).Select(c => new { DisplayText = string.Format("{0} {1}", c.Nombre, c.Apellidos), Value = c.IdCliente }).OrderBy(x => x.DisplayText).ToList();
                    // Value 0 marks "no client chosen"; the anonymous type matches the projected
                    // items, which lets it go into the same list.
                    clientes.Insert(0, new { DisplayText = "- Elija un cliente -", Value = 0 });
                    return Json(new { Result = "OK", Options = clientes });
                }
            }
            catch (Exception ex)
            {
                return Json(new { Result = "ERROR", Message = ex.Message });
            }
        }

        [HttpPost]
        public virtual JsonResult GetPeritosOptions()
        {
            try
            {
                using (WSWebPERClient proxy = new WSWebPERClient())
                {
                    // Only users whose Tipo equals the integer value of TipoUsuario.Perito are
                    // offered, sorted by full name, with a 0-valued placeholder first.
                    var peritos = proxy.ListAllUsuarios(_gestor).Where(c => c.Tipo == (int)TipoUsuario.Perito).Select(c => new { DisplayText = string.Format("{0} {1}", c.Nombre, c.Apellidos), Value = c.IdUsuario }).OrderBy(c => c.DisplayText).ToList();
                    peritos.Insert(0, new { DisplayText = "- Elija un perito -", Value = 0 });
                    return Json(new { Result = "OK", Options = peritos });
                }
            }
            catch (Exception ex)
            {
                return Json(new { Result = "ERROR", Message = ex.Message });
            }
        }

        [HttpPost]
        public virtual JsonResult GetPropiedadOptions(int idCliente)
        {
            try
            {
                using (WSWebPERClient proxy = new WSWebPERClient())
                {
                    // Not materialized with ToList, so the projection runs when the JsonResult is
                    // serialized, after the using block has closed the proxy; items keep service
                    // order and there is no placeholder.
                    var propiedades = proxy.ListPropiedadesByCliente(_gestor, idCliente).Select(c => new { DisplayText = string.Format("{0}, {1}, {2}, {3}, {4}, {5}", c.Calle, c.Numero, c.Piso, c.Letra, c.CP, c.Localidad), Value = c.IdPropiedad });
                    return Json(new { Result = "OK", Options = propiedades });
                }
            }
            catch (Exception ex)
            {
                return Json(new { Result = "ERROR", Message = ex.Message });
            }
        }

        [HttpPost]
        public virtual JsonResult GetPolizaOptions(int idCliente)
        {
            try
            {
                using (WSWebPERClient proxy = new WSWebPERClient())
                {
                    // Each policy's label combines NPoliza with its property's address fields
                    // (without CP), so every returned policy is expected to carry its Propiedad.
                    var productos = proxy.ListPolizasByCliente(_gestor, idCliente).Select(c => new { DisplayText = string.Format("{0} - {1}, {2}, {3}, {4}, {5}", c.NPoliza, c.Propiedad.Calle, c.Propiedad.Numero, c.Propiedad.Piso, c.Propiedad.Letra, c.Propiedad.Localidad), Value = c.IdPoliza });
                    return Json(new { Result = "OK", Options = productos });
                }
            }
            catch (Exception ex)
            {
                return Json(new { Result = "ERROR", Message = ex.Message });
            }
        }

        [HttpPost]
        public virtual JsonResult GetTipoSiniestroOptions()
        {
            try
            {
                using (WSWebPERClient proxy = new WSWebPERClient())
                {
                    // Claim types are passed through by name and id in service order, without a
                    // placeholder.
                    var tipos = proxy.ListTiposSiniestro(_gestor).Select(c => new { DisplayText = c.Nombre, Value = c.IdTipoSiniestro });
                    return Json(new { Result = "OK", Options = tipos });
                }
            }
            catch (Exception ex)
            {
                return Json(new { Result = "ERROR", Message = ex.Message });
            }
        }
        /// <summary>
        /// Provinces are listed by name and id in the order the service returns them.
        /// </summary>
        [HttpPost]
        public virtual JsonResult GetProvinciaOptions()
        {
            try
            {
                using (WSWebPERClient proxy = new WSWebPERClient())
                {
                    var provincias = proxy.ListProvincias(_gestor).Select(c => new { DisplayText = c.Nombre, Value = c.IdProvincia });
                    return Json(new { Result = "OK", Options = provincias });
                }
            }
            catch (Exception ex)
            {
                return Json(new { Result = "ERROR", Message = ex.Message });
            }
        }
    }
}
