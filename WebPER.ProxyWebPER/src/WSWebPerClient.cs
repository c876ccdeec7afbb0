namespace WebPER.ProxyWebPER {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class WSWebPerClient : System.ServiceModel.ClientBase<IWSWebPer>, IWSWebPer {
        public WSWebPerClient() {
        }

        public WSWebPerClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }

        public WSWebPerClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }

        public WSWebPerClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }

        public WSWebPerClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }

        public WebPER.ProxyWebPER.Provincia[] ListProvincias(WebPER.ProxyWebPER.Usuario gestor) {
            return base.Channel.ListProvincias(gestor);
        }

        public WebPER.ProxyWebPER.Usuario ValidaUsuario(string login, string password) {
            return base.Channel.ValidaUsuario(login, password);
        }

        public bool CambiarPassword(WebPER.ProxyWebPER.Usuario gestor, string password) {
            return base.Channel.CambiarPassword(gestor, password);
        }

        public WebPER.ProxyWebPER.Usuario[] ListUsuarios(WebPER.ProxyWebPER.Usuario gestor, string nombre, int tipo, int baja, int startIndex, int count, string sorting) {
            return base.Channel.ListUsuarios(gestor, nombre, tipo, baja, startIndex, count, sorting);
        }

        public WebPER.ProxyWebPER.Usuario[] ListAllUsuarios(WebPER.ProxyWebPER.Usuario gestor) {
            return base.Channel.ListAllUsuarios(gestor);
        }

        public int GetUsuariosCount() {
            return base.Channel.GetUsuariosCount();
        }

        public int GetUsuariosCountByFilter(string nombre, int tipo, int baja) {
            return base.Channel.GetUsuariosCountByFilter(nombre, tipo, baja);
        }

        public bool UpdateUsuario(WebPER.ProxyWebPER.Usuario gestor, WebPER.ProxyWebPER.Usuario usuario) {
            return base.Channel.UpdateUsuario(gestor, usuario);
        }

        public bool DeleteUsuario(WebPER.ProxyWebPER.Usuario gestor, int idUsuario) {
            return base.Channel.DeleteUsuario(gestor, idUsuario);
        }

        public WebPER.ProxyWebPER.Cliente[] ListClientes(WebPER.ProxyWebPER.Usuario gestor, string nombre, int baja, int startIndex, int count, string sorting) {
            return base.Channel.ListClientes(gestor, nombre, baja, startIndex, count, sorting);
        }

        public WebPER.ProxyWebPER.Cliente[] ListAllClientes(WebPER.ProxyWebPER.Usuario gestor) {
            return base.Channel.ListAllClientes(gestor);
        }

        public int GetClientesCount() {
            return base.Channel.GetClientesCount();
        }

        public int GetClientesCountByFilter(string nombre, int baja) {
            return base.Channel.GetClientesCountByFilter(nombre, baja);
        }

        public bool UpdateCliente(WebPER.ProxyWebPER.Usuario gestor, WebPER.ProxyWebPER.Cliente cliente) {
            return base.Channel.UpdateCliente(gestor, cliente);
        }

        public bool DeleteCliente(WebPER.ProxyWebPER.Usuario gestor, int idCliente) {
            return base.Channel.DeleteCliente(gestor, idCliente);
        }

        public WebPER.ProxyWebPER.Propiedad[] ListPropiedades(WebPER.ProxyWebPER.Usuario gestor, int idCliente, int baja, int startIndex, int count, string sorting) {
            return base.Channel.ListPropiedades(gestor, idCliente, baja, startIndex, count, sorting);
        }

        public WebPER.ProxyWebPER.Propiedad[] ListPropiedadesByCliente(WebPER.ProxyWebPER.Usuario gestor, int idCliente) {
            return base.Channel.ListPropiedadesByCliente(gestor, idCliente);
        }

        public int GetPropiedadesCount(int idCliente) {
            return base.Channel.GetPropiedadesCount(idCliente);
        }

        public int GetPropiedadesCountByFilter(int idCliente, int baja) {
            return base.Channel.GetPropiedadesCountByFilter(idCliente, baja);
        }

        public WebPER.ProxyWebPER.Propiedad GetPropiedad(WebPER.ProxyWebPER.Usuario gestor, int idPropiedad) {
            return base.Channel.GetPropiedad(gestor, idPropiedad);
        }

        public WebPER.ProxyWebPER.Propiedad UpdatePropiedad(WebPER.ProxyWebPER.Usuario gestor, WebPER.ProxyWebPER.Propiedad propiedad) {
            return base.Channel.UpdatePropiedad(gestor, propiedad);
        }

        public bool DeletePropiedad(WebPER.ProxyWebPER.Usuario gestor, int idPropiedad) {
            return base.Channel.DeletePropiedad(gestor, idPropiedad);
        }

        public WebPER.ProxyWebPER.vPropiedadPoliza[] ListPolizas(WebPER.ProxyWebPER.Usuario gestor, int idCliente, int idPropiedad, int baja, int startIndex, int count, string sorting) {
            return base.Channel.ListPolizas(gestor, idCliente, idPropiedad, baja, startIndex, count, sorting);
        }

        public int GetPolizasCount(int idCliente) {
            return base.Channel.GetPolizasCount(idCliente);
        }

        public int GetPolizasCountByFilter(int idCliente, int idPropiedad, int baja) {
            return base.Channel.GetPolizasCountByFilter(idCliente, idPropiedad, baja);
        }

        public WebPER.ProxyWebPER.Poliza GetPoliza(WebPER.ProxyWebPER.Usuario gestor, int idPoliza) {
            return base.Channel.GetPoliza(gestor, idPoliza);
        }

        public WebPER.ProxyWebPER.Poliza UpdatePoliza(WebPER.ProxyWebPER.Usuario gestor, WebPER.ProxyWebPER.Poliza poliza) {
            return base.Channel.UpdatePoliza(gestor, poliza);
        }

        public bool DeletePoliza(WebPER.ProxyWebPER.Usuario gestor, int idPoliza) {
            return base.Channel.DeletePoliza(gestor, idPoliza);
        }
    }
}
