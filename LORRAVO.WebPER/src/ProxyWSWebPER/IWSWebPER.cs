namespace LORRAVO.WebPER.ProxyWSWebPER {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="ProxyWSWebPER.IWSWebPER")]
    public interface IWSWebPER {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWSWebPER/GetPolizasCountByFilter", ReplyAction="http://tempuri.org/IWSWebPER/GetPolizasCountByFilterResponse")]
        int GetPolizasCountByFilter(int idCliente, int idPropiedad, int baja);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWSWebPER/GetPoliza", ReplyAction="http://tempuri.org/IWSWebPER/GetPolizaResponse")]
        LORRAVO.WebPER.ProxyWSWebPER.Poliza GetPoliza(LORRAVO.WebPER.ProxyWSWebPER.Usuario gestor, int idPoliza);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWSWebPER/UpdatePoliza", ReplyAction="http://tempuri.org/IWSWebPER/UpdatePolizaResponse")]
        LORRAVO.WebPER.ProxyWSWebPER.Poliza UpdatePoliza(LORRAVO.WebPER.ProxyWSWebPER.Usuario gestor, LORRAVO.WebPER.ProxyWSWebPER.Poliza poliza);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWSWebPER/DeletePoliza", ReplyAction="http://tempuri.org/IWSWebPER/DeletePolizaResponse")]
        bool DeletePoliza(LORRAVO.WebPER.ProxyWSWebPER.Usuario gestor, int idPoliza);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWSWebPER/ListOrdenes", ReplyAction="http://tempuri.org/IWSWebPER/ListOrdenesResponse")]
        LORRAVO.WebPER.ProxyWSWebPER.vOrdenTrabajo[] ListOrdenes(LORRAVO.WebPER.ProxyWSWebPER.Usuario gestor, int idCliente, int idPerito, int estado, int startIndex, int count, string sorting);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWSWebPER/GetOrdenesCount", ReplyAction="http://tempuri.org/IWSWebPER/GetOrdenesCountResponse")]
        int GetOrdenesCount(int idCliente);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWSWebPER/GetOrdenesCountByFilter", ReplyAction="http://tempuri.org/IWSWebPER/GetOrdenesCountByFilterResponse")]
        int GetOrdenesCountByFilter(int idCliente, int idPerito, int estado);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWSWebPER/GetOrden", ReplyAction="http://tempuri.org/IWSWebPER/GetOrdenResponse")]
        LORRAVO.WebPER.ProxyWSWebPER.OrdenTrabajo GetOrden(LORRAVO.WebPER.ProxyWSWebPER.Usuario gestor, int idOrdenTrabajo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWSWebPER/UpdateOrden", ReplyAction="http://tempuri.org/IWSWebPER/UpdateOrdenResponse")]
        LORRAVO.WebPER.ProxyWSWebPER.OrdenTrabajo UpdateOrden(LORRAVO.WebPER.ProxyWSWebPER.Usuario gestor, LORRAVO.WebPER.ProxyWSWebPER.OrdenTrabajo orden);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWSWebPER/DeleteOrden", ReplyAction="http://tempuri.org/IWSWebPER/DeleteOrdenResponse")]
        bool DeleteOrden(LORRAVO.WebPER.ProxyWSWebPER.Usuario gestor, int idOrdenTrabajo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWSWebPER/GetFoto", ReplyAction="http://tempuri.org/IWSWebPER/GetFotoResponse")]
        byte[] GetFoto(LORRAVO.WebPER.ProxyWSWebPER.Usuario gestor, int idOrdenTrabajo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWSWebPER/ListRatioSiniestralidad", ReplyAction="http://tempuri.org/IWSWebPER/ListRatioSiniestralidadResponse")]
        LORRAVO.WebPER.ProxyWSWebPER.vRatioSiniestralidad[] ListRatioSiniestralidad(LORRAVO.WebPER.ProxyWSWebPER.Usuario gestor, int anno, int startIndex, int count, string sorting);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWSWebPER/GetRatioSiniestralidadCountByFilter", ReplyAction="http://tempuri.org/IWSWebPER/GetRatioSiniestralidadCountByFilterResponse")]
        int GetRatioSiniestralidadCountByFilter(int anno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWSWebPER/ListRatioProductividad", ReplyAction="http://tempuri.org/IWSWebPER/ListRatioProductividadResponse")]
        LORRAVO.WebPER.ProxyWSWebPER.vRatioProductividad[] ListRatioProductividad(LORRAVO.WebPER.ProxyWSWebPER.Usuario gestor, int anno, int startIndex, int count, string sorting);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWSWebPER/GetRatioProductividadCountByFilter", ReplyAction="http://tempuri.org/IWSWebPER/GetRatioProductividadCountByFilterResponse")]
        int GetRatioProductividadCountByFilter(int anno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWSWebPER/ListAnnos", ReplyAction="http://tempuri.org/IWSWebPER/ListAnnosResponse")]
        System.Nullable<int>[] ListAnnos(LORRAVO.WebPER.ProxyWSWebPER.Usuario gestor);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWSWebPER/ListProvincias", ReplyAction="http://tempuri.org/IWSWebPER/ListProvinciasResponse")]
        LORRAVO.WebPER.ProxyWSWebPER.Provincia[] ListProvincias(LORRAVO.WebPER.ProxyWSWebPER.Usuario gestor);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWSWebPER/ListTiposSiniestro", ReplyAction="http://tempuri.org/IWSWebPER/ListTiposSiniestroResponse")]
        LORRAVO.WebPER.ProxyWSWebPER.TipoSiniestro[] ListTiposSiniestro(LORRAVO.WebPER.ProxyWSWebPER.Usuario gestor);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWSWebPER/ListEstadosOrden", ReplyAction="http://tempuri.org/IWSWebPER/ListEstadosOrdenResponse")]
        LORRAVO.WebPER.ProxyWSWebPER.EstadoOrden[] ListEstadosOrden(LORRAVO.WebPER.ProxyWSWebPER.Usuario gestor);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWSWebPER/ValidaUsuario", ReplyAction="http://tempuri.org/IWSWebPER/ValidaUsuarioResponse")]
        LORRAVO.WebPER.ProxyWSWebPER.Usuario ValidaUsuario(string login, string password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWSWebPER/CambiarPassword", ReplyAction="http://tempuri.org/IWSWebPER/CambiarPasswordResponse")]
        bool CambiarPassword(LORRAVO.WebPER.ProxyWSWebPER.Usuario gestor, string password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWSWebPER/IsLoginFree", ReplyAction="http://tempuri.org/IWSWebPER/IsLoginFreeResponse")]
        bool IsLoginFree(string login);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWSWebPER/ListUsuarios", ReplyAction="http://tempuri.org/IWSWebPER/ListUsuariosResponse")]
        LORRAVO.WebPER.ProxyWSWebPER.Usuario[] ListUsuarios(LORRAVO.WebPER.ProxyWSWebPER.Usuario gestor, string nombre, int tipo, int baja, int startIndex, int count, string sorting);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWSWebPER/ListAllUsuarios", ReplyAction="http://tempuri.org/IWSWebPER/ListAllUsuariosResponse")]
        LORRAVO.WebPER.ProxyWSWebPER.Usuario[] ListAllUsuarios(LORRAVO.WebPER.ProxyWSWebPER.Usuario gestor);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWSWebPER/GetUsuariosCount", ReplyAction="http://tempuri.org/IWSWebPER/GetUsuariosCountResponse")]
        int GetUsuariosCount();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWSWebPER/GetUsuariosCountByFilter", ReplyAction="http://tempuri.org/IWSWebPER/GetUsuariosCountByFilterResponse")]
        int GetUsuariosCountByFilter(string nombre, int tipo, int baja);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWSWebPER/UpdateUsuario", ReplyAction="http://tempuri.org/IWSWebPER/UpdateUsuarioResponse")]
        bool UpdateUsuario(LORRAVO.WebPER.ProxyWSWebPER.Usuario gestor, LORRAVO.WebPER.ProxyWSWebPER.Usuario usuario);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWSWebPER/DeleteUsuario", ReplyAction="http://tempuri.org/IWSWebPER/DeleteUsuarioResponse")]
        bool DeleteUsuario(LORRAVO.WebPER.ProxyWSWebPER.Usuario gestor, int idUsuario);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWSWebPER/ListClientes", ReplyAction="http://tempuri.org/IWSWebPER/ListClientesResponse")]
        LORRAVO.WebPER.ProxyWSWebPER.Cliente[] ListClientes(LORRAVO.WebPER.ProxyWSWebPER.Usuario gestor, string nombre, int baja, int startIndex, int count, string sorting);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWSWebPER/ListAllClientes", ReplyAction="http://tempuri.org/IWSWebPER/ListAllClientesResponse")]
        LORRAVO.WebPER.ProxyWSWebPER.Cliente[] ListAllClientes(LORRAVO.WebPER.ProxyWSWebPER.Usuario gestor);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWSWebPER/GetClientesCount", ReplyAction="http://tempuri.org/IWSWebPER/GetClientesCountResponse")]
        int GetClientesCount();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWSWebPER/GetClientesCountByFilter", ReplyAction="http://tempuri.org/IWSWebPER/GetClientesCountByFilterResponse")]
        int GetClientesCountByFilter(string nombre, int baja);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWSWebPER/UpdateCliente", ReplyAction="http://tempuri.org/IWSWebPER/UpdateClienteResponse")]
        bool UpdateCliente(LORRAVO.WebPER.ProxyWSWebPER.Usuario gestor, LORRAVO.WebPER.ProxyWSWebPER.Cliente cliente);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWSWebPER/DeleteCliente", ReplyAction="http://tempuri.org/IWSWebPER/DeleteClienteResponse")]
        bool DeleteCliente(LORRAVO.WebPER.ProxyWSWebPER.Usuario gestor, int idCliente);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWSWebPER/ListPropiedades", ReplyAction="http://tempuri.org/IWSWebPER/ListPropiedadesResponse")]
        LORRAVO.WebPER.ProxyWSWebPER.Propiedad[] ListPropiedades(LORRAVO.WebPER.ProxyWSWebPER.Usuario gestor, int idCliente, int baja, int startIndex, int count, string sorting);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWSWebPER/ListPropiedadesByCliente", ReplyAction="http://tempuri.org/IWSWebPER/ListPropiedadesByClienteResponse")]
        LORRAVO.WebPER.ProxyWSWebPER.Propiedad[] ListPropiedadesByCliente(LORRAVO.WebPER.ProxyWSWebPER.Usuario gestor, int idCliente);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWSWebPER/GetPropiedadesCount", ReplyAction="http://tempuri.org/IWSWebPER/GetPropiedadesCountResponse")]
        int GetPropiedadesCount(int idCliente);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWSWebPER/GetPropiedadesCountByFilter", ReplyAction="http://tempuri.org/IWSWebPER/GetPropiedadesCountByFilterResponse")]
        int GetPropiedadesCountByFilter(int idCliente, int baja);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWSWebPER/GetPropiedad", ReplyAction="http://tempuri.org/IWSWebPER/GetPropiedadResponse")]
        LORRAVO.WebPER.ProxyWSWebPER.Propiedad GetPropiedad(LORRAVO.WebPER.ProxyWSWebPER.Usuario gestor, int idPropiedad);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWSWebPER/UpdatePropiedad", ReplyAction="http://tempuri.org/IWSWebPER/UpdatePropiedadResponse")]
        LORRAVO.WebPER.ProxyWSWebPER.Propiedad UpdatePropiedad(LORRAVO.WebPER.ProxyWSWebPER.Usuario gestor, LORRAVO.WebPER.ProxyWSWebPER.Propiedad propiedad);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWSWebPER/DeletePropiedad", ReplyAction="http://tempuri.org/IWSWebPER/DeletePropiedadResponse")]
        bool DeletePropiedad(LORRAVO.WebPER.ProxyWSWebPER.Usuario gestor, int idPropiedad);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWSWebPER/ListPolizas", ReplyAction="http://tempuri.org/IWSWebPER/ListPolizasResponse")]
        LORRAVO.WebPER.ProxyWSWebPER.vPropiedadPoliza[] ListPolizas(LORRAVO.WebPER.ProxyWSWebPER.Usuario gestor, int idCliente, int idPropiedad, int baja, int startIndex, int count, string sorting);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWSWebPER/ListPolizasByCliente", ReplyAction="http://tempuri.org/IWSWebPER/ListPolizasByClienteResponse")]
        LORRAVO.WebPER.ProxyWSWebPER.Poliza[] ListPolizasByCliente(LORRAVO.WebPER.ProxyWSWebPER.Usuario gestor, int idCliente);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWSWebPER/GetPolizasCount", ReplyAction="http://tempuri.org/IWSWebPER/GetPolizasCountResponse")]
        int GetPolizasCount(int idCliente);
    }
}
