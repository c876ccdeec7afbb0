/*
 * Serves the USUARIO page and the JSON actions behind its grid: filtered paged listing, saving,
 * and deleting by id. Each action goes through a WSWebPERClient opened for that request. The list
 * filter adds tipo to nombre and baja. Saving a user whose IdUsuario is 0 first asks the service
 * whether the login is free. Failures end as JSON with Result "ERROR" and a Message, and thrown
 * exceptions are logged first.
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
    /// Controller para USUARIO
    /// </summary>
    public class UsuarioController : RepositoryBasedController
    {
        [SessionExpireFilter]
        public ActionResult Index()
        {
            return View();
        }

        /// <summary>
        /// Action para listar un conjunto de registros de USUARIO
        /// </summary>
        /// <returns>Resultado en formato JSON</returns>
        [HttpPost]
        public JsonResult UsuarioList(string nombre = null, int tipo = 0, int baja = 0, int jtStartIndex = 0, int jtPageSize = 0, string jtSorting = null)
        {
            try
            {
                using (WSWebPERClient proxy = new WSWebPERClient())
                {
                    // The count is fetched first, then the page. A negative count means the
                    // service could not count, and in that case no rows are requested.
                    int _recordsCount = proxy.GetUsuariosCountByFilter(nombre, tipo, baja);
                    if (_recordsCount < 0)
                        return Json(new { Result = "ERROR", Message = "No se ha podido obtener el conteo de elementos." }); 
                    // The same nombre, tipo and baja values go to both calls, so TotalRecordCount
                    // matches the filtered set that Records is drawn from.
                    Usuario[] _items = proxy.ListUsuarios(_gestor, nombre, tipo, baja,jtStartIndex, jtPageSize, jtSorting);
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
        /// Action para actualizar un registro de USUARIO
        /// </summary>
        /// <returns>Resultado en formato JSON</returns>
        [HttpPost]
        [SessionExpireFilter]
        public JsonResult UsuarioUpdate(Usuario usuario)
        {
            try
            {
                using (WSWebPERClient proxy = new WSWebPERClient())
                {
                    if (!ModelState.IsValid)
                        return Json(new { Result = "ERROR", Message = "¡El formulario no es válido! Por favor, revise los datos." });
                    if (usuario == null)
                        return Json(new { Result = "ERROR", Message = "Se ha producido un error. No se encuentran los datos." });
                    // Users whose FechaBaja prints as non-empty text are refused before any
                    // service call that changes data.
                    if (!string.IsNullOrEmpty(usuario.FechaBaja.ToString()))
                        return Json(new { Result = "ERROR", Message = "El registro ya se encuentra de baja." });
                    //Solo para usuario nuevos
                    if (usuario.IdUsuario == 0)
                    {
                        // A taken login is reported by throwing, which the catch below logs and
                        // returns as an ERROR message naming the login.
                        if (!proxy.IsLoginFree(usuario.Login))
                        {
                            throw new Exception(String.Format("El login {0} ya existe", usuario.Login));
                        }
                    }
                    // UpdateUsuario is called for new and existing users alike, and Record holds
                    // its boolean answer.
                    bool _result = proxy.UpdateUsuario(_gestor, usuario);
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
        /// Action para borrar un registro de USUARIO sin su lógica
        /// </summary>
        /// <returns>Resultado en formato JSON</returns>
        [SessionExpireFilter]
        [HttpPost]
        public JsonResult UsuarioDelete(int idUsuario)
        {
            try
            {
                using (WSWebPERClient proxy = new WSWebPERClient())
                {
                    if (!ModelState.IsValid)
                        return Json(new { Result = "ERROR", Message = "¡El formulario no es válido! Por favor, revise los datos." });
                    // A false result gets a message asking the user to check whether this user is
                    // a perito with downloaded orders.
                    bool _result = proxy.DeleteUsuario(_gestor, idUsuario);
                    if (_result)
                        return Json(new { Result = "OK" });
                    return Json(new { Result = "ERROR", Message = "Se ha producido un error al intentar borrar el elemento. Compruebe que no sea un perito con ordenes descargadas." });
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex);

                // ex.Message reaches the browser as is, including the login-taken text thrown
                // above.
                return Json(new { Result = "ERROR", Message = ex.Message });
            }
        }
    }
}
