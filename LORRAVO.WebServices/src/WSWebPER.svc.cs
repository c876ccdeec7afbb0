/*
 * Implements the web contract. Each call opens its own entity context, sets it to return plain
 * entities, and disposes it before replying. The paged listings and their CountByFilter partners
 * call functions on LORRAVOEntities that take the filters, paging and sorting. The plain count and
 * ByCliente methods query the entity sets directly. The Update methods share one pattern: an id of
 * 0 inserts the object stamped with the current time and the gestor's IdUsuario, and any other id
 * loads the stored row and copies the editable fields onto it. The Delete methods are soft: they
 * stamp a deletion date and user and keep the row. GetFoto reads back the files written by
 * WSPhonePER.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.EntityClient;
using System.Data.Objects;
using System.Linq;
using System.ServiceModel;
using LORRAVO.CrossCutting.Logging.Tracer;
using LORRAVO.CrossCutting.NetFramework.Utils;
using LORRAVO.WebServices.ModeloDatos;
using System.Configuration;
using System.IO;

namespace LORRAVO.WebServices
{
    public class WSWebPER : IWSWebPER
    {
        #region GLOBAL
        public List<Provincia> ListProvincias(Usuario gestor)
        {
            using (LORRAVOEntities context = new LORRAVOEntities())
            {
                // With lazy loading and proxies off, entities come back as plain model instances
                // whose navigation properties stay unloaded unless the query includes them, so WCF
                // can serialize them after disposal. Every method in this class sets both options
                // this way.
                context.ContextOptions.LazyLoadingEnabled = false;
                context.ContextOptions.ProxyCreationEnabled = false;
                // ToList runs the query while the context is still open. A deferred query could
                // not run once the using block has disposed the context.
                return context.Provincia.ToList<Provincia>();
            }
        }

        public List<TipoSiniestro> ListTiposSiniestro(Usuario gestor)
        {
            using (LORRAVOEntities context = new LORRAVOEntities())
            {
                context.ContextOptions.LazyLoadingEnabled = false;
                context.ContextOptions.ProxyCreationEnabled = false;
                // The whole table, unfiltered; gestor is not read.
                return context.TipoSiniestro.ToList<TipoSiniestro>();
            }
        }

        public List<EstadoOrden> ListEstadosOrden(Usuario gestor)
        {
            using (LORRAVOEntities context = new LORRAVOEntities())
            {
                context.ContextOptions.LazyLoadingEnabled = false;
                context.ContextOptions.ProxyCreationEnabled = false;
                // The whole table, unfiltered; gestor is not read.
                return context.EstadoOrden.ToList<EstadoOrden>();
            }
        }
        #endregion GLOBAL

        #region USUARIO

        public Usuario ValidaUsuario(string login, string password)
        {
            using (LORRAVOEntities context = new LORRAVOEntities())
            {
                context.ContextOptions.LazyLoadingEnabled = false;
                context.ContextOptions.ProxyCreationEnabled = false;
                // Only users with a null FechaBaja can sign in, so a soft-deleted user gets null.
                // SingleOrDefault throws if two active rows share the same login and password.
                Usuario usuario = context.Usuario.SingleOrDefault(u => u.Login == login && u.Password == password && u.FechaBaja == null);
                return usuario;
            }
        }

        public bool CambiarPassword(Usuario gestor, string password)
        {
            // The gestor is re-authenticated with the login and password it carries, and the new
            // password is written only if that succeeds.
            Usuario validado = ValidaUsuario(gestor.Login, gestor.Password);
            if (validado == null)
                return false;

            using (LORRAVOEntities context = new LORRAVOEntities())
            {
                context.ContextOptions.LazyLoadingEnabled = false;
                context.ContextOptions.ProxyCreationEnabled = false;
                // Reloaded in this context because the validated object belongs to a context that
                // is already disposed.
                Usuario u = context.Usuario.Single(x => x.IdUsuario == validado.IdUsuario);
                u.Password = password;
                context.SaveChanges();
                return true;
            }
        }

        public bool IsLoginFree(string login)
        {
            using (LORRAVOEntities context = new LORRAVOEntities())
            {
                context.ContextOptions.LazyLoadingEnabled = false;
                context.ContextOptions.ProxyCreationEnabled = false;
                // Deleted users are not excluded, so a login stays taken after its user is
                // soft-deleted. SingleOrDefault throws if the login already occurs twice.
                return (context.Usuario.SingleOrDefault(u => u.Login == login) == null);
            }
        }

        public List<Usuario> ListUsuarios(Usuario gestor, string nombre, int tipo, int baja, int startIndex, int count, string sorting)
        {
            using (LORRAVOEntities context = new LORRAVOEntities())
            {
                context.ContextOptions.LazyLoadingEnabled = false;
                context.ContextOptions.ProxyCreationEnabled = false;
                // Filtering by nombre, tipo and baja, paging by startIndex and count, and sorting
                // all happen in the store function. The two literal zeros are passed unchanged on
                // every call.
                return context.ListUsuarios(nombre, tipo, baja, 0, 0, startIndex, count, sorting).ToList();
            }
        }

        public List<Usuario> ListAllUsuarios(Usuario gestor)
        {
            using (LORRAVOEntities context = new LORRAVOEntities())
            {
                context.ContextOptions.LazyLoadingEnabled = false;
                context.ContextOptions.ProxyCreationEnabled = false;
                // Not paged or filtered here; gestor is not read.
                return context.ListAllUsuarios(0).ToList();
            }
        }

        public int GetUsuariosCount()
        {
            using (LORRAVOEntities context = new LORRAVOEntities())
            {
                context.ContextOptions.LazyLoadingEnabled = false;
                context.ContextOptions.ProxyCreationEnabled = false;
                // Active users only. GetUsuariosCountByFilter is the variant that applies nombre,
                // tipo and baja.
                return context.Usuario.Where(u => u.FechaBaja == null).Count<Usuario>();
            }
        }

        public int GetUsuariosCountByFilter(string nombre, int tipo, int baja)
        {
            using (LORRAVOEntities context = new LORRAVOEntities())
            {
                context.ContextOptions.LazyLoadingEnabled = false;
                context.ContextOptions.ProxyCreationEnabled = false;
                // The store function yields a nullable int, and both an empty result and a null
                // value become 0. For example, a filter matching no rows returns 0 instead of
                // throwing.
                return ((int?)context.CountUsuarios(nombre, tipo, baja, 0).SingleOrDefault()) ?? 0;
            }
        }

        public bool UpdateUsuario(Usuario gestor, Usuario usuario)
        {
            using (LORRAVOEntities context = new LORRAVOEntities())
            {
                context.ContextOptions.LazyLoadingEnabled = false;
                context.ContextOptions.ProxyCreationEnabled = false;
                // An id of 0 means the client built a new user. Any other id must already exist,
                // or Single throws InvalidOperationException.
                if (usuario.IdUsuario != 0)
                {
                    Usuario u = context.Usuario.Single(x => x.IdUsuario == usuario.IdUsuario);
                    // Only these four fields change on edit. Login, Password, FechaAlta and the
                    // deletion fields keep their stored values, and passwords change through
                    // CambiarPassword.
                    u.Nombre = usuario.Nombre;
                    u.Apellidos = usuario.Apellidos;
                    u.Dni = usuario.Dni;
                    u.Telefono = usuario.Telefono;
                    // u is already tracked by this context, so the assignments above are what
                    // SaveChanges writes.
                    context.ApplyCurrentValues("Usuario", u);
                }
                else
                {
                    // The creation date comes from the server clock and the creator from gestor.
                    // Every other field, including Login and Password, is inserted as the client
                    // sent it.
                    usuario.FechaAlta = DateTime.Now;
                    usuario.UAlta = gestor.IdUsuario;
                    context.Usuario.AddObject(usuario);
                }
                context.SaveChanges();
                return true;
            }
        }

        public bool DeleteUsuario(Usuario gestor, int idUsuario)
        {
            using (LORRAVOEntities context = new LORRAVOEntities())
            {
                context.ContextOptions.LazyLoadingEnabled = false;
                context.ContextOptions.ProxyCreationEnabled = false;

                // Single throws for an unknown id, so the call faults instead of returning false.
                Usuario u = context.Usuario.Single(x => x.IdUsuario == idUsuario);
                // Once FechaBaja is set, ValidaUsuario and GetUsuariosCount stop seeing the user,
                // because both require a null FechaBaja.
                u.UBaja = gestor.IdUsuario;
                u.FechaBaja = DateTime.Now;

                context.SaveChanges();

                return true;
            }
        }
        #endregion Usuario

        #region CLIENTE
        public List<Cliente> ListClientes(Usuario gestor, string nombre, int baja, int startIndex, int count, string sorting)
        {
            using (LORRAVOEntities context = new LORRAVOEntities())
            {
                context.ContextOptions.LazyLoadingEnabled = false;
                context.ContextOptions.ProxyCreationEnabled = false;

                // Store function handles the nombre and baja filters, paging and sorting. Pair it
                // with GetClientesCountByFilter using the same nombre and baja.
                return context.ListClientes(nombre, baja, 0, 0, startIndex, count, sorting).ToList();
            }
        }

        public List<Cliente> ListAllClientes(Usuario gestor)
        {
            using (LORRAVOEntities context = new LORRAVOEntities())
            {
                context.ContextOptions.LazyLoadingEnabled = false;
                context.ContextOptions.ProxyCreationEnabled = false;
                // Unpaged and unfiltered in this method; gestor is not read.
                return context.ListAllClientes(0).ToList();
            }
        }

        public int GetClientesCount()
        {
            using (LORRAVOEntities context = new LORRAVOEntities())
            {
                context.ContextOptions.LazyLoadingEnabled = false;
                context.ContextOptions.ProxyCreationEnabled = false;
                // Counts only clients whose FechaBaja is null.
                return context.Cliente.Where(c => c.FechaBaja == null).Count<Cliente>();
            }
        }

        public int GetClientesCountByFilter(string nombre, int baja)
        {
            using (LORRAVOEntities context = new LORRAVOEntities())
            {
                context.ContextOptions.LazyLoadingEnabled = false;
                context.ContextOptions.ProxyCreationEnabled = false;
                // Empty or null results become 0, as in GetUsuariosCountByFilter.
                return ((int?)context.CountClientes(nombre, baja, 0).SingleOrDefault()) ?? 0;
            }
        }

        public bool UpdateCliente(Usuario gestor, Cliente cliente)
        {
            using (LORRAVOEntities context = new LORRAVOEntities())
            {
                context.ContextOptions.LazyLoadingEnabled = false;
                context.ContextOptions.ProxyCreationEnabled = false;

                // Same insert-or-update rule as UpdateUsuario, keyed on IdCliente.
                if (cliente.IdCliente != 0)
                {
                    // FirstOrDefault returns null for an unknown id, so the next line throws
                    // NullReferenceException.
                    Cliente c = context.Cliente.Where(x => x.IdCliente == cliente.IdCliente).FirstOrDefault();
                    // Only Nombre, Apellidos and Telefono are edited. FechaAlta, UAlta and the
                    // deletion fields keep their stored values.
                    c.Nombre = cliente.Nombre;
                    c.Apellidos = cliente.Apellidos;
                    c.Telefono = cliente.Telefono;

                    context.ApplyCurrentValues("Cliente", c);
                }
                else
                {
                    cliente.FechaAlta = DateTime.Now;
                    cliente.UAlta = gestor.IdUsuario;
                    // AddObject attaches the whole graph reachable from the new client, so any
                    // Propiedad items it carries are inserted with it.
                    context.Cliente.AddObject(cliente);
                }

                context.SaveChanges();

                return true;
            }
        }

        public bool DeleteCliente(Usuario gestor, int idCliente)
        {
            using (LORRAVOEntities context = new LORRAVOEntities())
            {
                context.ContextOptions.LazyLoadingEnabled = false;
                context.ContextOptions.ProxyCreationEnabled = false;

                // An unknown id yields null here, and the next line throws NullReferenceException.
                Cliente c = context.Cliente.Where(x => x.IdCliente == idCliente).FirstOrDefault();
                // Soft delete: GetClientesCount stops counting the client, but the row and its
                // properties stay.
                c.UBaja = gestor.IdUsuario;
                c.FechaBaja = DateTime.Now;

                context.SaveChanges();

                return true;
            }
        }
        #endregion Cliente

        #region PROPIEDAD
        public List<Propiedad> ListPropiedades(Usuario gestor, int idCliente, int baja, int startIndex, int count, string sorting)
        {
            using (LORRAVOEntities context = new LORRAVOEntities())
            {
                context.ContextOptions.LazyLoadingEnabled = false;
                context.ContextOptions.ProxyCreationEnabled = false;

                // The store function filters by idCliente and baja and pages and sorts the result.
                // GetPropiedadesCountByFilter takes the same idCliente and baja.
                return context.ListPropiedades(idCliente, baja, 0, startIndex, count, sorting).ToList();
            }
        }

        public List<Propiedad> ListPropiedadesByCliente(Usuario gestor, int idCliente)
        {
            using (LORRAVOEntities context = new LORRAVOEntities())
            {
                context.ContextOptions.LazyLoadingEnabled = false;
                context.ContextOptions.ProxyCreationEnabled = false;
                // Active properties of one client, unpaged.
                return context.Propiedad.Where(c => c.FechaBaja == null && c.IdCliente == idCliente).ToList();
            }
        }

        public int GetPropiedadesCount(int idCliente)
        {
            using (LORRAVOEntities context = new LORRAVOEntities())
            {
                context.ContextOptions.LazyLoadingEnabled = false;
                context.ContextOptions.ProxyCreationEnabled = false;
                // Uses the same condition as ListPropiedadesByCliente, so the count matches that
                // list's length.
                return context.Propiedad.Where(p => p.FechaBaja == null && p.IdCliente == idCliente).Count<Propiedad>();
            }
        }

        public int GetPropiedadesCountByFilter(int idCliente, int baja)
        {
            using (LORRAVOEntities context = new LORRAVOEntities())
            {
                context.ContextOptions.LazyLoadingEnabled = false;
                context.ContextOptions.ProxyCreationEnabled = false;
                // Empty or null results become 0.
                return ((int?)context.CountPropiedades(idCliente, baja, 0).SingleOrDefault()) ?? 0;
            }
        }

        public Propiedad GetPropiedad(Usuario gestor, int idPropiedad)
        {
            using (LORRAVOEntities context = new LORRAVOEntities())
            {
                context.ContextOptions.LazyLoadingEnabled = false;
                context.ContextOptions.ProxyCreationEnabled = false;

                // First throws InvalidOperationException when no property has this id. Navigation
                // properties such as Cliente are not loaded.
                return context.Propiedad.First(x => x.IdPropiedad == idPropiedad);
            }
        }

        public Propiedad UpdatePropiedad(Usuario gestor, Propiedad propiedad)
        {
            using (LORRAVOEntities context = new LORRAVOEntities())
            {
                context.ContextOptions.LazyLoadingEnabled = false;
                context.ContextOptions.ProxyCreationEnabled = false;
                // Same insert-or-update rule, keyed on IdPropiedad.
                if (propiedad.IdPropiedad != 0)
                {
                    Propiedad p = context.Propiedad.Where(x => x.IdPropiedad == propiedad.IdPropiedad).FirstOrDefault();
                    // Only Nombre, Cp, IdProvincia, Municipio, Direccion and Observaciones are
                    // copied, so an edit cannot move the property to another IdCliente.
                    p.Nombre = propiedad.Nombre;
                    p.Cp = propiedad.Cp;
                    p.IdProvincia = propiedad.IdProvincia;
                    p.Municipio = propiedad.Municipio;
                    p.Direccion = propiedad.Direccion;
                    p.Observaciones = propiedad.Observaciones;
                    context.ApplyCurrentValues("Propiedad", p);
                }
                else
                {
                    propiedad.FechaAlta = DateTime.Now;
                    propiedad.UAlta = gestor.IdUsuario;
                    context.Propiedad.AddObject(propiedad);
                }
                context.SaveChanges();
                // For an insert this is the instance given to AddObject, so store-generated values
                // set by SaveChanges come back with it. For an edit, the caller's object is
                // returned as sent, not the reloaded row.
                return propiedad;
            }
        }

        public bool DeletePropiedad(Usuario gestor, int idPropiedad)
        {
            using (LORRAVOEntities context = new LORRAVOEntities())
            {
                context.ContextOptions.LazyLoadingEnabled = false;
                context.ContextOptions.ProxyCreationEnabled = false;

                // An unknown id yields null here, and the next line throws NullReferenceException.
                Propiedad p = context.Propiedad.Where(x => x.IdPropiedad == idPropiedad).FirstOrDefault();
                // Soft delete: the row stays, and GetPropiedadesCount and ListPropiedadesByCliente
                // stop returning it.
                p.UBaja = gestor.IdUsuario;
                p.FechaBaja = DateTime.Now;

                context.SaveChanges();

                return true;
            }
        }

        #endregion Propiedad

        #region POLIZA
        public List<vPropiedadPoliza> ListPolizas(Usuario gestor, int idCliente, int idPropiedad, int baja, int startIndex, int count, string sorting)
        {
            using (LORRAVOEntities context = new LORRAVOEntities())
            {
                context.ContextOptions.LazyLoadingEnabled = false;
                context.ContextOptions.ProxyCreationEnabled = false;

                // The store function filters by client, property and baja, then pages and sorts.
                // Its result type is the vPropiedadPoliza view, not Poliza.
                return context.ListPolizasPropiedad(idCliente, idPropiedad, baja, 0, startIndex, count, sorting).ToList();
            }
        }

        public List<Poliza> ListPolizasByCliente(Usuario gestor, int idCliente)
        {
            using (LORRAVOEntities context = new LORRAVOEntities())
            {
                context.ContextOptions.LazyLoadingEnabled = false;
                context.ContextOptions.ProxyCreationEnabled = false;
                // The Propiedad navigation is used inside the query, so it becomes a join and
                // works with lazy loading off. Deleted policies are not excluded here.
                return context.Poliza.Where(p => p.Propiedad.IdCliente == idCliente).ToList();
            }
        }

        public int GetPolizasCount(int idCliente)
        {
            using (LORRAVOEntities context = new LORRAVOEntities())
            {
                context.ContextOptions.LazyLoadingEnabled = false;
                context.ContextOptions.ProxyCreationEnabled = false;
                // Counts the same set that ListPolizasByCliente returns.
                return context.Poliza.Count(p => p.Propiedad.IdCliente == idCliente);
            }
        }

        public int GetPolizasCountByFilter(int idCliente, int idPropiedad, int baja)
        {
            using (LORRAVOEntities context = new LORRAVOEntities())
            {
                context.ContextOptions.LazyLoadingEnabled = false;
                context.ContextOptions.ProxyCreationEnabled = false;
                // Empty or null results become 0.
                return ((int?)context.CountPolizasPropiedad(idCliente, idPropiedad, baja, 0).SingleOrDefault()) ?? 0;
            }
        }

        public Poliza GetPoliza(Usuario gestor, int idPoliza)
        {
            using (LORRAVOEntities context = new LORRAVOEntities())
            {
                context.ContextOptions.LazyLoadingEnabled = false;
                context.ContextOptions.ProxyCreationEnabled = false;

                // ToList loads the matching rows before First picks one. An unknown id throws
                // InvalidOperationException.
                return context.Poliza.Where(x => x.IdPoliza == idPoliza).ToList().First<Poliza>();
            }
        }

        public Poliza UpdatePoliza(Usuario gestor, Poliza poliza)
        {
            using (LORRAVOEntities context = new LORRAVOEntities())
            {
                context.ContextOptions.LazyLoadingEnabled = false;
                context.ContextOptions.ProxyCreationEnabled = false;

                // Same insert-or-update rule, keyed on IdPoliza.
                if (poliza.IdPoliza != 0)
                {
                    Poliza p = context.Poliza.Where(x => x.IdPoliza == poliza.IdPoliza).FirstOrDefault();
                    // NumeroPoliza, Contenido and the three dates are the only edited fields. The
                    // owning property and audit fields stay as stored.
                    p.NumeroPoliza = poliza.NumeroPoliza;
                    p.Contenido = poliza.Contenido;
                    p.FechaEmision = poliza.FechaEmision;
                    p.FechaInicio = poliza.FechaInicio;
                    p.FechaFin = poliza.FechaFin;
                    context.ApplyCurrentValues("Poliza", p);
                }
                else
                {
                    poliza.FechaAlta = DateTime.Now;
                    poliza.UAlta = gestor.IdUsuario;
                    context.Poliza.AddObject(poliza);
                }

                context.SaveChanges();

                // For an insert, store-generated values set by SaveChanges are on this instance.
                // For an edit, the caller's object is returned.
                return poliza;
            }
        }

        public bool DeletePoliza(Usuario gestor, int idPoliza)
        {
            using (LORRAVOEntities context = new LORRAVOEntities())
            {
                context.ContextOptions.LazyLoadingEnabled = false;
                context.ContextOptions.ProxyCreationEnabled = false;

                // An unknown id yields null here, and the next line throws NullReferenceException.
                Poliza p = context.Poliza.Where(x => x.IdPoliza == idPoliza).FirstOrDefault();
                p.UBaja = gestor.IdUsuario;
                p.FechaBaja = DateTime.Now;

                context.SaveChanges();

                return true;
            }
        }
        #endregion Poliza

        #region ORDENTRABAJO

        public List<vOrdenTrabajo> ListOrdenes(Usuario gestor, int idCliente, int idPerito, int estado, int startIndex, int count, string sorting)
        {
            using (LORRAVOEntities context = new LORRAVOEntities())
            {
                context.ContextOptions.LazyLoadingEnabled = false;
                context.ContextOptions.ProxyCreationEnabled = false;

                // The store function filters by client, perito and estado, then pages and sorts
                // the vOrdenTrabajo view rows.
                return context.ListOrdenes(idCliente, idPerito, estado, 0, 0, startIndex, count, sorting).ToList();
            }
        }

        public int GetOrdenesCount(int idCliente)
        {
            using (LORRAVOEntities context = new LORRAVOEntities())
            {
                context.ContextOptions.LazyLoadingEnabled = false;
                context.ContextOptions.ProxyCreationEnabled = false;
                return 0;
            }
        }

        public int GetOrdenesCountByFilter(int idCliente, int idPerito, int estado)
        {
            using (LORRAVOEntities context = new LORRAVOEntities())
            {
                context.ContextOptions.LazyLoadingEnabled = false;
                context.ContextOptions.ProxyCreationEnabled = false;
                // Empty or null results become 0.
                return ((int?)context.CountOrdenes(idCliente, idPerito, estado, 0).SingleOrDefault()) ?? 0;
            }
        }

        public OrdenTrabajo GetOrden(Usuario gestor, int idOrdenTrabajo)
        {
            using (LORRAVOEntities context = new LORRAVOEntities())
            {
                context.ContextOptions.LazyLoadingEnabled = false;
                context.ContextOptions.ProxyCreationEnabled = false;
                // First throws for an unknown id. Foto is not loaded here; GetFoto includes it.
                return context.OrdenTrabajo.First(o => o.IdOrdenTrabajo == idOrdenTrabajo);
            }
        }

        public OrdenTrabajo UpdateOrden(Usuario gestor, OrdenTrabajo orden)
        {
            using (LORRAVOEntities context = new LORRAVOEntities())
            {
                context.ContextOptions.LazyLoadingEnabled = false;
                context.ContextOptions.ProxyCreationEnabled = false;

                // Same insert-or-update rule, keyed on IdOrdenTrabajo.
                if (orden.IdOrdenTrabajo != 0)
                {
                    OrdenTrabajo o = context.OrdenTrabajo.Where(x => x.IdOrdenTrabajo == orden.IdOrdenTrabajo).FirstOrDefault();
                    // An edit copies these fields, including IdEstado, IdPerito and Aceptada, so
                    // it can change an order's state or perito. Descripcion and FechaValoracion,
                    // which the phone's UpdateOrden writes, are not copied and keep their stored
                    // values.
                    o.IdPoliza = orden.IdPoliza;
                    o.IdPerito = orden.IdPerito;
                    o.IdEstado = orden.IdEstado;
                    o.Aceptada = orden.Aceptada;
                    o.IdTipoSiniestro = orden.IdTipoSiniestro;
                    o.PersonasAfectadas = orden.PersonasAfectadas;
                    o.BienesAnegados = orden.BienesAnegados;
                    o.DataPhotos = orden.DataPhotos;
                    o.FAula = orden.FAula;
                    o.TelefonoAula = orden.TelefonoAula;
                    o.TipoCuenta = orden.TipoCuenta;
                    o.Iban = orden.Iban;
                    o.CausaActuacion = orden.CausaActuacion;
                    o.Cobertura = orden.Cobertura;
                    o.GlobalPjPrestacion = orden.GlobalPjPrestacion;
                    o.Atribuible = orden.Atribuible;
                    o.ClPerDes = orden.ClPerDes;
                    o.ClPecDep = orden.ClPecDep;
                    o.ClPerEle = orden.ClPerEle;
                    o.ClPerCoc = orden.ClPerCoc;
                    o.ClPecTras = orden.ClPecTras;
                    o.ClPerOtr = orden.ClPerOtr;
                    o.ClPerFijo = orden.ClPerFijo;
                    o.ClServict = orden.ClServict;
                    o.EvPoliza = orden.EvPoliza;
                    o.EvExtract = orden.EvExtract;
                    o.EvPresupuesto = orden.EvPresupuesto;
                    o.PvDesde = orden.PvDesde;
                    o.PvHasta = orden.PvHasta;
                    o.PvCoef = orden.PvCoef;
                    o.ComentariosPagos = orden.ComentariosPagos;
                    context.ApplyCurrentValues("OrdenTrabajo", o);
                }
                else
                {
                    // Orders use FAlta, not FechaAlta, for the creation date.
                    orden.FAlta = DateTime.Now;
                    orden.UAlta = gestor.IdUsuario;
                    context.OrdenTrabajo.AddObject(orden);
                }

                context.SaveChanges();

                // For an insert, store-generated values set by SaveChanges are on this instance.
                // For an edit, the caller's object is returned.
                return orden;
            }
        }

        public bool DeleteOrden(Usuario gestor, int idOrdenTrabajo)
        {
            using (LORRAVOEntities context = new LORRAVOEntities())
            {
                context.ContextOptions.LazyLoadingEnabled = false;
                context.ContextOptions.ProxyCreationEnabled = false;

                // An unknown id yields null here, and the next line throws NullReferenceException.
                OrdenTrabajo p = context.OrdenTrabajo.Where(x => x.IdOrdenTrabajo == idOrdenTrabajo).FirstOrDefault();
                p.UBaja = gestor.IdUsuario;
                // Orders use FBaja as the deletion date field.
                p.FBaja = DateTime.Now;

                context.SaveChanges();

                return true;
            }
        }

        public byte[] GetFoto(Usuario gestor, int idOrdenTrabajo)
        {
            using (LORRAVOEntities context = new LORRAVOEntities())
            {
                context.ContextOptions.LazyLoadingEnabled = false;
                context.ContextOptions.ProxyCreationEnabled = false;

                // Include is needed because lazy loading is off; without it the Foto rows would
                // not be loaded.
                OrdenTrabajo oT = context.OrdenTrabajo.Include("Foto").FirstOrDefault(o => o.IdOrdenTrabajo == idOrdenTrabajo);
                if (oT != null)
                {
                    // Only the first Foto row is used, even when the order has several.
                    Foto foto = oT.Foto.FirstOrDefault();
                    if (foto != null)
                    {
                        // The path is PictureUploadPath joined to Ruta, the same rule WSPhonePER
                        // uses when writing, e.g. foto_42.jpeg for order 42. A missing file makes
                        // ReadAllBytes throw.
                        var fichero = System.IO.File.ReadAllBytes(ConfigurationManager.AppSettings["PictureUploadPath"] + foto.Ruta);
                        return fichero;
                    }
                }
                // Null covers both an unknown order and an order without a photo.
                return null;
            }
        }

        #endregion Orden

        #region INFORMES
        public List<vRatioSiniestralidad> ListRatioSiniestralidad(Usuario gestor, int anno, int startIndex, int count, string sorting)
        {
            using (LORRAVOEntities context = new LORRAVOEntities())
            {
                context.ContextOptions.LazyLoadingEnabled = false;
                context.ContextOptions.ProxyCreationEnabled = false;

                // The store function filters by anno, then pages and sorts.
                // GetRatioSiniestralidadCountByFilter gives the matching total.
                return context.ListRatioSiniestralidad(anno, 0, startIndex, count, sorting).ToList();
            }
        }

        public int GetRatioSiniestralidadCountByFilter(int anno)
        {
            using (LORRAVOEntities context = new LORRAVOEntities())
            {
                context.ContextOptions.LazyLoadingEnabled = false;
                context.ContextOptions.ProxyCreationEnabled = false;
                // Empty or null results become 0.
                return ((int?)context.CountRatioSiniestralidad(anno, 0).SingleOrDefault()) ?? 0;
            }
        }

        public List<vRatioProductividad> ListRatioProductividad(Usuario gestor, int anno, int startIndex, int count, string sorting)
        {
            using (LORRAVOEntities context = new LORRAVOEntities())
            {
                context.ContextOptions.LazyLoadingEnabled = false;
                context.ContextOptions.ProxyCreationEnabled = false;

                // Paged and sorted like ListRatioSiniestralidad.
                // GetRatioProductividadCountByFilter gives the matching total.
                return context.ListRatioProductividad(anno, 0, startIndex, count, sorting).ToList();
            }
        }

        public int GetRatioProductividadCountByFilter(int anno)
        {
            using (LORRAVOEntities context = new LORRAVOEntities())
            {
                context.ContextOptions.LazyLoadingEnabled = false;
                context.ContextOptions.ProxyCreationEnabled = false;
                // Empty or null results become 0.
                return ((int?)context.CountRatioProductividad(anno, 0).SingleOrDefault()) ?? 0;
            }
        }

        public List<int?> ListAnnos(Usuario gestor)
        {
            using (LORRAVOEntities context = new LORRAVOEntities())
            {
                context.ContextOptions.LazyLoadingEnabled = false;
                context.ContextOptions.ProxyCreationEnabled = false;

                // Returns the store function's rows as nullable ints, so null entries pass through
                // to the client.
                return context.ListAnnos().ToList();
            }
        }

        #endregion INFORMES
    }
}
