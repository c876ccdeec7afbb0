/*
 * Implements the phone contract. Every call re-authenticates through ValidaUsuario by finding a
 * PeritoPhone with the given login and password, then opens its own LORRAVOEntities context to act
 * for that IdPerito. ListOrdenes hands out the open orders and marks them Descargada. UpdateOrden
 * closes an order, saving any photo to the folder in the PictureUploadPath setting and adding a
 * Foto row. Password and subscription changes go to the Usuario row whose IdUsuario equals the
 * IdPerito. ListOrdenes and UpdateOrden log failures and answer null or false; the other methods
 * let exceptions reach the caller.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Configuration;
using System.Data.EntityClient;
using LORRAVO.CrossCutting.Enums;
using LORRAVO.CrossCutting.Logging.Tracer;
using System.Data;
using System.Data.Objects;
using System.ServiceModel;
using LORRAVO.WebServices.ModeloDatos;

namespace LORRAVO.WebServices
{
    public class WSPhonePER : IWSPhonePER
    {
        public WSPhonePER()
        {
            //Se inicializa el logger con el valor del archivo .config
            Logger.Initialize(ConfigurationManager.AppSettings["Log4NetLoggerNameWSPhonePER"]);
        }

        #region Perito
        public PeritoPhone ValidaUsuario(string login, string password)
        {
            using (LORRAVOEntities context = new LORRAVOEntities())
            {
                // With lazy loading and proxies off, the result is a plain model instance with
                // unloaded navigation properties, which WCF can still serialize after the context
                // is disposed.
                context.ContextOptions.LazyLoadingEnabled = false;
                context.ContextOptions.ProxyCreationEnabled = false;
                // SingleOrDefault returns null when nothing matches and throws if two rows share
                // the same login and password. No FechaBaja condition is applied here.
                return context.PeritoPhone.SingleOrDefault(u => u.Login == login && u.Password == password);

            }
        }

        public bool CambiarPassword(PeritoPhone perito, string password)
        {
            PeritoPhone validado = ValidaUsuario(perito.Login, perito.Password);
            if (validado == null)
                return false;

            using (LORRAVOEntities context = new LORRAVOEntities())
            {
                context.ContextOptions.LazyLoadingEnabled = false;
                context.ContextOptions.ProxyCreationEnabled = false;
                // Reloaded in this context because the validated object came from a context that
                // is already disposed. Single throws if no Usuario has this IdPerito as its
                // IdUsuario.
                Usuario u = context.Usuario.Single(x => x.IdUsuario == validado.IdPerito);
                u.Password = password;
                context.SaveChanges();
                return true;
            }
        }

        public List<OrdenTrabajoPhone> ListOrdenes(PeritoPhone perito)
        {
            try
            {
                PeritoPhone validado = ValidaUsuario(perito.Login, perito.Password);
                if (validado == null)
                    return null;
                using (LORRAVOEntities context = new LORRAVOEntities())
                {
                    context.ContextOptions.LazyLoadingEnabled = false;
                    context.ContextOptions.ProxyCreationEnabled = false;
                    // ToList runs this query now, so the returned list shows each order's state
                    // from before the loop below marks it Descargada.
                    var ret = context.OrdenTrabajoPhone.Where(o => o.IdPerito == validado.IdPerito && o.IdEstado != (int)EstadosOrden.Cerrada).ToList();
                    // Uses the same filter on OrdenTrabajo, so orders already Descargada are
                    // returned and marked again on every call. Only Cerrada orders drop out.
                    var ordenes = context.OrdenTrabajo.Where(o => o.IdPerito == validado.IdPerito && o.IdEstado != (int)EstadosOrden.Cerrada);
                    foreach (OrdenTrabajo entity in ordenes)
                    {
                        entity.IdEstado = (int)EstadosOrden.Descargada;
                        context.ApplyCurrentValues("OrdenTrabajo", entity);
                    }
                    // A single SaveChanges writes every state change together after the loop.
                    context.SaveChanges();
                    return ret;
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                return null;
            }
        }

        public bool UpdateOrden(PeritoPhone perito, OrdenTrabajoPhone orden, byte[] pictureStream)
        {
            try
            {
                //Validamos el usuario
                PeritoPhone validado = ValidaUsuario(perito.Login, perito.Password);
                if (validado == null)
                    return false;

                using (LORRAVOEntities context = new LORRAVOEntities())
                {
                    context.ContextOptions.LazyLoadingEnabled = false;
                    context.ContextOptions.ProxyCreationEnabled = false;

                    OrdenTrabajo antigua = context.OrdenTrabajo.Where(x => x.IdOrdenTrabajo == orden.IdOrdenTrabajo).FirstOrDefault();
                    // The order must exist, must not be Cerrada, and must belong to the
                    // authenticated perito. The exception thrown here is caught below, logged and
                    // turned into false.
                    if (antigua == null || antigua.IdEstado == (int)EstadosOrden.Cerrada || antigua.IdPerito != validado.IdPerito)
                        throw new Exception(string.Format("El idOrdenTrabajo {0} no existe, ya está en estado Cerrada o no es del perito.", orden.IdOrdenTrabajo));

                    if (pictureStream != null)
                    {
                        // For order 42 this gives foto_42.jpeg. UploadFoto opens the file with
                        // FileMode.Create, which replaces an existing file of that name.
                        string fileName = "foto_" + orden.IdOrdenTrabajo + ".jpeg";
                        if (!UploadFoto(fileName, pictureStream))
                            throw new Exception(string.Format("No se ha podido adjunta la imagen de la orden:{0}", orden.IdOrdenTrabajo));

                        //Añadimos la imagen
                        Foto foto = new Foto { IdOrdenTrabajo = orden.IdOrdenTrabajo, Ruta = fileName };
                        // The file is written before SaveChanges, so if the save below fails the
                        // file stays on disk without a Foto row.
                        context.Foto.AddObject(foto);
                    }

                    // A successful update always closes the order, whatever state the phone sent.
                    antigua.IdEstado = (int)EstadosOrden.Cerrada;
                    antigua.Aceptada = orden.Aceptada;
                    antigua.Descripcion = orden.Descripcion;
                    antigua.FechaValoracion = orden.FechaValoracion;

                    context.ApplyCurrentValues("OrdenTrabajo", antigua);
                    context.SaveChanges();

                    return true;
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                return false;
            }
        }

        /// <summary>
        /// Añadir foto de la Orden en el Servidor
        /// </summary>
        /// <param name="fileName">Nombre con el que se guardará el archivo en el servidor</param>
        /// <param name="pictureStream">Contenido de la Foto</param>
        /// <returns></returns>
        private bool UploadFoto(string fileName, byte[] pictureStream)
        {
            FileStream fileStream = null;
            BinaryWriter writer = null;
            try
            {
                if (pictureStream != null)
                {
                    // The setting and the file name are joined by plain concatenation, so the
                    // setting must end with a path separator. GetFoto in WSWebPER builds its read
                    // path the same way.
                    string path = ConfigurationManager.AppSettings["PictureUploadPath"] + fileName;
                    fileStream = File.Open(path, FileMode.Create);
                    writer = new BinaryWriter(fileStream);
                    writer.Write(pictureStream);
                }
                // A null pictureStream writes nothing and still counts as success.
                return true;
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                return false;
            }
            finally
            {
                if (fileStream != null)
                    fileStream.Close();
                if (writer != null)
                    writer.Close();
            }
        }

        public bool SetSubscriptionURI(PeritoPhone perito, string subscriptionURI)
        {
            PeritoPhone validado = ValidaUsuario(perito.Login, perito.Password);
            if (validado == null)
                return false;

            using (LORRAVOEntities context = new LORRAVOEntities())
            {
                context.ContextOptions.LazyLoadingEnabled = false;
                context.ContextOptions.ProxyCreationEnabled = false;
                // Reloaded in this context so SaveChanges tracks the change. Single throws if no
                // Usuario has this IdPerito as its IdUsuario.
                Usuario u = context.Usuario.Single(x => x.IdUsuario == validado.IdPerito);
                u.SubscriptionURI = subscriptionURI;
                context.SaveChanges();
                return true;
            }
        }

        #endregion Perito
    }
}
