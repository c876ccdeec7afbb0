namespace WebPER.ProxyWebPER {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="ProxyWebPER.IWSWebPer")]
    public interface IWSWebPer {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWSWebPer/ListProvincias", ReplyAction="http://tempuri.org/IWSWebPer/ListProvinciasResponse")]
        WebPER.ProxyWebPER.Provincia[] ListProvincias(WebPER.ProxyWebPER.Usuario gestor);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWSWebPer/ValidaUsuario", ReplyAction="http://tempuri.org/IWSWebPer/ValidaUsuarioResponse")]
        WebPER.ProxyWebPER.Usuario ValidaUsuario(string login, string password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWSWebPer/CambiarPassword", ReplyAction="http://tempuri.org/IWSWebPer/CambiarPasswordResponse")]
        bool CambiarPassword(WebPER.ProxyWebPER.Usuario gestor, string password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWSWebPer/ListUsuarios", ReplyAction="http://tempuri.org/IWSWebPer/ListUsuariosResponse")]
        WebPER.ProxyWebPER.Usuario[] ListUsuarios(WebPER.ProxyWebPER.Usuario gestor, string nombre, int tipo, int baja, int startIndex, int count, string sorting);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWSWebPer/ListAllUsuarios", ReplyAction="http://tempuri.org/IWSWebPer/ListAllUsuariosResponse")]
        WebPER.ProxyWebPER.Usuario[] ListAllUsuarios(WebPER.ProxyWebPER.Usuario gestor);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWSWebPer/GetUsuariosCount", ReplyAction="http://tempuri.org/IWSWebPer/GetUsuariosCountResponse")]
        int GetUsuariosCount();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWSWebPer/GetUsuariosCountByFilter", ReplyAction="http://tempuri.org/IWSWebPer/GetUsuariosCountByFilterResponse")]
        int GetUsuariosCountByFilter(string nombre, int tipo, int baja);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWSWebPer/UpdateUsuario", ReplyAction="http://tempuri.org/IWSWebPer/UpdateUsuarioResponse")]
        bool UpdateUsuario(WebPER.ProxyWebPER.Usuario gestor, WebPER.ProxyWebPER.Usuario usuario);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWSWebPer/DeleteUsuario", ReplyAction="http://tempuri.org/IWSWebPer/DeleteUsuarioResponse")]
        bool DeleteUsuario(WebPER.ProxyWebPER.Usuario gestor, int idUsuario);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWSWebPer/ListClientes", ReplyAction="http://tempuri.org/IWSWebPer/ListClientesResponse")]
        WebPER.ProxyWebPER.Cliente[] ListClientes(WebPER.ProxyWebPER.Usuario gestor, string nombre, int baja, int startIndex, int count, string sorting);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWSWebPer/ListAllClientes", ReplyAction="http://tempuri.org/IWSWebPer/ListAllClientesResponse")]
        WebPER.ProxyWebPER.Cliente[] ListAllClientes(WebPER.ProxyWebPER.Usuario gestor);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWSWebPer/GetClientesCount", ReplyAction="http://tempuri.org/IWSWebPer/GetClientesCountResponse")]
        int GetClientesCount();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWSWebPer/GetClientesCountByFilter", ReplyAction="http://tempuri.org/IWSWebPer/GetClientesCountByFilterResponse")]
        int GetClientesCountByFilter(string nombre, int baja);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWSWebPer/UpdateCliente", ReplyAction="http://tempuri.org/IWSWebPer/UpdateClienteResponse")]
        bool UpdateCliente(WebPER.ProxyWebPER.Usuario gestor, WebPER.ProxyWebPER.Cliente cliente);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWSWebPer/DeleteCliente", ReplyAction="http://tempuri.org/IWSWebPer/DeleteClienteResponse")]
        bool DeleteCliente(WebPER.ProxyWebPER.Usuario gestor, int idCliente);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWSWebPer/ListPropiedades", ReplyAction="http://tempuri.org/IWSWebPer/ListPropiedadesResponse")]
        WebPER.ProxyWebPER.Propiedad[] ListPropiedades(WebPER.ProxyWebPER.Usuario gestor, int idCliente, int baja, int startIndex, int count, string sorting);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWSWebPer/ListPropiedadesByCliente", ReplyAction="http://tempuri.org/IWSWebPer/ListPropiedadesByClienteResponse")]
        WebPER.ProxyWebPER.Propiedad[] ListPropiedadesByCliente(WebPER.ProxyWebPER.Usuario gestor, int idCliente);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWSWebPer/GetPropiedadesCount", ReplyAction="http://tempuri.org/IWSWebPer/GetPropiedadesCountResponse")]
        int GetPropiedadesCount(int idCliente);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWSWebPer/GetPropiedadesCountByFilter", ReplyAction="http://tempuri.org/IWSWebPer/GetPropiedadesCountByFilterResponse")]
        int GetPropiedadesCountByFilter(int idCliente, int baja);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWSWebPer/GetPropiedad", ReplyAction="http://tempuri.org/IWSWebPer/GetPropiedadResponse")]
        WebPER.ProxyWebPER.Propiedad GetPropiedad(WebPER.ProxyWebPER.Usuario gestor, int idPropiedad);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWSWebPer/UpdatePropiedad", ReplyAction="http://tempuri.org/IWSWebPer/UpdatePropiedadResponse")]
        WebPER.ProxyWebPER.Propiedad UpdatePropiedad(WebPER.ProxyWebPER.Usuario gestor, WebPER.ProxyWebPER.Propiedad propiedad);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWSWebPer/DeletePropiedad", ReplyAction="http://tempuri.org/IWSWebPer/DeletePropiedadResponse")]
        bool DeletePropiedad(WebPER.ProxyWebPER.Usuario gestor, int idPropiedad);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWSWebPer/ListPolizas", ReplyAction="http://tempuri.org/IWSWebPer/ListPolizasResponse")]
        WebPER.ProxyWebPER.vPropiedadPoliza[] ListPolizas(WebPER.ProxyWebPER.Usuario gestor, int idCliente, int idPropiedad, int baja, int startIndex, int count, string sorting);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWSWebPer/GetPolizasCount", ReplyAction="http://tempuri.org/IWSWebPer/GetPolizasCountResponse")]
        int GetPolizasCount(int idCliente);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWSWebPer/GetPolizasCountByFilter", ReplyAction="http://tempuri.org/IWSWebPer/GetPolizasCountByFilterResponse")]
        int GetPolizasCountByFilter(int idCliente, int idPropiedad, int baja);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWSWebPer/GetPoliza", ReplyAction="http://tempuri.org/IWSWebPer/GetPolizaResponse")]
        WebPER.ProxyWebPER.Poliza GetPoliza(WebPER.ProxyWebPER.Usuario gestor, int idPoliza);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWSWebPer/UpdatePoliza", ReplyAction="http://tempuri.org/IWSWebPer/UpdatePolizaResponse")]
        WebPER.ProxyWebPER.Poliza UpdatePoliza(WebPER.ProxyWebPER.Usuario gestor, WebPER.ProxyWebPER.Poliza poliza);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWSWebPer/DeletePoliza", ReplyAction="http://tempuri.org/IWSWebPer/DeletePolizaResponse")]
        bool DeletePoliza(WebPER.ProxyWebPER.Usuario gestor, int idPoliza);
    }
}
