/*
 * Declares the two WCF service contracts implemented by WSPhonePER and WSWebPER. IWSPhonePER
 * serves the phone client. After ValidaUsuario, each of its calls sends the PeritoPhone login and
 * password again so the service can check them. IWSWebPER serves the web client with lookup lists,
 * paged listings, insert-or-update calls and soft deletes over users, clients, properties,
 * policies and work orders. Each paged listing has a CountByFilter partner for the pager total,
 * and there are yearly reports. Photos uploaded through the phone contract's UpdateOrden are read
 * back through the web contract's GetFoto.
 */
using System.Collections.Generic;
using System.Runtime.Serialization.Json;
using System.ServiceModel;
using LORRAVO.WebServices.ModeloDatos;

namespace LORRAVO.WebServices
{
    #region PERITO
    /// <summary>
    /// Called from the phone client. In WSPhonePER, every method other than ValidaUsuario first
    /// looks up the passed PeritoPhone by its Login and Password and answers null or false when
    /// nothing matches.
    /// </summary>
    [ServiceContract]
    public interface IWSPhonePER
    {
        /// <summary>
        /// Returns null when no PeritoPhone row has exactly this login and password.
        /// </summary>
        [OperationContract]
        PeritoPhone ValidaUsuario(string login, string password);

        [OperationContract]
        bool CambiarPassword(PeritoPhone perito, string password);

        /// <summary>
        /// The implementation also writes to the database. It marks every returned order
        /// Descargada, so calling it is not read-only.
        /// </summary>
        [OperationContract]
        List<OrdenTrabajoPhone> ListOrdenes(PeritoPhone perito);

        /// <summary>
        /// Closes the order and, when pictureStream is not null, stores it as the order's photo.
        /// Any failure comes back as false rather than as a fault.
        /// </summary>
        [OperationContract]
        bool UpdateOrden(PeritoPhone perito, OrdenTrabajoPhone orden, byte[] pictureStream);

        [OperationContract]
        bool SetSubscriptionURI(PeritoPhone perito, string subscriptionURI);
    }
    #endregion PERITO

    /// <summary>
    /// Contract for the web client. Most methods take the calling Usuario as gestor. Outside
    /// CambiarPassword, WSWebPER reads only its IdUsuario, to stamp who created or deleted a row,
    /// and the count methods take no gestor at all.
    /// </summary>
    [ServiceContract]
    public interface IWSWebPER
    {
        #region GLOBAL
        [OperationContract]
        List<Provincia> ListProvincias(Usuario gestor);

        [OperationContract]
        List<TipoSiniestro> ListTiposSiniestro(Usuario gestor);

        [OperationContract]
        List<EstadoOrden> ListEstadosOrden(Usuario gestor);

        #endregion GLOBAL

        #region Usuario

        [OperationContract]
        Usuario ValidaUsuario(string login, string password);

        [OperationContract]
        bool CambiarPassword(Usuario gestor, string password);

        [OperationContract]
        bool IsLoginFree(string login);

        /// <summary>
        /// Paged listing: startIndex and count choose the page, and sorting is handed to the store
        /// query. Call GetUsuariosCountByFilter with the same nombre, tipo and baja to get the
        /// total row count.
        /// </summary>
        [OperationContract]
        List<Usuario> ListUsuarios(Usuario gestor, string nombre, int tipo, int baja, int startIndex, int count, string sorting);

        [OperationContract]
        List<Usuario> ListAllUsuarios(Usuario gestor);
        
        /// <summary>
        /// Counts only users whose FechaBaja is null and ignores any filter.
        /// </summary>
        [OperationContract]
        int GetUsuariosCount();
        
        [OperationContract]
        int GetUsuariosCountByFilter(string nombre, int tipo, int baja);

        /// <summary>
        /// An IdUsuario of 0 inserts a new user. Any other id updates only Nombre, Apellidos, Dni
        /// and Telefono of the stored row.
        /// </summary>
        [OperationContract]
        bool UpdateUsuario(Usuario gestor, Usuario usuario);

        /// <summary>
        /// Soft delete: the row is kept and stamped with FechaBaja and the gestor's id as UBaja.
        /// </summary>
        [OperationContract]
        bool DeleteUsuario(Usuario gestor, int idUsuario);
        #endregion Usuario

        #region CLIENTE

        [OperationContract]
        List<Cliente> ListClientes(Usuario gestor, string nombre, int baja, int startIndex, int count, string sorting);

        [OperationContract]
        List<Cliente> ListAllClientes(Usuario gestor);

        [OperationContract]
        int GetClientesCount();

        [OperationContract]
        int GetClientesCountByFilter(string nombre, int baja);

        [OperationContract]
        bool UpdateCliente(Usuario gestor, Cliente cliente);

        [OperationContract]
        bool DeleteCliente(Usuario gestor, int idCliente);
        #endregion Cliente

        #region PROPIEDAD

        [OperationContract]
        List<Propiedad> ListPropiedades(Usuario gestor, int idCliente, int baja, int startIndex, int count, string sorting);

        [OperationContract]
        List<Propiedad> ListPropiedadesByCliente(Usuario gestor, int idCliente);
        
        [OperationContract]
        int GetPropiedadesCount(int idCliente);
        
        [OperationContract]
        int GetPropiedadesCountByFilter(int idCliente, int baja);

        [OperationContract]
        Propiedad GetPropiedad(Usuario gestor, int idPropiedad);

        /// <summary>
        /// Returns the same object that was passed in, after it has been saved.
        /// </summary>
        [OperationContract]
        Propiedad UpdatePropiedad(Usuario gestor, Propiedad propiedad);

        [OperationContract]
        bool DeletePropiedad(Usuario gestor, int idPropiedad);
        #endregion Propiedad

        #region POLIZA

        [OperationContract]
        List<vPropiedadPoliza> ListPolizas(Usuario gestor, int idCliente, int idPropiedad, int baja, int startIndex, int count, string sorting);
        
        [OperationContract]
        List<Poliza> ListPolizasByCliente(Usuario gestor, int idCliente);
        
        [OperationContract]
        int GetPolizasCount(int idCliente);
        
        [OperationContract]
        int GetPolizasCountByFilter(int idCliente, int idPropiedad, int baja);

        [OperationContract]
        Poliza GetPoliza(Usuario gestor, int idPoliza);

        [OperationContract]
        Poliza UpdatePoliza(Usuario gestor, Poliza poliza);

        [OperationContract]
        bool DeletePoliza(Usuario gestor, int idPoliza);
        #endregion Poliza

        #region ORDENTRABAJO

        [OperationContract]
        List<vOrdenTrabajo> ListOrdenes(Usuario gestor, int idCliente, int idPerito, int estado, int startIndex, int count, string sorting);
        
        [OperationContract]
        int GetOrdenesCount(int idCliente);
        
        [OperationContract]
        int GetOrdenesCountByFilter(int idCliente, int idPerito, int estado);

        [OperationContract]
        OrdenTrabajo GetOrden(Usuario gestor, int idOrdenTrabajo);

        [OperationContract]
        OrdenTrabajo UpdateOrden(Usuario gestor, OrdenTrabajo orden);

        [OperationContract]
        bool DeleteOrden(Usuario gestor, int idOrdenTrabajo);

        /// <summary>
        /// Returns the bytes of the first photo file recorded for the order, or null when the order
        /// or its photo row does not exist.
        /// </summary>
        [OperationContract]
        byte[] GetFoto(Usuario gestor, int idOrdenTrabajo);

        #endregion Orden

        #region Informes

        /// <summary>
        /// Each report is paged like the listings and has a CountByFilter partner that takes the
        /// same anno.
        /// </summary>
        [OperationContract]
        List<vRatioSiniestralidad> ListRatioSiniestralidad(Usuario gestor, int anno, int startIndex, int count, string sorting);

        [OperationContract]
        int GetRatioSiniestralidadCountByFilter(int anno);

        [OperationContract]
        List<vRatioProductividad> ListRatioProductividad(Usuario gestor, int anno, int startIndex, int count, string sorting);

        [OperationContract]
        int GetRatioProductividadCountByFilter(int anno);

        [OperationContract]
        List<int?> ListAnnos(Usuario gestor);
        #endregion Informes


    }
}
