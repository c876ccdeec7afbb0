/*
 * Exposes a service through which a gestor, identified by login and password, reads and maintains
 * users, clients, properties, policies and work orders, and reads lookup lists and yearly ratio
 * reports, all through the LORRAVOEntities context. Most public methods first re-check the gestor
 * with ValidaUsuario, open a short-lived context in a using block and materialize results with
 * ToList before that context is disposed. Listing methods share one pattern: optional filters, a
 * sort picked by an exact "Field ASC" or "Field DESC" string, then optional paging, with a count
 * method that applies the same filters. Writes are upserts keyed on the id, where zero or less
 * means insert; deletes of users, clients, properties and policies are soft and stamp FechaBaja
 * and UBaja, while work-order changes push a toast notification to the affected peritos. Most
 * methods catch exceptions, log them and return null, false or -1 instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using LORRAVO.WebServices.ModeloDatos;
using LORRAVO.CrossCutting.Enums;
using LORRAVO.CrossCutting.Logging.Tracer;
using System.Configuration;
using System.Data.Objects;
using System.Net;
using System.IO;

namespace LORRAVO.WebServices
{
    /// <summary>
    /// Holds no instance fields, so each call builds its own context and all state shared between
    /// calls lives in the database.
    /// </summary>
    public class WSWebPER : IWSWebPER
    {
        /// <summary>
        /// Initializes the shared Logger with the name stored under the Log4NetLoggerNameWSWebPER
        /// appSettings key; this happens on every construction, before any method writes a log
        /// line.
        /// </summary>
        public WSWebPER()
        {
            Logger.Initialize(ConfigurationManager.AppSettings["Log4NetLoggerNameWSWebPER"]);
        }

        #region Provincia
        /// <summary>
        /// Returns every province ordered by Nombre. A failed credential check and a query error
        /// both produce null, so only the log tells the two apart.
        /// </summary>
        public List<Provincia> ListProvincias(Usuario gestor)
        {
            Logger.Info("Inicio - ListProvincias");
            Logger.Info("Parámetros - ListProvincias");
            List<Provincia> output;
            try
            {
                // The gestor is validated again on every call; a null gestor throws here, and the
                // catch below turns that into a null result.
                if (ValidaUsuario(gestor.Login, gestor.Password) == null)
                {
                    Logger.Info("Error - Gestor " + gestor.Login + " no se le han validado los datos");
                    output = null;
                }
                else
                {
                    using (LORRAVOEntities miEntidad = new LORRAVOEntities())
                    {
                        // With lazy loading and proxy creation off, the returned entities are
                        // plain objects holding only their scalar values, and reading a navigation
                        // after the context is disposed doesn't try to reach the database.
                        miEntidad.ContextOptions.LazyLoadingEnabled = false;
                        miEntidad.ContextOptions.ProxyCreationEnabled = false;
                        // ToList runs the query while the context is still open; a deferred query
                        // enumerated after the using block ends would fail because the context is
                        // already disposed.
                        output = miEntidad.Provincia.OrderBy(p => p.Nombre).ToList();
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                output = null;
            }
            return output;
        }
        #endregion Provincia

        #region Tipo Siniestro
        /// <summary>
        /// Returns every claim type (TipoSiniestro) ordered by Nombre, using the same validation,
        /// context options and null-on-failure handling as ListProvincias.
        /// </summary>
        public List<TipoSiniestro> ListTiposSiniestro(Usuario gestor)
        {
            Logger.Info("Inicio - ListTiposSiniestro");
            Logger.Info("Parámetros - ListTiposSiniestro");
            List<TipoSiniestro> output;
            try
            {
                if (ValidaUsuario(gestor.Login, gestor.Password) == null)
                {
                    Logger.Info("Error - Gestor " + gestor.Login + " no se le han validado los datos");
                    output = null;
                }
                else
                {
                    using (LORRAVOEntities miEntidad = new LORRAVOEntities())
                    {
                        miEntidad.ContextOptions.LazyLoadingEnabled = false;
                        miEntidad.ContextOptions.ProxyCreationEnabled = false;
                        output = miEntidad.TipoSiniestro.OrderBy(p => p.Nombre).ToList();
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                output = null;
            }
            return output;
        }
        #endregion

        #region Estado Orden
        /// <summary>
        /// Returns every order state ordered by IdEstado rather than by name, so the list follows
        /// the numeric order of the states.
        /// </summary>
        public List<EstadoOrden> ListEstadosOrden(Usuario gestor)
        {
            Logger.Info("Inicio - ListEstadosOrden");
            Logger.Info("Parámetros - ListEstadosOrden");
            List<EstadoOrden> output;
            try
            {
                if (ValidaUsuario(gestor.Login, gestor.Password) == null)
                {
                    Logger.Info("Error - Gestor " + gestor.Login + " no se le han validado los datos");
                    output = null;
                }
                else
                {
                    using (LORRAVOEntities miEntidad = new LORRAVOEntities())
                    {
                        miEntidad.ContextOptions.LazyLoadingEnabled = false;
                        miEntidad.ContextOptions.ProxyCreationEnabled = false;
                        // Ordering by id keeps the list aligned with the EstadosOrden values that
                        // UpdateOrden compares against.
                        output = miEntidad.EstadoOrden.OrderBy(p => p.IdEstado).ToList();
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                output = null;
            }
            return output;
        }
        #endregion

        #region Usuario
        /// <summary>
        /// Returns the single user whose login and password both match exactly, whose Tipo is
        /// TipoUsuario.Gestor and whose FechaBaja is null, or null when none matches. It has no
        /// try/catch: a database error, or SingleOrDefault finding more than one matching row,
        /// propagates to the caller.
        /// </summary>
        public Usuario ValidaUsuario(string login, string password)
        {
            Logger.Info("Inicio - ValidaUsuario");
            Logger.Info("Parámetros - ValidaUsuario - login:" + login + " password: (no se logea por seguridad)");
            using (LORRAVOEntities miEntidad = new LORRAVOEntities())
            {
                miEntidad.ContextOptions.LazyLoadingEnabled = false;
                miEntidad.ContextOptions.ProxyCreationEnabled = false;
                // All four conditions must hold, so a soft-deleted gestor or a user of another
                // Tipo is rejected even when the password is right.
                var output = miEntidad.Usuario.SingleOrDefault(g => g.Login == login && g.Password == password && g.Tipo == (int)TipoUsuario.Gestor && g.FechaBaja == null);
                return output;
            }
        }

        /// <summary>
        /// Sets the validated gestor's password to the new value and returns true, or returns false
        /// when the current credentials fail. There is no catch here, so database errors reach the
        /// caller as exceptions rather than as false.
        /// </summary>
        public bool CambiarPassword(Usuario gestor, String password)
        {
            Logger.Info("Inicio - CambiarPassword");
            Logger.Info("Parámetros - CambiarPassword - password: (no se logea por seguridad)");
            var gestorValidado = ValidaUsuario(gestor.Login, gestor.Password);
            if (gestorValidado == null)
            {
                Logger.Info("Error - Gestor " + gestor.Login + " no se le han validado los datos");
                return false;
            }
            else
            {
                using (LORRAVOEntities miEntidad = new LORRAVOEntities())
                {
                    miEntidad.ContextOptions.LazyLoadingEnabled = false;
                    miEntidad.ContextOptions.ProxyCreationEnabled = false;
                    // The user is loaded again by the id found during validation because
                    // gestorValidado came from a context that ValidaUsuario already disposed; that
                    // object is not tracked here, so changing it would save nothing.
                    var miUsuario = miEntidad.Usuario.Single(u => u.IdUsuario == gestorValidado.IdUsuario);
                    miUsuario.Password = password;
                    // Single throws if the row vanished between validation and this lookup, and
                    // that exception propagates like any other error in this method.
                    miEntidad.SaveChanges();
                    return true;
                }
            }
        }

        /// <summary>
        /// Returns true only when no user row has this login at all, soft-deleted users included,
        /// so a login stays taken after its user is removed. It takes no credentials and has no
        /// catch, and the comparison is run by the database.
        /// </summary>
        public bool IsLoginFree(String login)
        {
            Logger.Info("Inicio - IsLoginFree");
            Logger.Info("Parámetros - IsLoginFree - login:" + login);
            bool output = false;
            using (LORRAVOEntities miEntidad = new LORRAVOEntities())
            {
                output = (miEntidad.Usuario.Where(x => x.Login == login).Count() == 0);
            }
            return output;
        }

        public List<Usuario> ListUsuarios(Usuario gestor, string nombre, int tipo, int baja, int startIndex, int count, string sorting)
        {
            Logger.Info("Inicio - ListUsuarios(nombre)");
            Logger.Info("Parámetros - ListUsuarios");
            List<Usuario> output;
            try
            {
                if (ValidaUsuario(gestor.Login, gestor.Password) == null)
                {
                    Logger.Info("Error - Gestor " + gestor.Login + " no se le han validado los datos");
                    output = null;
                }
                else
                {
                    using (LORRAVOEntities miEntidad = new LORRAVOEntities())
                    {
                        miEntidad.ContextOptions.LazyLoadingEnabled = false;
                        miEntidad.ContextOptions.ProxyCreationEnabled = false;
                        // Typing the set as IEnumerable makes every later Where, OrderBy, Skip and
                        // Take a LINQ to Objects call, so the whole Usuario table is read when
                        // ToList runs and is filtered in memory; that is what lets IndexOf with a
                        // StringComparison be used.
                        IEnumerable<Usuario> lista = miEntidad.Usuario;

                        if (!string.IsNullOrEmpty(nombre))
                        {
                            // For nombre "an", users named "Juan" and "ANA" both match, since
                            // IndexOf finds the text at some position of 0 or more; null or empty
                            // nombre skips the filter.
                            lista = lista.Where(p => p.Nombre.IndexOf(nombre, StringComparison.OrdinalIgnoreCase) >= 0);
                        }

                        if (tipo != (int)TipoUsuario.Todos)
                        {
                            lista = lista.Where(p => p.Tipo.Equals(tipo));
                        }

                        // Only FiltroEstadoBaja.Baja (FechaBaja set) and FiltroEstadoBaja.Activo
                        // (FechaBaja null) filter; any other baja value returns active and deleted
                        // users together.
                        switch (baja)
                        {
                            case (int)FiltroEstadoBaja.Baja:
                                lista = lista.Where(s => !s.FechaBaja.Equals(null));
                                break;
                            case (int)FiltroEstadoBaja.Activo:
                                lista = lista.Where(s => s.FechaBaja.Equals(null));
                                break;
                        }

                        // The key must equal one of these strings exactly, including case and the
                        // single space; null, empty or unrecognized keys all end up sorting by
                        // Nombre ascending.
                        if (string.IsNullOrEmpty(sorting) || sorting.Equals("Nombre ASC"))
                        {
                            lista = lista.OrderBy(p => p.Nombre);
                        }
                        else if (sorting.Equals("Nombre DESC"))
                        {
                            lista = lista.OrderByDescending(p => p.Nombre);
                        }
                        else if (sorting.Equals("Apellidos ASC"))
                        {
                            lista = lista.OrderBy(p => p.Apellidos);
                        }
                        else if (sorting.Equals("Apellidos DESC"))
                        {
                            lista = lista.OrderByDescending(p => p.Apellidos);
                        }
                        else if (sorting.Equals("Tipo ASC"))
                        {
                            lista = lista.OrderBy(p => p.Tipo);
                        }
                        else if (sorting.Equals("Tipo DESC"))
                        {
                            lista = lista.OrderByDescending(p => p.Tipo);
                        }
                        else
                        {
                            lista = lista.OrderBy(p => p.Nombre);
                        }

                        // With count above zero, one page is returned: startIndex 20 and count 10
                        // give the 21st to 30th users in sorted order. A count of 0 or less
                        // returns the whole sorted list and ignores startIndex.
                        output = (count > 0) ? lista.Skip(startIndex).Take(count).ToList() : lista.ToList();
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                output = null;
            }
            return output;
        }

        /// <summary>
        /// Returns every active user of any type, sorted by Nombre and unpaged. Validation and
        /// error handling happen inside ListUsuarios, so a null result may mean either a failed
        /// credential check or a logged error.
        /// </summary>
        public List<Usuario> ListAllUsuarios(Usuario gestor)
        {
            Logger.Info("Inicio - ListAllUsuarios");
            Logger.Info("Parámetros - ListAllUsuarios - ");
            var output = ListUsuarios(gestor, null, (int)TipoUsuario.Todos, (int)FiltroEstadoBaja.Activo, 0, 0, null);
            return output;
        }

        /// <summary>
        /// Counts every user row, soft-deleted ones included; no gestor is passed. Count on the
        /// entity set runs as a database query, and -1 marks a logged error, distinct from the 0 of
        /// an empty table.
        /// </summary>
        public int GetUsuariosCount()
        {
            Logger.Info("Inicio - GetUsuariosCount");
            Logger.Info("Parámetros - GetUsuariosCount");
            try
            {
                using (LORRAVOEntities miEntidad = new LORRAVOEntities())
                {
                    var usuarios = miEntidad.Usuario;
                    return usuarios.Count();
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                return -1;
            }
        }

        /// <summary>
        /// Counts users with the same nombre, tipo and baja filters as ListUsuarios and, like that
        /// method, reads the table into memory before filtering. It takes no gestor, and -1 means
        /// an error was logged.
        /// </summary>
        public int GetUsuariosCountByFilter(string nombre, int tipo, int baja)
        {
            Logger.Info("Inicio - GetUsuariosCountByFilter");
            Logger.Info("Parámetros - GetUsuariosCountByFilter");
            int output;
            try
            {
                using (LORRAVOEntities miEntidad = new LORRAVOEntities())
                {
                    miEntidad.ContextOptions.LazyLoadingEnabled = false;
                    miEntidad.ContextOptions.ProxyCreationEnabled = false;
                    IEnumerable<Usuario> lista = miEntidad.Usuario;

                    if (!string.IsNullOrEmpty(nombre))
                    {
                        lista = lista.Where(s => s.Nombre.IndexOf(nombre, StringComparison.OrdinalIgnoreCase) >= 0);
                    }

                    if (tipo != (int)TipoUsuario.Todos)
                    {
                        lista = lista.Where(s => s.Tipo.Equals(tipo));
                    }

                    switch (baja)
                    {
                        case (int)FiltroEstadoBaja.Baja:
                            lista = lista.Where(s => !s.FechaBaja.Equals(null));
                            break;
                        case (int)FiltroEstadoBaja.Activo:
                            lista = lista.Where(s => s.FechaBaja.Equals(null));
                            break;
                    }

                    output = lista.Count();
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                output = -1;
            }
            return output;
        }

        /// <summary>
        /// Returns the user with this id, or null when no row has it, when the gestor fails
        /// validation or when the query throws. The context options are left at their defaults
        /// here, unlike the listing methods.
        /// </summary>
        public Usuario GetUsuario(Usuario gestor, int idUsuario)
        {
            Logger.Info("Inicio - GetUsuario");
            Logger.Info("Parámetros - GetUsuario - IdUsuario:" + idUsuario);
            Usuario output;
            try
            {
                if (ValidaUsuario(gestor.Login, gestor.Password) == null)
                {
                    Logger.Info("Error - Gestor " + gestor.Login + " no se le han validado los datos");
                    output = null;
                }
                else
                {
                    using (LORRAVOEntities miEntidad = new LORRAVOEntities())
                    {
                        output = miEntidad.Usuario.SingleOrDefault(usuario => usuario.IdUsuario == idUsuario);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                output = null;
            }
            return output;
        }

        /// <summary>
        /// Inserts or updates a user for a validated gestor and returns true once saved. An
        /// IdUsuario of zero or less means insert: the login must be unused by any row, FechaAlta
        /// becomes today and UAlta the gestor's id. A positive id must already exist, and its
        /// stored FechaAlta and UAlta are kept whatever the caller sent. Any exception, including
        /// the ones thrown below, is logged and turns into false.
        /// </summary>
        public bool UpdateUsuario(Usuario gestor, Usuario usuario)
        {
            Logger.Info("Inicio - UpdateUsuario");
            Logger.Info("Parámetros - UpdateUsuario - IdUsuario:" + usuario.IdUsuario + " Login:" + usuario.Login + " Password (no se logea por seguridad):");
            try
            {
                if (ValidaUsuario(gestor.Login, gestor.Password) != null)
                {
                    using (LORRAVOEntities miEntidad = new LORRAVOEntities())
                    {
                        // Loading the stored row first proves that a positive id exists and
                        // attaches that row to this context; ApplyCurrentValues below needs an
                        // attached entity with the same key to copy values onto.
                        var output = miEntidad.Usuario.Where(x => x.IdUsuario == usuario.IdUsuario).FirstOrDefault();

                        // A positive id with no stored row is an error; an id of zero or less with
                        // no row is the normal insert case handled next.
                        if (output == null && usuario.IdUsuario > 0)
                        {
                            throw new Exception(string.Format("El idusuario {0} no existe.", usuario.IdUsuario));
                        }

                        if (usuario.IdUsuario <= 0)
                        {
                            // Login uniqueness is checked only on insert, and counts soft-deleted
                            // users too, in line with IsLoginFree; an update may change the login
                            // without this check.
                            if (miEntidad.Usuario.Where(x => x.Login == usuario.Login).Count() > 0)
                            {
                                throw new Exception(string.Format("El login {0} ya existe.", usuario.Login));
                            }

                            // DateTime.Today stores the current date with its time set to
                            // midnight.
                            usuario.FechaAlta = DateTime.Today;
                            usuario.UAlta = gestor.IdUsuario;
                            miEntidad.Usuario.AddObject(usuario);
                        }
                        else
                        {
                            // The audit fields are copied from the stored row because
                            // ApplyCurrentValues copies every scalar property of the detached
                            // object onto the tracked one, which would otherwise overwrite them
                            // with whatever the caller sent.
                            usuario.FechaAlta = output.FechaAlta;
                            usuario.UAlta = output.UAlta;
                            miEntidad.ApplyCurrentValues("Usuario", usuario);
                        }
                        miEntidad.SaveChanges();
                    }
                    return true;
                }
                else
                {
                    Logger.Info("Error - Gestor " + gestor.Login + " no se le han validado los datos");
                    return false;
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                return false;
            }
        }

        /// <summary>
        /// Soft-deletes a user by stamping FechaBaja with today and UBaja with the gestor's id,
        /// leaving the row in the table. It refuses, by throwing into its own catch and returning
        /// false, when the user has any OrdenPerito whose EstadoOrden is Descargada, or when the id
        /// doesn't exist.
        /// </summary>
        public bool DeleteUsuario(Usuario gestor, int idUsuario)
        {
            Logger.Info("Inicio - DeleteUsuario");
            Logger.Info("Parámetros - DeleteUsuario - Login:" + idUsuario);
            try
            {
                if (ValidaUsuario(gestor.Login, gestor.Password) != null)
                {
                    using (LORRAVOEntities miEntidad = new LORRAVOEntities())
                    {
                        var usuario = miEntidad.Usuario.Where(x => x.IdUsuario == idUsuario).FirstOrDefault();

                        if (usuario == null)
                        {
                            throw new Exception(string.Format("El idusuario {0} no existe.", idUsuario));
                        }

                        // This reads the OrdenPerito navigation and each order's EstadoOrden
                        // through this context, whose options are left at their defaults here; a
                        // user with no orders in the Descargada state passes the check.
                        if (usuario.OrdenPerito.Where(o => o.EstadoOrden.IdEstado == (int)EstadosOrden.Descargada).Count() > 0)
                        {
                            throw new Exception(string.Format("El idusuario {0} es perito y tiene ordenes descargadas.", idUsuario));
                        }

                        // The entity here is the one the context tracks, so these two assignments
                        // are what SaveChanges writes.
                        usuario.FechaBaja = DateTime.Today;
                        usuario.UBaja = gestor.IdUsuario;
                        miEntidad.ApplyCurrentValues("Usuario", usuario);
                        miEntidad.SaveChanges();
                    }
                    return true;
                }
                else
                {
                    Logger.Info("Error - Gestor " + gestor.Login + " no se le han validado los datos");
                    return false;
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                return false;
            }
        }
        #endregion Usuario

        #region Cliente
        /// <summary>
        /// Returns clients matching a case-insensitive substring of Nombre and the baja filter,
        /// sorted and optionally paged, for a validated gestor. It follows the ListUsuarios
        /// pattern, minus the type filter, and GetClientesCountByFilter applies the same filters.
        /// </summary>
        public List<Cliente> ListClientes(Usuario gestor, string nombre, int baja, int startIndex, int count, string sorting)
        {
            Logger.Info("Inicio - ListClientes(nombre)");
            Logger.Info("Parámetros - ListClientes");
            List<Cliente> output;
            try
            {
                if (ValidaUsuario(gestor.Login, gestor.Password) == null)
                {
                    Logger.Info("Error - Gestor " + gestor.Login + " no se le han validado los datos");
                    output = null;
                }
                else
                {
                    using (LORRAVOEntities miEntidad = new LORRAVOEntities())
                    {
                        miEntidad.ContextOptions.LazyLoadingEnabled = false;
                        miEntidad.ContextOptions.ProxyCreationEnabled = false;
                        // As in ListUsuarios, the IEnumerable type makes filtering, sorting and
                        // paging happen in memory after the whole Cliente set is read.
                        IEnumerable<Cliente> lista = miEntidad.Cliente;

                        if (!string.IsNullOrEmpty(nombre))
                        {
                            lista = lista.Where(p => p.Nombre.IndexOf(nombre, StringComparison.OrdinalIgnoreCase) >= 0);
                        }

                        // Only Baja and Activo filter; other baja values return every client.
                        switch (baja)
                        {
                            case (int)FiltroEstadoBaja.Baja:
                                lista = lista.Where(s => !s.FechaBaja.Equals(null));
                                break;
                            case (int)FiltroEstadoBaja.Activo:
                                lista = lista.Where(s => s.FechaBaja.Equals(null));
                                break;
                        }

                        // Recognized keys sort by Nombre or Apellidos in either direction; null,
                        // empty or unrecognized keys sort by Nombre ascending.
                        if (string.IsNullOrEmpty(sorting) || sorting.Equals("Nombre ASC"))
                        {
                            lista = lista.OrderBy(p => p.Nombre);
                        }
                        else if (sorting.Equals("Nombre DESC"))
                        {
                            lista = lista.OrderByDescending(p => p.Nombre);
                        }
                        else if (sorting.Equals("Apellidos ASC"))
                        {
                            lista = lista.OrderBy(p => p.Apellidos);
                        }
                        else if (sorting.Equals("Apellidos DESC"))
                        {
                            lista = lista.OrderByDescending(p => p.Apellidos);
                        }
                        else
                        {
                            lista = lista.OrderBy(p => p.Nombre);
                        }
                        // count above zero returns the slice that starts at startIndex; zero or
                        // less returns everything.
                        output = (count > 0) ? lista.Skip(startIndex).Take(count).ToList() : lista.ToList();
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                output = null;
            }
            return output;
        }

        /// <summary>
        /// Passes "Nombre" as the sort key; it matches none of the exact strings in ListClientes,
        /// so it reaches the final else and sorts by Nombre ascending, the same as "Nombre ASC".
        /// Only active clients are returned, unpaged.
        /// </summary>
        public List<Cliente> ListAllClientes(Usuario gestor)
        {
            Logger.Info("Inicio - ListAllClientes");
            Logger.Info("Parámetros - ListAllClientes - ");
            var output = ListClientes(gestor, null, (int)FiltroEstadoBaja.Activo, 0, 0, "Nombre");
            return output;
        }

        /// <summary>
        /// Counts every client row, soft-deleted ones included, as a database query with no gestor
        /// check; -1 marks a logged error.
        /// </summary>
        public int GetClientesCount()
        {
            Logger.Info("Inicio - GetClientesCount");
            Logger.Info("Parámetros - GetClientesCount");
            try
            {
                using (LORRAVOEntities miEntidad = new LORRAVOEntities())
                {
                    var clientes = miEntidad.Cliente;
                    return clientes.Count();
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                return -1;
            }
        }

        /// <summary>
        /// Counts clients with the same nombre and baja filters as ListClientes, in memory, so the
        /// result matches ListClientes with count 0; -1 marks a logged error.
        /// </summary>
        public int GetClientesCountByFilter(string nombre, int baja)
        {
            Logger.Info("Inicio - GetClientesCountByFilter");
            Logger.Info("Parámetros - GetClientesCountByFilter");
            int output;
            try
            {
                using (LORRAVOEntities miEntidad = new LORRAVOEntities())
                {
                    miEntidad.ContextOptions.LazyLoadingEnabled = false;
                    miEntidad.ContextOptions.ProxyCreationEnabled = false;
                    IEnumerable<Cliente> lista = miEntidad.Cliente;

                    if (!string.IsNullOrEmpty(nombre))
                    {
                        lista = lista.Where(s => s.Nombre.IndexOf(nombre, StringComparison.OrdinalIgnoreCase) >= 0);
                    }

                    switch (baja)
                    {
                        case (int)FiltroEstadoBaja.Baja:
                            lista = lista.Where(s => !s.FechaBaja.Equals(null));
                            break;
                        case (int)FiltroEstadoBaja.Activo:
                            lista = lista.Where(s => s.FechaBaja.Equals(null));
                            break;
                    }

                    output = lista.Count();
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                output = -1;
            }
            return output;
        }

        /// <summary>
        /// Returns the client with this id, or null when none exists, validation fails or the query
        /// throws; the context options are left at their defaults.
        /// </summary>
        public Cliente GetCliente(Usuario gestor, int idCliente)
        {
            Logger.Info("Inicio - GetCliente");
            Logger.Info("Parámetros - GetCliente - IdCliente:" + idCliente);
            Cliente output;
            try
            {
                if (ValidaUsuario(gestor.Login, gestor.Password) == null)
                {
                    Logger.Info("Error - Gestor " + gestor.Login + " no se le han validado los datos");
                    output = null;
                }
                else
                {
                    using (LORRAVOEntities miEntidad = new LORRAVOEntities())
                    {
                        output = miEntidad.Cliente.SingleOrDefault(cliente => cliente.IdCliente == idCliente);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                output = null;
            }
            return output;
        }

        /// <summary>
        /// Inserts or updates a client with the same rules as UpdateUsuario, except that no field
        /// is checked for uniqueness. Zero or less inserts with today's FechaAlta and the gestor as
        /// UAlta; a positive id must exist and keeps its stored audit fields. Returns true once
        /// saved and false on failed validation or any exception.
        /// </summary>
        public bool UpdateCliente(Usuario gestor, Cliente cliente)
        {
            Logger.Info("Inicio - UpdateCliente");
            Logger.Info("Parámetros - UpdateCliente - IdUsuario:" + cliente.IdCliente + " Nombre:" + cliente.Nombre + " Apellidos:" + cliente.Apellidos);
            try
            {
                if (ValidaUsuario(gestor.Login, gestor.Password) != null)
                {
                    using (LORRAVOEntities miEntidad = new LORRAVOEntities())
                    {
                        // The lookup both checks that a positive id exists and attaches the stored
                        // row that ApplyCurrentValues copies onto.
                        var output = miEntidad.Cliente.Where(x => x.IdCliente == cliente.IdCliente).FirstOrDefault();

                        if (output == null && cliente.IdCliente > 0)
                        {
                            throw new Exception(string.Format("El idCliente " + cliente.IdCliente + " no existe."));
                        }

                        if (cliente.IdCliente <= 0)
                        {
                            cliente.FechaAlta = DateTime.Today;
                            cliente.UAlta = gestor.IdUsuario;
                            miEntidad.Cliente.AddObject(cliente);
                        }
                        else
                        {
                            // Keeping the stored FechaAlta and UAlta stops the caller's copy from
                            // overwriting them when ApplyCurrentValues copies every scalar value.
                            cliente.FechaAlta = output.FechaAlta;
                            cliente.UAlta = output.UAlta;
                            miEntidad.ApplyCurrentValues("Cliente", cliente);
                        }
                        miEntidad.SaveChanges();
                    }
                    return true;
                }
                else
                {
                    Logger.Info("Error - Gestor " + gestor.Login + " no se le han validado los datos");
                    return false;
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                return false;
            }
        }

        /// <summary>
        /// Soft-deletes a client by stamping FechaBaja and UBaja. Only the client row is changed:
        /// its properties and policies keep their own FechaBaja values. An unknown id throws into
        /// the catch and yields false.
        /// </summary>
        public bool DeleteCliente(Usuario gestor, int idCliente)
        {
            Logger.Info("Inicio - DeleteCliente");
            Logger.Info("Parámetros - DeleteCliente - IdCliente:" + idCliente);
            try
            {
                if (ValidaUsuario(gestor.Login, gestor.Password) != null)
                {
                    using (LORRAVOEntities miEntidad = new LORRAVOEntities())
                    {
                        var output = miEntidad.Cliente.Where(x => x.IdCliente == idCliente).FirstOrDefault();

                        if (output == null)
                        {
                            throw new Exception(string.Format("El idCliente {0} no existe.", idCliente));
                        }

                        output.FechaBaja = DateTime.Today;
                        output.UBaja = gestor.IdUsuario;
                        miEntidad.ApplyCurrentValues("Cliente", output);
                        miEntidad.SaveChanges();
                    }
                    return true;
                }
                else
                {
                    Logger.Info("Error - Gestor " + gestor.Login + " no se le han validado los datos");
                    return false;
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                return false;
            }
        }
        #endregion Cliente

        #region Propiedad
        /// <summary>
        /// Returns one client's properties with the baja filter, a sort and optional paging, for a
        /// validated gestor. idCliente is always applied, so it must name the client and is not an
        /// "any" value. GetPropiedadesCountByFilter applies the same filters.
        /// </summary>
        public List<Propiedad> ListPropiedades(Usuario gestor, int idCliente, int baja, int startIndex, int count, string sorting)
        {
            Logger.Info("Inicio - ListPropiedades(nombre)");
            Logger.Info("Parámetros - ListPropiedades");
            List<Propiedad> output;
            try
            {
                if (ValidaUsuario(gestor.Login, gestor.Password) == null)
                {
                    Logger.Info("Error - Gestor " + gestor.Login + " no se le han validado los datos");
                    output = null;
                }
                else
                {
                    using (LORRAVOEntities miEntidad = new LORRAVOEntities())
                    {
                        miEntidad.ContextOptions.LazyLoadingEnabled = false;
                        miEntidad.ContextOptions.ProxyCreationEnabled = false;
                        IEnumerable<Propiedad> lista = miEntidad.Propiedad;
                        // Every province is loaded into an id-to-name dictionary because lazy
                        // loading is off and Provincia isn't included, so each property's
                        // Provincia navigation stays empty; the in-memory province sorts look
                        // names up here. A property whose IdProvincia has no province raises
                        // KeyNotFoundException when sorting by province, which the catch turns
                        // into null.
                        var provincias = miEntidad.Provincia.Select(p => new { p.IdProvincia, p.Nombre }).ToDictionary(p => p.IdProvincia, p => p.Nombre);

                        // Because lista is IEnumerable, this filter and everything after it run in
                        // memory over the full Propiedad set.
                        lista = lista.Where(s => s.IdCliente == idCliente);

                        switch (baja)
                        {
                            case (int)FiltroEstadoBaja.Baja:
                                lista = lista.Where(s => !s.FechaBaja.Equals(null));
                                break;
                            case (int)FiltroEstadoBaja.Activo:
                                lista = lista.Where(s => s.FechaBaja.Equals(null));
                                break;
                        }

                        // The default and the fallback differ here: a null or empty key sorts by
                        // Localidad ascending, while an unrecognized key sorts by province name
                        // ascending.
                        if (string.IsNullOrEmpty(sorting) || sorting.Equals("Localidad ASC"))
                        {
                            lista = lista.OrderBy(p => p.Localidad);
                        }
                        else if (sorting.Equals("Localidad DESC"))
                        {
                            lista = lista.OrderByDescending(p => p.Localidad);
                        }
                        else if (sorting.Equals("Provincia ASC"))
                        {
                            lista = lista.OrderBy(p => provincias[p.IdProvincia]);
                        }
                        else if (sorting.Equals("Provincia DESC"))
                        {
                            lista = lista.OrderByDescending(p => provincias[p.IdProvincia]);
                        }
                        else
                        {
                            lista = lista.OrderBy(p => provincias[p.IdProvincia]);
                        }
                        // As elsewhere, count above zero returns the page starting at startIndex,
                        // and zero or less returns the whole list.
                        output = (count > 0) ? lista.Skip(startIndex).Take(count).ToList() : lista.ToList();
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                output = null;
            }
            return output;
        }

        /// <summary>
        /// Returns a client's active properties ordered by province name, unpaged.
        /// Include("Provincia") loads each province along with its property, which the OrderBy on
        /// p.Provincia.Nombre needs because lazy loading is off.
        /// </summary>
        public List<Propiedad> ListPropiedadesByCliente(Usuario gestor, int idCliente)
        {
            Logger.Info("Inicio - ListPropiedadesByCliente(nombre)");
            Logger.Info("Parámetros - ListPropiedadesByCliente");
            List<Propiedad> output;
            try
            {
                if (ValidaUsuario(gestor.Login, gestor.Password) == null)
                {
                    Logger.Info("Error - Gestor " + gestor.Login + " no se le han validado los datos");
                    output = null;
                }
                else
                {
                    using (LORRAVOEntities miEntidad = new LORRAVOEntities())
                    {
                        miEntidad.ContextOptions.LazyLoadingEnabled = false;
                        miEntidad.ContextOptions.ProxyCreationEnabled = false;
                        IEnumerable<Propiedad> lista = miEntidad.Propiedad.Include("Provincia");
                        // Only the property's own FechaBaja is checked; the client's state is not.
                        lista = lista.Where(s => s.IdCliente == idCliente && s.FechaBaja.Equals(null));
                        lista = lista.OrderBy(p => p.Provincia.Nombre);
                        output = lista.ToList();
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                output = null;
            }
            return output;
        }

        /// <summary>
        /// Counts all of a client's properties, soft-deleted ones included, as a database query; it
        /// takes no gestor, and -1 marks a logged error.
        /// </summary>
        public int GetPropiedadesCount(int idCliente)
        {
            Logger.Info("Inicio - GetPropiedadesCount");
            Logger.Info("Parámetros - GetPropiedadesCount - IdCliente:" + idCliente);
            try
            {
                using (LORRAVOEntities miEntidad = new LORRAVOEntities())
                {
                    var polizas = miEntidad.Propiedad.Where(s => s.IdCliente == idCliente);
                    return polizas.Count();
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                return -1;
            }
        }

        /// <summary>
        /// Counts a client's properties with the same baja filter as ListPropiedades, in memory, so
        /// the result matches ListPropiedades with count 0.
        /// </summary>
        public int GetPropiedadesCountByFilter(int idCliente, int baja)
        {
            Logger.Info("Inicio - GetPropiedadesCountByFilter");
            Logger.Info("Parámetros - GetPropiedadesCountByFilter");
            int output;
            try
            {
                using (LORRAVOEntities miEntidad = new LORRAVOEntities())
                {
                    miEntidad.ContextOptions.LazyLoadingEnabled = false;
                    miEntidad.ContextOptions.ProxyCreationEnabled = false;
                    IEnumerable<Propiedad> lista = miEntidad.Propiedad;

                    lista = lista.Where(s => s.IdCliente == idCliente);

                    switch (baja)
                    {
                        case (int)FiltroEstadoBaja.Baja:
                            lista = lista.Where(s => !s.FechaBaja.Equals(null));
                            break;
                        case (int)FiltroEstadoBaja.Activo:
                            lista = lista.Where(s => s.FechaBaja.Equals(null));
                            break;
                    }

                    output = lista.Count();
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                output = -1;
            }
            return output;
        }

        /// <summary>
        /// Returns the property with this id, or null on a missing id, failed validation or an
        /// error. Only proxy creation is disabled; lazy loading keeps the context's default.
        /// </summary>
        public Propiedad GetPropiedad(Usuario gestor, int idPropiedad)
        {
            Logger.Info("Inicio - GetPropiedad");
            Logger.Info("Parámetros - GetPropiedad - IdPropiedad:" + idPropiedad);
            Propiedad output;
            try
            {
                if (ValidaUsuario(gestor.Login, gestor.Password) == null)
                {
                    Logger.Info("Error - Gestor " + gestor.Login + " no se le han validado los datos");
                    output = null;
                }
                else
                {
                    using (LORRAVOEntities miEntidad = new LORRAVOEntities())
                    {
                        miEntidad.ContextOptions.ProxyCreationEnabled = false;
                        output = miEntidad.Propiedad.SingleOrDefault(propiedad => propiedad.IdPropiedad == idPropiedad);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                output = null;
            }
            return output;
        }

        /// <summary>
        /// Inserts or updates a property and returns the same object it received after saving, or
        /// null on failed validation or any exception. Zero or less inserts with today's FechaAlta
        /// and the gestor as UAlta; a positive id must exist.
        /// </summary>
        public Propiedad UpdatePropiedad(Usuario gestor, Propiedad propiedad)
        {
            Logger.Info("Inicio - UpdatePropiedad");
            Logger.Info("Parámetros - UpdatePropiedad - IdPropiedad:" + propiedad.IdPropiedad + " Localidad:" + propiedad.Localidad + " IdProvincia:" + propiedad.IdProvincia);
            try
            {
                if (ValidaUsuario(gestor.Login, gestor.Password) != null)
                {
                    using (LORRAVOEntities miEntidad = new LORRAVOEntities())
                    {
                        // The lookup checks a positive id and attaches the stored row for
                        // ApplyCurrentValues.
                        var output = miEntidad.Propiedad.Where(x => x.IdPropiedad == propiedad.IdPropiedad).FirstOrDefault();

                        if (output == null && propiedad.IdPropiedad > 0)
                        {
                            throw new Exception(string.Format("El idPropiedad {0} no existe.", propiedad.IdPropiedad));
                        }

                        if (propiedad.IdPropiedad <= 0)
                        {
                            propiedad.FechaAlta = DateTime.Today;
                            propiedad.UAlta = gestor.IdUsuario;
                            miEntidad.Propiedad.AddObject(propiedad);
                        }
                        else
                        {
                            // IdCliente, FechaAlta and UAlta are taken from the stored row, so an
                            // update can't move a property to another client or rewrite its
                            // creation audit, whatever the caller sent.
                            propiedad.IdCliente = output.IdCliente;
                            propiedad.FechaAlta = output.FechaAlta;
                            propiedad.UAlta = output.UAlta;
                            miEntidad.ApplyCurrentValues("Propiedad", propiedad);
                        }
                        miEntidad.SaveChanges();
                    }
                    return propiedad;
                }
                else
                {
                    Logger.Info("Error - Gestor " + gestor.Login + " no se le han validado los datos");
                    return null;
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                return null;
            }
        }

        /// <summary>
        /// Soft-deletes a property by stamping FechaBaja and UBaja; its policies keep their own
        /// FechaBaja. An unknown id throws into the catch and yields false.
        /// </summary>
        public bool DeletePropiedad(Usuario gestor, int idPropiedad)
        {
            Logger.Info("Inicio - DeletePropiedad");
            Logger.Info("Parámetros - DeletePropiedad - IdPropiedad:" + idPropiedad);
            try
            {
                if (ValidaUsuario(gestor.Login, gestor.Password) != null)
                {
                    using (LORRAVOEntities miEntidad = new LORRAVOEntities())
                    {
                        var output = miEntidad.Propiedad.Where(x => x.IdPropiedad == idPropiedad).FirstOrDefault();

                        if (output == null)
                        {
                            throw new Exception(string.Format("El idPropiedad {0} no existe.", idPropiedad));
                        }

                        output.FechaBaja = DateTime.Today;
                        output.UBaja = gestor.IdUsuario;
                        miEntidad.ApplyCurrentValues("Propiedad", output);
                        miEntidad.SaveChanges();
                    }
                    return true;
                }
                else
                {
                    Logger.Info("Error - Gestor " + gestor.Login + " no se le han validado los datos");
                    return false;
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                return false;
            }
        }
        #endregion Propiedad

        #region Poliza
        /// <summary>
        /// Returns a client's policies from the vPropiedadPoliza set, narrowed to one property when
        /// idPropiedad is positive, then filtered by baja, sorted and optionally paged. Each row
        /// carries IdCliente directly, so no Include is needed to filter by client.
        /// </summary>
        public List<vPropiedadPoliza> ListPolizas(Usuario gestor, int idCliente, int idPropiedad, int baja, int startIndex, int count, string sorting)
        {
            Logger.Info("Inicio - ListPolizas");
            Logger.Info("Parámetros - ListPolizas");
            List<vPropiedadPoliza> output;
            try
            {
                if (ValidaUsuario(gestor.Login, gestor.Password) == null)
                {
                    Logger.Info("Error - Gestor " + gestor.Login + " no se le han validado los datos");
                    output = null;
                }
                else
                {
                    using (LORRAVOEntities miEntidad = new LORRAVOEntities())
                    {
                        miEntidad.ContextOptions.LazyLoadingEnabled = false;
                        miEntidad.ContextOptions.ProxyCreationEnabled = false;
                        IEnumerable<vPropiedadPoliza> lista = miEntidad.vPropiedadPoliza;

                        lista = lista.Where(s => s.IdCliente == idCliente);

                        // An idPropiedad of zero or less means every property of the client.
                        if (idPropiedad > 0)
                        {
                            lista = lista.Where(s => s.IdPropiedad == idPropiedad);
                        }

                        switch (baja)
                        {
                            case (int)FiltroEstadoBaja.Baja:
                                lista = lista.Where(s => !s.FechaBaja.Equals(null));
                                break;
                            case (int)FiltroEstadoBaja.Activo:
                                lista = lista.Where(s => s.FechaBaja.Equals(null));
                                break;
                        }

                        // Recognized keys sort by NPoliza or FechaRenovacion; null, empty or
                        // unrecognized keys sort by NPoliza ascending.
                        if (string.IsNullOrEmpty(sorting) || sorting.Equals("NPoliza ASC"))
                        {
                            lista = lista.OrderBy(p => p.NPoliza);
                        }
                        else if (sorting.Equals("NPoliza DESC"))
                        {
                            lista = lista.OrderByDescending(p => p.NPoliza);
                        }
                        else if (sorting.Equals("FechaRenovacion ASC"))
                        {
                            lista = lista.OrderBy(p => p.FechaRenovacion);
                        }
                        else if (sorting.Equals("FechaRenovacion DESC"))
                        {
                            lista = lista.OrderByDescending(p => p.FechaRenovacion);
                        }
                        else
                        {
                            lista = lista.OrderBy(p => p.NPoliza);
                        }
                        // count above zero returns the page starting at startIndex; otherwise the
                        // full list.
                        output = (count > 0) ? lista.Skip(startIndex).Take(count).ToList() : lista.ToList();
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                output = null;
            }
            return output;
        }

        /// <summary>
        /// Returns a client's active policies ordered by NPoliza, unpaged. Include("Propiedad")
        /// loads each policy's property so the in-memory filter can read s.Propiedad.IdCliente with
        /// lazy loading off. Only the policy's FechaBaja is checked, not its property's.
        /// </summary>
        public List<Poliza> ListPolizasByCliente(Usuario gestor, int idCliente)
        {
            Logger.Info("Inicio - ListPolizasByCliente");
            Logger.Info("Parámetros - ListPolizasByCliente");
            List<Poliza> output;
            try
            {
                if (ValidaUsuario(gestor.Login, gestor.Password) == null)
                {
                    Logger.Info("Error - Gestor " + gestor.Login + " no se le han validado los datos");
                    output = null;
                }
                else
                {
                    using (LORRAVOEntities miEntidad = new LORRAVOEntities())
                    {
                        miEntidad.ContextOptions.LazyLoadingEnabled = false;
                        miEntidad.ContextOptions.ProxyCreationEnabled = false;
                        IEnumerable<Poliza> lista = miEntidad.Poliza.Include("Propiedad");
                        lista = lista.Where(s => s.Propiedad.IdCliente == idCliente && s.FechaBaja.Equals(null));
                        lista = lista.OrderBy(s => s.NPoliza);
                        output = lista.ToList();
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                output = null;
            }
            return output;
        }

        /// <summary>
        /// Counts every policy whose property belongs to the client, soft-deleted ones included.
        /// The filter through the Propiedad navigation stays part of the database query because the
        /// set is used directly rather than as IEnumerable.
        /// </summary>
        public int GetPolizasCount(int idCliente)
        {
            Logger.Info("Inicio - GetPolizasCount");
            Logger.Info("Parámetros - GetPolizasCount - IdCliente:" + idCliente);
            try
            {
                using (LORRAVOEntities miEntidad = new LORRAVOEntities())
                {
                    var polizas = miEntidad.Poliza.Where(s => s.Propiedad.IdCliente == idCliente);
                    return polizas.Count();
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                return -1;
            }
        }

        /// <summary>
        /// Applies the same client, property and baja filters as ListPolizas, but over the Poliza
        /// set with Propiedad included and in memory; -1 marks a logged error.
        /// </summary>
        public int GetPolizasCountByFilter(int idCliente, int idPropiedad, int baja)
        {
            Logger.Info("Inicio - GetPolizasCountByFilter");
            Logger.Info("Parámetros - GetPolizasCountByFilter");
            int output;
            try
            {
                using (LORRAVOEntities miEntidad = new LORRAVOEntities())
                {
                    miEntidad.ContextOptions.LazyLoadingEnabled = false;
                    miEntidad.ContextOptions.ProxyCreationEnabled = false;
                    // Include is what makes s.Propiedad available below, since lazy loading is off
                    // in this context.
                    IEnumerable<Poliza> lista = miEntidad.Poliza.Include("Propiedad");

                    lista = lista.Where(s => s.Propiedad.IdCliente == idCliente);

                    if (idPropiedad > 0)
                    {
                        lista = lista.Where(s => s.IdPropiedad == idPropiedad);
                    }

                    switch (baja)
                    {
                        case (int)FiltroEstadoBaja.Baja:
                            lista = lista.Where(s => !s.FechaBaja.Equals(null));
                            break;
                        case (int)FiltroEstadoBaja.Activo:
                            lista = lista.Where(s => s.FechaBaja.Equals(null));
                            break;
                    }

                    output = lista.Count();
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                output = -1;
            }
            return output;
        }

        /// <summary>
        /// Returns the policy with this id, or null on a missing id, failed validation or an error;
        /// only proxy creation is disabled.
        /// </summary>
        public Poliza GetPoliza(Usuario gestor, int idPoliza)
        {
            Logger.Info("Inicio - GetPoliza");
            Logger.Info("Parámetros - GetPoliza - Login:" + idPoliza);
            Poliza output;
            try
            {
                if (ValidaUsuario(gestor.Login, gestor.Password) == null)
                {
                    Logger.Info("Error - Gestor " + gestor.Login + " no se le han validado los datos");
                    output = null;
                }
                else
                {
                    using (LORRAVOEntities miEntidad = new LORRAVOEntities())
                    {
                        miEntidad.ContextOptions.ProxyCreationEnabled = false;
                        output = miEntidad.Poliza.SingleOrDefault(poliza => poliza.IdPoliza == idPoliza);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                output = null;
            }
            return output;
        }

        /// <summary>
        /// Inserts or updates a policy and returns the object it received after saving, or null on
        /// failed validation or any exception. Unlike UpdatePropiedad, the caller's IdPropiedad is
        /// applied as sent; only FechaAlta and UAlta are kept from the stored row.
        /// </summary>
        public Poliza UpdatePoliza(Usuario gestor, Poliza poliza)
        {
            Logger.Info("Inicio - UpdatePoliza");
            Logger.Info("Parámetros - UpdatePoliza - IdPoliza:" + poliza.IdPoliza);
            try
            {
                if (ValidaUsuario(gestor.Login, gestor.Password) != null)
                {
                    using (LORRAVOEntities miEntidad = new LORRAVOEntities())
                    {
                        // The lookup checks a positive id and attaches the stored row that
                        // ApplyCurrentValues copies onto.
                        var output = miEntidad.Poliza.Where(x => x.IdPoliza == poliza.IdPoliza).FirstOrDefault();

                        if (output == null && poliza.IdPoliza > 0)
                        {
                            throw new Exception("El idPoliza " + poliza.IdPoliza + " no existe.");
                        }

                        if (poliza.IdPoliza <= 0)
                        {
                            poliza.FechaAlta = DateTime.Today;
                            poliza.UAlta = gestor.IdUsuario;
                            miEntidad.Poliza.AddObject(poliza);
                        }
                        else
                        {
                            poliza.FechaAlta = output.FechaAlta;
                            poliza.UAlta = output.UAlta;
                            miEntidad.ApplyCurrentValues("Poliza", poliza);
                        }
                        miEntidad.SaveChanges();
                    }
                    return poliza;
                }
                else
                {
                    Logger.Info("Error - Gestor " + gestor.Login + " no se le han validado los datos");
                    return null;
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                return null;
            }
        }

        /// <summary>
        /// Soft-deletes a policy by stamping FechaBaja and UBaja; an unknown id throws into the
        /// catch and yields false.
        /// </summary>
        public bool DeletePoliza(Usuario gestor, int idPoliza)
        {
            Logger.Info("Inicio - DeletePoliza");
            Logger.Info("Parámetros - DeletePoliza - IdPoliza:" + idPoliza);
            try
            {
                if (ValidaUsuario(gestor.Login, gestor.Password) != null)
                {
                    using (LORRAVOEntities miEntidad = new LORRAVOEntities())
                    {
                        var output = miEntidad.Poliza.Where(x => x.IdPoliza == idPoliza).FirstOrDefault();

                        if (output == null)
                        {
                            throw new Exception(string.Format("El idPoliza {0} no existe.", idPoliza));
                        }

                        output.FechaBaja = DateTime.Today;
                        output.UBaja = gestor.IdUsuario;
                        miEntidad.ApplyCurrentValues("Poliza", output);
                        miEntidad.SaveChanges();
                    }
                    return true;
                }
                else
                {
                    Logger.Info("Error - Gestor " + gestor.Login + " no se le han validado los datos");
                    return false;
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                return false;
            }
        }
        #endregion Poliza

        #region Orden
        /// <summary>
        /// Returns work orders from the vOrdenTrabajo set, sorted and optionally paged, for a
        /// validated gestor. Each of idCliente, idPerito and idEstado filters only when positive,
        /// so 0 means "any"; GetOrdenesCountByFilter applies the same rule.
        /// </summary>
        public List<vOrdenTrabajo> ListOrdenes(Usuario gestor, int idCliente, int idPerito, int idEstado, int startIndex, int count, string sorting)
        {
            Logger.Info("Inicio - ListOrdenes(nombre)");
            Logger.Info("Parámetros - ListOrdenes");
            List<vOrdenTrabajo> output;
            try
            {
                if (ValidaUsuario(gestor.Login, gestor.Password) == null)
                {
                    Logger.Info("Error - Gestor " + gestor.Login + " no se le han validado los datos");
                    output = null;
                }
                else
                {
                    using (LORRAVOEntities miEntidad = new LORRAVOEntities())
                    {
                        miEntidad.ContextOptions.LazyLoadingEnabled = false;
                        miEntidad.ContextOptions.ProxyCreationEnabled = false;
                        IEnumerable<vOrdenTrabajo> lista = miEntidad.vOrdenTrabajo;

                        if (idCliente > 0)
                        {
                            lista = lista.Where(s => s.IdCliente == idCliente);
                        }

                        if (idPerito > 0)
                        {
                            lista = lista.Where(s => s.IdPerito == idPerito);
                        }

                        if (idEstado > 0)
                        {
                            lista = lista.Where(s => s.IdEstado == idEstado);
                        }

                        // The "IdPerito" keys sort by NombrePerito, not by the id. Null, empty or
                        // unrecognized keys sort by IdOrdenTrabajo ascending.
                        if (string.IsNullOrEmpty(sorting) || sorting.Equals("IdOrdenTrabajo ASC"))
                        {
                            lista = lista.OrderBy(p => p.IdOrdenTrabajo);
                        }
                        else if (sorting.Equals("IdOrdenTrabajo DESC"))
                        {
                            lista = lista.OrderByDescending(p => p.IdOrdenTrabajo);
                        }
                        else if (sorting.Equals("NombreCliente ASC"))
                        {
                            lista = lista.OrderBy(p => p.NombreCliente);
                        }
                        else if (sorting.Equals("NombreCliente DESC"))
                        {
                            lista = lista.OrderByDescending(p => p.NombreCliente);
                        }
                        else if (sorting.Equals("IdPerito ASC"))
                        {
                            lista = lista.OrderBy(p => p.NombrePerito);
                        }
                        else if (sorting.Equals("IdPerito DESC"))
                        {
                            lista = lista.OrderByDescending(p => p.NombrePerito);
                        }
                        else if (sorting.Equals("NombreEstado ASC"))
                        {
                            lista = lista.OrderBy(p => p.NombreEstado);
                        }
                        else if (sorting.Equals("NombreEstado DESC"))
                        {
                            lista = lista.OrderByDescending(p => p.NombreEstado);
                        }
                        else if (sorting.Equals("Aceptada ASC"))
                        {
                            lista = lista.OrderBy(p => p.Aceptada);
                        }
                        else if (sorting.Equals("Aceptada DESC"))
                        {
                            lista = lista.OrderByDescending(p => p.Aceptada);
                        }
                        else if (sorting.Equals("FechaSiniestro ASC"))
                        {
                            lista = lista.OrderBy(p => p.FechaSiniestro);
                        }
                        else if (sorting.Equals("FechaSiniestro DESC"))
                        {
                            lista = lista.OrderByDescending(p => p.FechaSiniestro);
                        }
                        else if (sorting.Equals("FechaValoracion ASC"))
                        {
                            lista = lista.OrderBy(p => p.FechaValoracion);
                        }
                        else if (sorting.Equals("FechaValoracion DESC"))
                        {
                            lista = lista.OrderByDescending(p => p.FechaValoracion);
                        }
                        else
                        {
                            lista = lista.OrderBy(p => p.IdOrdenTrabajo);
                        }
                        // count above zero returns the page starting at startIndex; otherwise all
                        // matching orders.
                        output = (count > 0) ? lista.Skip(startIndex).Take(count).ToList() : lista.ToList();
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                output = null;
            }
            return output;
        }

        /// <summary>
        /// Counts a client's orders as a database query. Unlike ListOrdenes, idCliente is always
        /// applied, so 0 counts only rows whose IdCliente is 0. It takes no gestor, and -1 marks a
        /// logged error.
        /// </summary>
        public int GetOrdenesCount(int idCliente)
        {
            Logger.Info("Inicio - GetOrdenesCount");
            Logger.Info("Parámetros - GetOrdenesCount - IdCliente:" + idCliente);
            try
            {
                using (LORRAVOEntities miEntidad = new LORRAVOEntities())
                {
                    var ordenes = miEntidad.vOrdenTrabajo.Where(s => s.IdCliente == idCliente);
                    return ordenes.Count();
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                return -1;
            }
        }

        /// <summary>
        /// Applies the same positive-only filters as ListOrdenes, in memory, so the result matches
        /// ListOrdenes with count 0 for the same arguments; -1 marks a logged error.
        /// </summary>
        public int GetOrdenesCountByFilter(int idCliente, int idPerito, int idEstado)
        {
            Logger.Info("Inicio - GetPolizasCountByFilter");
            Logger.Info("Parámetros - GetPolizasCountByFilter");
            try
            {
                using (LORRAVOEntities miEntidad = new LORRAVOEntities())
                {
                    miEntidad.ContextOptions.LazyLoadingEnabled = false;
                    miEntidad.ContextOptions.ProxyCreationEnabled = false;
                    IEnumerable<vOrdenTrabajo> lista = miEntidad.vOrdenTrabajo;

                    if (idCliente > 0)
                    {
                        lista = lista.Where(s => s.IdCliente == idCliente);
                    }

                    if (idPerito > 0)
                    {
                        lista = lista.Where(s => s.IdPerito == idPerito);
                    }

                    if (idEstado > 0)
                    {
                        lista = lista.Where(s => s.IdEstado == idEstado);
                    }

                    return lista.Count();
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                return -1;
            }
        }

        /// <summary>
        /// Returns the stored OrdenTrabajo with this id, or null on a missing id, failed validation
        /// or an error; only proxy creation is disabled.
        /// </summary>
        public OrdenTrabajo GetOrden(Usuario gestor, int idOrdenTrabajo)
        {
            Logger.Info("Inicio - GetOrden");
            Logger.Info("Parámetros - GetOrden - idOrdenTrabajo:" + idOrdenTrabajo);
            OrdenTrabajo output;
            try
            {
                if (ValidaUsuario(gestor.Login, gestor.Password) == null)
                {
                    Logger.Info("Error - Gestor " + gestor.Login + " no se le han validado los datos");
                    output = null;
                }
                else
                {
                    using (LORRAVOEntities miEntidad = new LORRAVOEntities())
                    {
                        miEntidad.ContextOptions.ProxyCreationEnabled = false;
                        output = miEntidad.OrdenTrabajo.SingleOrDefault(orden => orden.IdOrdenTrabajo == idOrdenTrabajo);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                output = null;
            }
            return output;
        }

        /// <summary>
        /// Inserts or updates a work order, derives its state from the stored state and the perito
        /// the caller sent, saves, then sends toasts to the peritos affected. Returns the caller's
        /// object after saving, or null on failed validation or any exception.
        /// </summary>
        public OrdenTrabajo UpdateOrden(Usuario gestor, OrdenTrabajo orden)
        {
            Logger.Info("Inicio - Parámetros - UpdateOrden - IdOrdenTrabajo:" + orden.IdOrdenTrabajo + " IdPoliza:" + orden.IdPoliza);
            // Stays 0 unless a Descargada order moves to a different perito; a nonzero value is
            // the perito who lost the order and must be notified.
            var idPeritoAnterior = 0;
            try
            {
                if (ValidaUsuario(gestor.Login, gestor.Password) != null)
                {
                    using (LORRAVOEntities miEntidad = new LORRAVOEntities())
                    {
                        // The stored row supplies the current state for the transition rules and
                        // is the attached entity that ApplyCurrentValues copies onto.
                        var output = miEntidad.OrdenTrabajo.Where(x => x.IdOrdenTrabajo == orden.IdOrdenTrabajo).FirstOrDefault();

                        if (output == null && orden.IdOrdenTrabajo > 0)
                        {
                            throw new Exception(string.Format("El idOrdenTrabajo {0} no existe.", orden.IdOrdenTrabajo));
                        }

                        if (orden.IdOrdenTrabajo <= 0)
                        {
                            // A new order always belongs to the gestor making the call, whatever
                            // IdGestor the caller sent.
                            orden.IdGestor = gestor.IdUsuario;

                            // Null and 0 both mean "no perito"; 0 is normalized to null so the
                            // stored value is null. The caller's IdEstado is always overwritten
                            // for new orders.
                            if (orden.IdPerito == null || orden.IdPerito == 0)
                            {
                                orden.IdEstado = (int)EstadosOrden.Registrada;
                                orden.IdPerito = null;
                            }
                            else
                            {
                                orden.IdEstado = (int)EstadosOrden.Asignada;
                            }

                            miEntidad.OrdenTrabajo.AddObject(orden);
                        }
                        else
                        {
                            // The transition is chosen from the stored state, not from the state
                            // the caller sent.
                            switch (output.IdEstado)
                            {
                                // From Registrada, naming a perito moves the order to Asignada;
                                // with no perito only the perito is normalized to null, and the
                                // caller's IdEstado is kept as sent.
                                case (int)EstadosOrden.Registrada:
                                    if (orden.IdPerito == null || orden.IdPerito == 0)
                                    {
                                        orden.IdPerito = null;
                                    }
                                    else
                                    {
                                        orden.IdEstado = (int)EstadosOrden.Asignada;
                                    }
                                    break;
                                // From Asignada, removing the perito sends the order back to
                                // Registrada; keeping or changing the perito leaves the caller's
                                // IdEstado as sent.
                                case (int)EstadosOrden.Asignada:
                                    if (orden.IdPerito == null || orden.IdPerito == 0)
                                    {
                                        orden.IdPerito = null;
                                        orden.IdEstado = (int)EstadosOrden.Registrada;
                                    }
                                    break;
                                // From Descargada, removing the perito goes back to Registrada,
                                // and changing it reassigns. For example, stored perito 7 and
                                // caller perito 9 give Asignada with idPeritoAnterior 7, so after
                                // saving perito 7 and then perito 9 get a toast. The same perito
                                // leaves the state as the caller sent it.
                                case (int)EstadosOrden.Descargada:
                                    if (orden.IdPerito == null || orden.IdPerito == 0)
                                    {
                                        orden.IdPerito = null;
                                        orden.IdEstado = (int)EstadosOrden.Registrada;
                                    }
                                    else if (orden.IdPerito != output.IdPerito)
                                    {
                                        orden.IdEstado = (int)EstadosOrden.Asignada;
                                        idPeritoAnterior = (int)output.IdPerito;
                                    }
                                    break;
                                // For any other stored state the caller's values are applied
                                // unchanged.
                                default:
                                    break;
                            }
                            miEntidad.ApplyCurrentValues("OrdenTrabajo", orden);
                        }
                        // Toasts go out only after SaveChanges succeeds, so a failed save sends
                        // none; EnviarToast catches and logs its own errors, so a failed push
                        // doesn't change what this method returns.
                        miEntidad.SaveChanges();

                        if (idPeritoAnterior != 0)
                        {
                            EnviarToast(idPeritoAnterior);
                        }

                        // Sent on every save that leaves the order Asignada, including updates
                        // that keep the same perito, so the assigned perito can be notified more
                        // than once.
                        if (orden.IdEstado == (int)EstadosOrden.Asignada)
                        {
                            EnviarToast((int)orden.IdPerito);
                        }
                    }
                    return orden;
                }
                else
                {
                    Logger.Info("Error - Gestor " + gestor.Login + " no se le han validado los datos");
                    return null;
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                return null;
            }
        }

        /// <summary>
        /// Removes the work order row outright, unlike the soft deletes elsewhere, then notifies
        /// the perito it was assigned to, if any. An unknown id throws into the catch and yields
        /// false.
        /// </summary>
        public bool DeleteOrden(Usuario gestor, int idOrdenTrabajo)
        {
            Logger.Info("Inicio - DeleteOrden");
            Logger.Info("Parámetros - DeleteOrden - idOrdenTrabajo:" + idOrdenTrabajo);
            try
            {
                if (ValidaUsuario(gestor.Login, gestor.Password) != null)
                {
                    using (LORRAVOEntities miEntidad = new LORRAVOEntities())
                    {
                        var output = miEntidad.OrdenTrabajo.Where(x => x.IdOrdenTrabajo == idOrdenTrabajo).FirstOrDefault();

                        if (output == null)
                        {
                            throw new Exception(string.Format("El idOrdenTrabajo {0} no existe.", idOrdenTrabajo));
                        }

                        // The perito is read before DeleteObject so it is still known after the
                        // row is gone.
                        var idPerito = output.IdPerito;
                        miEntidad.DeleteObject(output);
                        miEntidad.SaveChanges();
                        // The toast is sent only after the delete is saved, and only when the
                        // order had a perito.
                        if (idPerito.HasValue)
                        {
                            EnviarToast((int)idPerito);
                        }
                    }
                    return true;
                }
                else
                {
                    Logger.Info("Error - Gestor " + gestor.Login + " no se le han validado los datos");
                    return false;
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                return false;
            }
        }
        #endregion Orden

        #region Fotos
        /// <summary>
        /// Returns the bytes of a photo file for the order, or null when the gestor fails
        /// validation, the order has no Foto row, or reading the file throws. With no ordering,
        /// which photo comes first is up to the database.
        /// </summary>
        public byte[] GetFoto(Usuario gestor, int idOrdenTrabajo)
        {
            Logger.Info("Inicio - GetFotos");
            Logger.Info("Parámetros - GetFotos - idOrdenTrabajo:" + idOrdenTrabajo);
            try
            {
                if (ValidaUsuario(gestor.Login, gestor.Password) != null)
                {
                    using (LORRAVOEntities miEntidad = new LORRAVOEntities())
                    {
                        var foto = miEntidad.Foto.Where(x => x.IdOrdenTrabajo == idOrdenTrabajo).FirstOrDefault();

                        if (foto != null)
                        {
                            // The PictureUploadPath setting and Ruta are joined as plain strings
                            // with no separator added, so one of them must supply it.
                            string fullpath = ConfigurationManager.AppSettings["PictureUploadPath"] + foto.Ruta;
                            byte[] output = File.ReadAllBytes(fullpath);
                            return output;
                        }
                    }
                }
                return null;
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                return null;
            }
        }
        #endregion Fotos

        #region notificaciones
        /// <summary>
        /// Posts a toast XML message to the push subscription URI stored on the user with this id.
        /// A user with no SubscriptionURI is skipped silently; every error, including an id with no
        /// user row or a failed HTTP call, is logged and swallowed.
        /// </summary>
        private void EnviarToast(int idPerito)
        {
            var subscriptionURI = String.Empty;
            try
            {
                using (LORRAVOEntities miEntidad = new LORRAVOEntities())
                {
                    // An id with no user gives null here, and reading SubscriptionURI from it
                    // throws into the catch below.
                    var usuario = miEntidad.Usuario.Where(x => x.IdUsuario == idPerito).FirstOrDefault();
                    if (String.IsNullOrEmpty(usuario.SubscriptionURI))
                    {
                        return;
                    }
                    else
                    {
                        subscriptionURI = usuario.SubscriptionURI;
                    }
                }

                // Create a "raw" web request to the cloud notification service.
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(subscriptionURI);
                // The toast payload travels in the request body, so the request needs a method
                // that has one.
                request.Method = "POST";

                // This is the message that will be delivered via the cloud notification service.
                string toastMessage = string.Format(@"<?xml version=""1.0"" encoding=""utf-8""?>
                        <wp:Notification xmlns:wp=""WPNotification"">
                            <wp:Toast>
                                <wp:Text1>{0}</wp:Text1>
                            </wp:Toast>
                        </wp:Notification>", "Hay actualizaciones en órdenes", "Hay");

                // Create the payload, and convert it to a byte array ready to send to the cloud service.
                byte[] notificationMessage = Encoding.UTF8.GetBytes(toastMessage);
                // ContentLength must be set before GetRequestStream is called; HttpWebRequest
                // won't accept it once the request has started.
                request.ContentLength = notificationMessage.Length;
                request.ContentType = "text/xml";
                // X-WindowsPhone-Target marks the message as a toast; both header values are sent
                // as fixed strings.
                request.Headers.Add("X-WindowsPhone-Target", "toast");
                request.Headers.Add("X-NotificationClass", "2");

                // Disposing the request stream completes the body before the response is
                // requested.
                using (Stream requestStream = request.GetRequestStream())
                {
                    // Send the notification payload to the cloud service.
                    requestStream.Write(notificationMessage, 0, notificationMessage.Length);
                }

                // GetResponse sends the request and waits; an error status makes it throw a
                // WebException, which the catch logs.
                using (HttpWebResponse webResponse = (HttpWebResponse)request.GetResponse())
                {
                    // Retrieve the response headers from the notification service.
                    String notificationStatus = webResponse.Headers["X-NotificationStatus"];
                    String subscriptionStatus = webResponse.Headers["X-SubscriptionStatus"];
                    String deviceConnectionStatus = webResponse.Headers["X-DeviceConnectionStatus"];
                }
            }
            catch (Exception ex)
            {
                // The error is only logged, so callers such as UpdateOrden go on as if the toast
                // had been sent.
                Logger.Error(ex);
                return;
            }
        }
        #endregion notificaciones

        #region Ratio
        /// <summary>
        /// Returns the vRatioSiniestralidad rows for one year, sorted by Ratio and optionally
        /// paged, for a validated gestor. GetRatioSiniestralidadCountByFilter counts the same rows.
        /// </summary>
        public List<vRatioSiniestralidad> ListRatioSiniestralidad(Usuario gestor, int anno, int startIndex, int count, string sorting)
        {
            Logger.Info("Inicio - ListRatioSiniestralidad");
            Logger.Info("Parámetros - ListRatioSiniestralidad");
            List<vRatioSiniestralidad> output;
            try
            {
                if (ValidaUsuario(gestor.Login, gestor.Password) == null)
                {
                    Logger.Info("Error - Gestor " + gestor.Login + " no se le han validado los datos");
                    output = null;
                }
                else
                {
                    using (LORRAVOEntities miEntidad = new LORRAVOEntities())
                    {
                        miEntidad.ContextOptions.LazyLoadingEnabled = false;
                        miEntidad.ContextOptions.ProxyCreationEnabled = false;
                        IEnumerable<vRatioSiniestralidad> lista = miEntidad.vRatioSiniestralidad;
                        // Only rows whose Anno equals anno exactly are kept; the filter runs in
                        // memory because lista is IEnumerable.
                        lista = lista.Where(s => s.Anno == anno);

                        // Only "Ratio DESC" gives descending order; every other key, including
                        // null or empty, sorts by Ratio ascending.
                        if (string.IsNullOrEmpty(sorting) || sorting.Equals("Ratio ASC"))
                        {
                            lista = lista.OrderBy(p => p.Ratio);
                        }
                        else if (sorting.Equals("Ratio DESC"))
                        {
                            lista = lista.OrderByDescending(p => p.Ratio);
                        }
                        else
                        {
                            lista = lista.OrderBy(p => p.Ratio);
                        }
                        // count above zero returns the page starting at startIndex; otherwise the
                        // whole year.
                        output = (count > 0) ? lista.Skip(startIndex).Take(count).ToList() : lista.ToList();
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                output = null;
            }
            return output;
        }

        /// <summary>
        /// Counts the vRatioSiniestralidad rows for one year, in memory and with no gestor check;
        /// -1 marks a logged error.
        /// </summary>
        public int GetRatioSiniestralidadCountByFilter(int anno)
        {
            Logger.Info("Inicio - GetRatioSiniestralidadCountByFilter");
            Logger.Info("Parámetros - GetRatioSiniestralidadCountByFilter");
            try
            {
                using (LORRAVOEntities miEntidad = new LORRAVOEntities())
                {
                    miEntidad.ContextOptions.LazyLoadingEnabled = false;
                    miEntidad.ContextOptions.ProxyCreationEnabled = false;
                    IEnumerable<vRatioSiniestralidad> lista = miEntidad.vRatioSiniestralidad;
                    lista = lista.Where(s => s.Anno == anno);
                    return lista.Count();
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                return -1;
            }
        }

        /// <summary>
        /// Returns the vRatioProductividad rows for one year, sorted by Ratio and optionally paged,
        /// following the same pattern as ListRatioSiniestralidad.
        /// </summary>
        public List<vRatioProductividad> ListRatioProductividad(Usuario gestor, int anno, int startIndex, int count, string sorting)
        {
            Logger.Info("Inicio - ListRatioProductividad");
            Logger.Info("Parámetros - ListRatioProductividad");
            List<vRatioProductividad> output;
            try
            {
                if (ValidaUsuario(gestor.Login, gestor.Password) == null)
                {
                    Logger.Info("Error - Gestor " + gestor.Login + " no se le han validado los datos");
                    output = null;
                }
                else
                {
                    using (LORRAVOEntities miEntidad = new LORRAVOEntities())
                    {
                        miEntidad.ContextOptions.LazyLoadingEnabled = false;
                        miEntidad.ContextOptions.ProxyCreationEnabled = false;
                        IEnumerable<vRatioProductividad> lista = miEntidad.vRatioProductividad;
                        lista = lista.Where(s => s.Anno == anno);

                        // Only "Ratio DESC" sorts descending; any other key sorts by Ratio
                        // ascending.
                        if (string.IsNullOrEmpty(sorting) || sorting.Equals("Ratio ASC"))
                        {
                            lista = lista.OrderBy(p => p.Ratio);
                        }
                        else if (sorting.Equals("Ratio DESC"))
                        {
                            lista = lista.OrderByDescending(p => p.Ratio);
                        }
                        else
                        {
                            lista = lista.OrderBy(p => p.Ratio);
                        }
                        output = (count > 0) ? lista.Skip(startIndex).Take(count).ToList() : lista.ToList();
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                output = null;
            }
            return output;
        }

        /// <summary>
        /// Counts the vRatioProductividad rows for one year, in memory and with no gestor check; -1
        /// marks a logged error.
        /// </summary>
        public int GetRatioProductividadCountByFilter(int anno)
        {
            Logger.Info("Inicio - GetRatioProductividadCountByFilter");
            Logger.Info("Parámetros - GetRatioProductividadCountByFilter");
            try
            {
                using (LORRAVOEntities miEntidad = new LORRAVOEntities())
                {
                    miEntidad.ContextOptions.LazyLoadingEnabled = false;
                    miEntidad.ContextOptions.ProxyCreationEnabled = false;
                    IEnumerable<vRatioProductividad> lista = miEntidad.vRatioProductividad;
                    lista = lista.Where(s => s.Anno == anno);
                    return lista.Count();
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                return -1;
            }
        }

        /// <summary>
        /// Returns the distinct years found in vRatioSiniestralidad, taken from that set only, for
        /// a validated gestor. No ordering is applied, so the years come back in whatever order the
        /// database returns, and because Anno is nullable a null year appears as a null entry.
        /// </summary>
        public List<int?> ListAnnos(Usuario gestor)
        {
            Logger.Info("Inicio - ListAnnos");
            Logger.Info("Parámetros - ListAnnos");
            List<int?> output;
            try
            {
                if (ValidaUsuario(gestor.Login, gestor.Password) == null)
                {
                    Logger.Info("Error - Gestor " + gestor.Login + " no se le han validado los datos");
                    output = null;
                }
                else
                {
                    using (LORRAVOEntities miEntidad = new LORRAVOEntities())
                    {
                        miEntidad.ContextOptions.LazyLoadingEnabled = false;
                        miEntidad.ContextOptions.ProxyCreationEnabled = false;
                        // Select and Distinct stay on the entity set, so the distinct years are
                        // worked out by the database query.
                        var lista = miEntidad.vRatioSiniestralidad.Select(s => s.Anno).Distinct();
                        output = lista.ToList();
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                output = null;
            }
            return output;
        }
        #endregion Ratio
    }
}
