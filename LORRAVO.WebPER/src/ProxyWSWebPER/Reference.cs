#pragma warning disable 1591

namespace LORRAVO.WebPER.ProxyWSWebPER {
    using System.Runtime.Serialization;
    using System;
    
    
    /// <summary>
    /// Representa el ratio de productividad de un perito.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="vRatioProductividad", Namespace="http://schemas.datacontract.org/2004/07/LORRAVO.WebServices.ModeloDatos", IsReference=true)]
    
    [System.SerializableAttribute()]
    public partial class vRatioProductividad : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> AnnoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int IdPeritoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NombrePeritoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> RatioField;
        
        private System.ComponentModel.PropertyChangedEventHandler propertyChangedField;

        /// <summary>
        /// Representa la extensión de datos de la clase.
        /// </summary>
        [System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }

        /// <summary>
        /// Representa el año.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> Anno {
            get {
                return this.AnnoField;
            }
            set {
                if ((this.AnnoField.Equals(value) != true)) {
                    this.AnnoField = value;
                    this.RaisePropertyChanged("Anno");
                }
            }
        }

        /// <summary>
        /// Representa el Id del perito.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int IdPerito {
            get {
                return this.IdPeritoField;
            }
            set {
                if ((this.IdPeritoField.Equals(value) != true)) {
                    this.IdPeritoField = value;
                    this.RaisePropertyChanged("IdPerito");
                }
            }
        }

        /// <summary>
        /// Representa el nombre del perito.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NombrePerito {
            get {
                return this.NombrePeritoField;
            }
            set {
                if ((object.ReferenceEquals(this.NombrePeritoField, value) != true)) {
                    this.NombrePeritoField = value;
                    this.RaisePropertyChanged("NombrePerito");
                }
            }
        }

        /// <summary>
        /// Representa el ratio del perito
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> Ratio {
            get {
                return this.RatioField;
            }
            set {
                if ((this.RatioField.Equals(value) != true)) {
                    this.RatioField = value;
                    this.RaisePropertyChanged("Ratio");
                }
            }
        }

        /// <summary>
        /// Event que sucede cada vez que se cambia alguna de las propiedades de esta clase.
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            add {
                System.ComponentModel.PropertyChangedEventHandler inHandler;
                System.ComponentModel.PropertyChangedEventHandler initHandler;
                inHandler = this.propertyChangedField;
                do {
                    initHandler = inHandler;
                    System.ComponentModel.PropertyChangedEventHandler outHandler;
                    outHandler = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(initHandler, value)));
                    inHandler = System.Threading.Interlocked.CompareExchange<System.ComponentModel.PropertyChangedEventHandler>(ref this.propertyChangedField, outHandler, initHandler);
                }
                while ((object.ReferenceEquals(inHandler, initHandler) != true));
            }
            remove {
                System.ComponentModel.PropertyChangedEventHandler inHandler;
                System.ComponentModel.PropertyChangedEventHandler initHandler;
                inHandler = this.propertyChangedField;
                do {
                    initHandler = inHandler;
                    System.ComponentModel.PropertyChangedEventHandler outHandler;
                    outHandler = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(initHandler, value)));
                    inHandler = System.Threading.Interlocked.CompareExchange<System.ComponentModel.PropertyChangedEventHandler>(ref this.propertyChangedField, outHandler, initHandler);
                }
                while ((object.ReferenceEquals(inHandler, initHandler) != true));
            }
        }

        /// <summary>
        /// Representa una notificación para todos los clientes de que se ha cambiado alguna de las propiedades de esta clase.
        /// </summary>
        /// <param name="propertyName">Nombre de la propiedad que se ha cambiado</param>
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged;
            propertyChanged = this.propertyChangedField;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="vPropiedadPoliza", Namespace="http://schemas.datacontract.org/2004/07/LORRAVO.WebServices.ModeloDatos", IsReference=true)]
    
    [System.SerializableAttribute()]
    public partial class vPropiedadPoliza : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DescPropiedadField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime FechaAltaField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> FechaBajaField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime FechaRenovacionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int IdClienteField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int IdPolizaField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int IdPropiedadField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NPolizaField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int UAltaField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> UBajaField;
        
        private System.ComponentModel.PropertyChangedEventHandler propertyChangedField;

        /// <summary>
        /// Representa la extensión de datos de la clase.
        /// </summary>
        [System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }

        /// <summary>
        /// Representa el descriptor de la propiedad asegurada.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DescPropiedad {
            get {
                return this.DescPropiedadField;
            }
            set {
                if ((object.ReferenceEquals(this.DescPropiedadField, value) != true)) {
                    this.DescPropiedadField = value;
                    this.RaisePropertyChanged("DescPropiedad");
                }
            }
        }

        /// <summary>
        /// Representa la fecha de alta de la póliza.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime FechaAlta {
            get {
                return this.FechaAltaField;
            }
            set {
                if ((this.FechaAltaField.Equals(value) != true)) {
                    this.FechaAltaField = value;
                    this.RaisePropertyChanged("FechaAlta");
                }
            }
        }

        /// <summary>
        /// Representa la fecha de baja de la póliza.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> FechaBaja {
            get {
                return this.FechaBajaField;
            }
            set {
                if ((this.FechaBajaField.Equals(value) != true)) {
                    this.FechaBajaField = value;
                    this.RaisePropertyChanged("FechaBaja");
                }
            }
        }

        /// <summary>
        /// Representa la fecha de renovación de la póliza.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime FechaRenovacion {
            get {
                return this.FechaRenovacionField;
            }
            set {
                if ((this.FechaRenovacionField.Equals(value) != true)) {
                    this.FechaRenovacionField = value;
                    this.RaisePropertyChanged("FechaRenovacion");
                }
            }
        }

        /// <summary>
        /// Representa el identificador del cliente.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int IdCliente {
            get {
                return this.IdClienteField;
            }
            set {
                if ((this.IdClienteField.Equals(value) != true)) {
                    this.IdClienteField = value;
                    this.RaisePropertyChanged("IdCliente");
                }
            }
        }

        /// <summary>
        /// Representa el identificador de la póliza.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int IdPoliza {
            get {
                return this.IdPolizaField;
            }
            set {
                if ((this.IdPolizaField.Equals(value) != true)) {
                    this.IdPolizaField = value;
                    this.RaisePropertyChanged("IdPoliza");
                }
            }
        }

        /// <summary>
        /// Representa el identificador de la propiedad.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int IdPropiedad {
            get {
                return this.IdPropiedadField;
            }
            set {
                if ((this.IdPropiedadField.Equals(value) != true)) {
                    this.IdPropiedadField = value;
                    this.RaisePropertyChanged("IdPropiedad");
                }
            }
        }

        /// <summary>
        /// Representa el múmero de la póliza.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NPoliza {
            get {
                return this.NPolizaField;
            }
            set {
                if ((object.ReferenceEquals(this.NPolizaField, value) != true)) {
                    this.NPolizaField = value;
                    this.RaisePropertyChanged("NPoliza");
                }
            }
        }

        /// <summary>
        /// Representa el identificador de usuario que ha creado la póliza.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int UAlta {
            get {
                return this.UAltaField;
            }
            set {
                if ((this.UAltaField.Equals(value) != true)) {
                    this.UAltaField = value;
                    this.RaisePropertyChanged("UAlta");
                }
            }
        }

        /// <summary>
        /// Representa el identificador de usuario que ha dado de baja la póliza.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> UBaja {
            get {
                return this.UBajaField;
            }
            set {
                if ((this.UBajaField.Equals(value) != true)) {
                    this.UBajaField = value;
                    this.RaisePropertyChanged("UBaja");
                }
            }
        }

        /// <summary>
        /// Event que sucede cada vez que se cambia alguna de las propiedades de esta clase.
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            add {
                System.ComponentModel.PropertyChangedEventHandler inHandler;
                System.ComponentModel.PropertyChangedEventHandler initHandler;
                inHandler = this.propertyChangedField;
                do {
                    initHandler = inHandler;
                    System.ComponentModel.PropertyChangedEventHandler outHandler;
                    outHandler = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(initHandler, value)));
                    inHandler = System.Threading.Interlocked.CompareExchange<System.ComponentModel.PropertyChangedEventHandler>(ref this.propertyChangedField, outHandler, initHandler);
                }
                while ((object.ReferenceEquals(inHandler, initHandler) != true));
            }
            remove {
                System.ComponentModel.PropertyChangedEventHandler inHandler;
                System.ComponentModel.PropertyChangedEventHandler initHandler;
                inHandler = this.propertyChangedField;
                do {
                    initHandler = inHandler;
                    System.ComponentModel.PropertyChangedEventHandler outHandler;
                    outHandler = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(initHandler, value)));
                    inHandler = System.Threading.Interlocked.CompareExchange<System.ComponentModel.PropertyChangedEventHandler>(ref this.propertyChangedField, outHandler, initHandler);
                }
                while ((object.ReferenceEquals(inHandler, initHandler) != true));
            }
        }

        /// <summary>
        /// Representa una notificación para todos los clientes de que se ha cambiado alguna de las propiedades de esta clase.
        /// </summary>
        /// <param name="propertyName">Nombre de la propiedad que se ha cambiado</param>
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged;
            propertyChanged = this.propertyChangedField;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    /// <summary>
    /// Representa el proxy para invocar el servicio.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class WSWebPERClient : System.ServiceModel.ClientBase<IWSWebPER>, IWSWebPER {
        
        /// <summary>
        /// Representa el constructor.
        /// </summary>
        public WSWebPERClient() {
        }
        
        /// <summary>
        /// Representa el constructor.
        /// </summary>
        /// <param name="endpointConfigurationName">Configuración que se le pasa</param>
        public WSWebPERClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        /// <summary>
        /// Representa el constructor.
        /// </summary>
        /// <param name="endpointConfigurationName">Configuración que se le pasa</param>
        /// <param name="remoteAddress">Url remota</param>
        public WSWebPERClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        /// <summary>
        /// Representa el constructor.
        /// </summary>
        /// <param name="endpointConfigurationName">Configuración que se le pasa</param>
        /// <param name="remoteAddress">Dirección remota</param>
        public WSWebPERClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        /// <summary>
        /// Representa el constructor.
        /// </summary>
        /// <param name="binding">Binding</param>
        /// <param name="remoteAddress">Dirección remota</param>
        public WSWebPERClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        /// <summary>
        /// Representa el metodo para contar el número de pólizas existentes según un determinado filtro.
        /// </summary>
        /// <param name="idCliente">Identificador del cliente para el cual se cuentan las pólizas</param>
        /// <param name="idPropiedad">Identificador de la propiedad para el cual se cuentan las pólizas</param>
        /// <param name="baja">1 = sólo dados de baja; 0 = todos las pólizas</param>
        /// <returns>Cantidad de pólizas en la BD</returns>
        public int GetPolizasCountByFilter(int idCliente, int idPropiedad, int baja) {
            return base.Channel.GetPolizasCountByFilter(idCliente, idPropiedad, baja);
        }
        
        /// <summary>
        /// Representa el método para obtener las póliza que está definida en la BD.
        /// </summary>
        /// <param name="gestor">Usuario que realiza la operación</param>
        /// <param name="idPoliza">Identificador de la póliza</param>
        /// <returns>Póliza</returns>
        public LORRAVO.WebPER.ProxyWSWebPER.Poliza GetPoliza(LORRAVO.WebPER.ProxyWSWebPER.Usuario gestor, int idPoliza) {
            return base.Channel.GetPoliza(gestor, idPoliza);
        }
        
        /// <summary>
        /// Representa el método para guardar una póliza en la BD.
        /// </summary>
        /// <param name="gestor">Usuario que realiza la operación</param>
        /// <param name="poliza">Póliza</param>
        /// <returns>La póliza guardada en la BD</returns>
        public LORRAVO.WebPER.ProxyWSWebPER.Poliza UpdatePoliza(LORRAVO.WebPER.ProxyWSWebPER.Usuario gestor, LORRAVO.WebPER.ProxyWSWebPER.Poliza poliza) {
            return base.Channel.UpdatePoliza(gestor, poliza);
        }
        
        /// <summary>
        /// Representa el método para eliminar una póliza de la BD.
        /// </summary>
        /// <param name="gestor">Usuario que realiza la operación</param>
        /// <param name="idPoliza">Identificador de la póliza</param>
        /// <returns>TRUE = operación realizada con éxito; FALSE = operación fallida</returns>
        public bool DeletePoliza(LORRAVO.WebPER.ProxyWSWebPER.Usuario gestor, int idPoliza) {
            return base.Channel.DeletePoliza(gestor, idPoliza);
        }
        
        /// <summary>
        /// Representa el método para listar las órdenes de trabajo en el sistema según el filtro indicado.
        /// </summary>
        /// <param name="gestor">Usuario que realiza la operación</param>
        /// <param name="idCliente">Identificador del cliente</param>
        /// <param name="idPerito">Identificador del perito</param>
        /// <param name="estado">Estado</param>
        /// <param name="startIndex">Página</param>
        /// <param name="count">Cantidad de elementos por página</param>
        /// <param name="sorting">Orden de salida de los elementos</param>
        /// <returns>Lista de órdenes de trabajo</returns>
        public LORRAVO.WebPER.ProxyWSWebPER.vOrdenTrabajo[] ListOrdenes(LORRAVO.WebPER.ProxyWSWebPER.Usuario gestor, int idCliente, int idPerito, int estado, int startIndex, int count, string sorting) {
            return base.Channel.ListOrdenes(gestor, idCliente, idPerito, estado, startIndex, count, sorting);
        }
        
        /// <summary>
        /// Representa el método que cuenta el número de orden de trabajo existentes en la BD.
        /// </summary>
        /// <param name="idCliente">Identificador del cliente</param>
        /// <returns>Cantidad de órdenes de trabajo en la BD</returns>
        public int GetOrdenesCount(int idCliente) {
            return base.Channel.GetOrdenesCount(idCliente);
        }
        
        /// <summary>
        /// Representa el método para contar el número de órdenes existentes según un determinado filtro.
        /// </summary>
        /// <param name="idCliente">Identificador del cliente</param>
        /// <param name="idPerito">Identificador del perito</param>
        /// <param name="estado">Estado</param>
        /// <returns>Cantidad de elementos que corresponden con ese criterio</returns>
        public int GetOrdenesCountByFilter(int idCliente, int idPerito, int estado) {
            return base.Channel.GetOrdenesCountByFilter(idCliente, idPerito, estado);
        }
        
        /// <summary>
        /// Representa el método para obtener la orden de trabajo solicitada.
        /// </summary>
        /// <param name="gestor">Usuario que realiza la operación</param>
        /// <param name="idOrdenTrabajo">Identificador de la orden de trabajo</param>
        /// <returns>Orden de trabajo</returns>
        public LORRAVO.WebPER.ProxyWSWebPER.OrdenTrabajo GetOrden(LORRAVO.WebPER.ProxyWSWebPER.Usuario gestor, int idOrdenTrabajo) {
            return base.Channel.GetOrden(gestor, idOrdenTrabajo);
        }
        
        /// <summary>
        /// Representa el método para guardar una orden de trabajo en la base de datos.
        /// </summary>
        /// <param name="gestor">Usuario que realiza la operación</param>
        /// <param name="orden">Orden de trabajo</param>
        /// <returns>Orden de trabajo</returns>
        public LORRAVO.WebPER.ProxyWSWebPER.OrdenTrabajo UpdateOrden(LORRAVO.WebPER.ProxyWSWebPER.Usuario gestor, LORRAVO.WebPER.ProxyWSWebPER.OrdenTrabajo orden) {
            return base.Channel.UpdateOrden(gestor, orden);
        }
        
        /// <summary>
        /// Representa el método para eliminar una orden de trabajo en la base de datos.
        /// </summary>
        /// <param name="gestor">Usuario que realiza la operación</param>
        /// <param name="idOrdenTrabajo">Identificador de la orden de trabajo</param>
        /// <returns>TRUE = operación realizada con éxito; FALSE = operación fallida</returns>
        public bool DeleteOrden(LORRAVO.WebPER.ProxyWSWebPER.Usuario gestor, int idOrdenTrabajo) {
            return base.Channel.DeleteOrden(gestor, idOrdenTrabajo);
        }
        
        /// <summary>
        /// Representa el método para obtener la foto de la orden de trabajo.
        /// </summary>
        /// <param name="gestor">Usuario que realiza la operación</param>
        /// <param name="idOrdenTrabajo">Identificador de la orden de trabajo</param>
        /// <returns>Array de bytes</returns>
        public byte[] GetFoto(LORRAVO.WebPER.ProxyWSWebPER.Usuario gestor, int idOrdenTrabajo) {
            return base.Channel.GetFoto(gestor, idOrdenTrabajo);
        }
        
        /// <summary>
        /// Representa el método para listar los ratios de siniestralidad del sistema.
        /// </summary>
        /// <param name="gestor">Usuario que realiza la operación</param>
        /// <param name="anno">Representa el año</param>
        /// <param name="startIndex">Página</param>
        /// <param name="count">Cantidad de elementos por página</param>
        /// <param name="sorting">Orden de salida de los elementos</param>
        /// <returns>Lista de ratios de siniestralidad</returns>
        public LORRAVO.WebPER.ProxyWSWebPER.vRatioSiniestralidad[] ListRatioSiniestralidad(LORRAVO.WebPER.ProxyWSWebPER.Usuario gestor, int anno, int startIndex, int count, string sorting) {
            return base.Channel.ListRatioSiniestralidad(gestor, anno, startIndex, count, sorting);
        }
        
        /// <summary>
        /// Representa el método para contar el número de ratios existentes según un determinado filtro.
        /// </summary>
        /// <param name="anno">Año</param>
        /// <returns>Ratios que corresponden con el critero</returns>
        public int GetRatioSiniestralidadCountByFilter(int anno) {
            return base.Channel.GetRatioSiniestralidadCountByFilter(anno);
        }
        
        public LORRAVO.WebPER.ProxyWSWebPER.vRatioProductividad[] ListRatioProductividad(LORRAVO.WebPER.ProxyWSWebPER.Usuario gestor, int anno, int startIndex, int count, string sorting) {
            return base.Channel.ListRatioProductividad(gestor, anno, startIndex, count, sorting);
        }
        
        public int GetRatioProductividadCountByFilter(int anno) {
            return base.Channel.GetRatioProductividadCountByFilter(anno);
        }
        
        /// <summary>
        /// Representa el método para listar los años de los cuales existen ratios en el sistema.
        /// </summary>
        /// <param name="gestor">Usuario que realiza la operación</param>
        /// <returns>Lista de años</returns>
        public System.Nullable<int>[] ListAnnos(LORRAVO.WebPER.ProxyWSWebPER.Usuario gestor) {
            return base.Channel.ListAnnos(gestor);
        }
        
        /// <summary>
        /// Representa el método para buscar las provincias definidas en la BD.
        /// </summary>
        /// <param name="gestor">Usuario que realiza la operación</param>
        /// <returns>Lista de provincias</returns>
        public LORRAVO.WebPER.ProxyWSWebPER.Provincia[] ListProvincias(LORRAVO.WebPER.ProxyWSWebPER.Usuario gestor) {
            return base.Channel.ListProvincias(gestor);
        }
        
        /// <summary>
        /// Representa el método para buscar los tipos de siniestros definidos en la BD.
        /// </summary>
        /// <param name="gestor">Usuario que realiza la operación</param>
        /// <returns>Lista de tipos de siniestro</returns>
        public LORRAVO.WebPER.ProxyWSWebPER.TipoSiniestro[] ListTiposSiniestro(LORRAVO.WebPER.ProxyWSWebPER.Usuario gestor) {
            return base.Channel.ListTiposSiniestro(gestor);
        }
        
        /// <summary>
        /// Representa el método para listar los estados de las órdenes de trabajo disponibles.
        /// </summary>
        /// <param name="gestor">Usuario que realiza la operación</param>
        /// <returns>Estados de la órden de trabajo</returns>
        public LORRAVO.WebPER.ProxyWSWebPER.EstadoOrden[] ListEstadosOrden(LORRAVO.WebPER.ProxyWSWebPER.Usuario gestor) {
            return base.Channel.ListEstadosOrden(gestor);
        }
        
        /// <summary>
        /// Representa el método para validar a un usuario a través de sus credenciales (login y password).
        /// </summary>
        /// <param name="login">Credencial de acceso</param>
        /// <param name="password">Contraseña</param>
        /// <returns>Usuario nulo o Usuario con accesos</returns>
        public LORRAVO.WebPER.ProxyWSWebPER.Usuario ValidaUsuario(string login, string password) {
            return base.Channel.ValidaUsuario(login, password);
        }
        
        /// <summary>
        /// Representa el método para cambiar la contraseña de un usuario.
        /// </summary>
        /// <param name="gestor">Usuario que realiza la operación</param>
        /// <param name="password">Contraseña</param>
        /// <returns>TRUE = operación realizada con éxito; FALSE = operación fallida</returns>
        public bool CambiarPassword(LORRAVO.WebPER.ProxyWSWebPER.Usuario gestor, string password) {
            return base.Channel.CambiarPassword(gestor, password);
        }
        
        /// <summary>
        /// Representa el método para evaluar si un determinado login ya existe o no en la BD.
        /// </summary>
        /// <param name="login">Login</param>
        /// <returns>TRUE = el login está libre; FALSE = el login ya existe</returns>
        public bool IsLoginFree(string login) {
            return base.Channel.IsLoginFree(login);
        }
        
        /// <summary>
        /// Representa el método para listar las usuario en el sistema.
        /// </summary>
        /// <param name="gestor">Usuario que realiza la operación</param>
        /// <param name="nombre">Nombre</param>
        /// <param name="tipo">Tipo de usuario</param>
        /// <param name="baja">1 = sólo dados de baja; 0 = todos los usuarios</param>
        /// <param name="startIndex">Página</param>
        /// <param name="count">Cantidad de elementos por página</param>
        /// <param name="sorting">Orden de salida de los elementos</param>
        /// <returns>Lista de usuarios paginada</returns>
        public LORRAVO.WebPER.ProxyWSWebPER.Usuario[] ListUsuarios(LORRAVO.WebPER.ProxyWSWebPER.Usuario gestor, string nombre, int tipo, int baja, int startIndex, int count, string sorting) {
            return base.Channel.ListUsuarios(gestor, nombre, tipo, baja, startIndex, count, sorting);
        }
        
        /// <summary>
        /// Representa el método para obtener todos los usuarios definidos en la BD.
        /// </summary>
        /// <param name="gestor">Usuario que realiza la operación</param>
        /// <returns>Usuarios</returns>
        public LORRAVO.WebPER.ProxyWSWebPER.Usuario[] ListAllUsuarios(LORRAVO.WebPER.ProxyWSWebPER.Usuario gestor) {
            return base.Channel.ListAllUsuarios(gestor);
        }
        
        /// <summary>
        /// Representa el método para obtener el número total de usuarios en la base de datos.
        /// </summary>
        /// <returns>Cantidad de usuarios que hay en la BD</returns>
        public int GetUsuariosCount() {
            return base.Channel.GetUsuariosCount();
        }
        
        /// <summary>
        /// Representa el método para contar el número de usuarios existentes según un crietrio de búsqueda.
        /// </summary>
        /// <param name="nombre">Nombre</param>
        /// <param name="tipo">Tipo</param>
        /// <param name="baja">1 = sólo dados de baja; 0 = todos los usuarios</param>
        /// <returns>Usuarios que corresponden con el criterio</returns>
        public int GetUsuariosCountByFilter(string nombre, int tipo, int baja) {
            return base.Channel.GetUsuariosCountByFilter(nombre, tipo, baja);
        }
        
        /// <summary>
        /// Representa el método para guardar un usuario en la base de datos.
        /// </summary>
        /// <param name="gestor">Usuario que realiza la operación</param>
        /// <param name="usuario">Usuario</param>
        /// <returns>TRUE = operación realizada con éxito; FALSE = operación fallida</returns>
        public bool UpdateUsuario(LORRAVO.WebPER.ProxyWSWebPER.Usuario gestor, LORRAVO.WebPER.ProxyWSWebPER.Usuario usuario) {
            return base.Channel.UpdateUsuario(gestor, usuario);
        }
        
        /// <summary>
        /// Representa el método para eliminar un usuario de la base de datos.
        /// </summary>
        /// <param name="gestor">Usuario que realiza la operación</param>
        /// <param name="idUsuario">Identificador del usuario</param>
        /// <returns>TRUE = operación realizada con éxito; FALSE = operación fallida</returns>
        public bool DeleteUsuario(LORRAVO.WebPER.ProxyWSWebPER.Usuario gestor, int idUsuario) {
            return base.Channel.DeleteUsuario(gestor, idUsuario);
        }
        
        /// <summary>
        /// Representa el método para listar los clientes en el sistema.
        /// </summary>
        /// <param name="gestor">Usuario que realiza la operación</param>
        /// <param name="nombre">Nombre del cliente</param>
        /// <param name="baja">Indicador de que si el cliente está de baja o no</param>
        /// <param name="startIndex">Página</param>
        /// <param name="count">Cantidad de elementos por página</param>
        /// <param name="sorting">Orden de salida de los elementos</param>
        /// <returns>Lista de clientes paginada</returns>
        public LORRAVO.WebPER.ProxyWSWebPER.Cliente[] ListClientes(LORRAVO.WebPER.ProxyWSWebPER.Usuario gestor, string nombre, int baja, int startIndex, int count, string sorting) {
            return base.Channel.ListClientes(gestor, nombre, baja, startIndex, count, sorting);
        }
        
        /// <summary>
        /// Representa el método para obtener todos los clientes definidos en la BD.
        /// </summary>
        /// <param name="gestor">Usuario que realiza la operación</param>
        /// <returns>Clientes</returns>
        public LORRAVO.WebPER.ProxyWSWebPER.Cliente[] ListAllClientes(LORRAVO.WebPER.ProxyWSWebPER.Usuario gestor) {
            return base.Channel.ListAllClientes(gestor);
        }
        
        /// <summary>
        /// Representa el metodo para contar el número de clientes existentes.
        /// </summary>
        /// <returns>Cantidad de clientes existentes</returns>
        public int GetClientesCount() {
            return base.Channel.GetClientesCount();
        }
        
        /// <summary>
        /// Representa el metodo para contar el número de clientes existentes según el criterio.
        /// </summary>
        /// <param name="nombre">Nombre del cliente</param>
        /// <param name="baja">Indicador de que si el cliente está de baja o no</param>
        /// <returns>Cantidad de clientes existentes que corresponden con el criterio</returns>
        public int GetClientesCountByFilter(string nombre, int baja) {
            return base.Channel.GetClientesCountByFilter(nombre, baja);
        }
        
        /// <summary>
        /// Representa el método para guardar un cliente en la base de datos.
        /// </summary>
        /// <param name="gestor">Usuario que realiza la operación</param>
        /// <param name="cliente">Cliente</param>
        /// <returns>TRUE = operación realizada con éxito; FALSE = operación fallida</returns>
        public bool UpdateCliente(LORRAVO.WebPER.ProxyWSWebPER.Usuario gestor, LORRAVO.WebPER.ProxyWSWebPER.Cliente cliente) {
            return base.Channel.UpdateCliente(gestor, cliente);
        }
        
        /// <summary>
        /// Representa el método para eliminar un cliente de la base de datos.
        /// </summary>
        /// <param name="gestor">Usuario que realiza la operación</param>
        /// <param name="idCliente">Identificador del cliente</param>
        /// <returns>TRUE = operación realizada con éxito; FALSE = operación fallida</returns>
        public bool DeleteCliente(LORRAVO.WebPER.ProxyWSWebPER.Usuario gestor, int idCliente) {
            return base.Channel.DeleteCliente(gestor, idCliente);
        }
        
        public LORRAVO.WebPER.ProxyWSWebPER.Propiedad[] ListPropiedades(LORRAVO.WebPER.ProxyWSWebPER.Usuario gestor, int idCliente, int baja, int startIndex, int count, string sorting) {
            return base.Channel.ListPropiedades(gestor, idCliente, baja, startIndex, count, sorting);
        }
        
        public LORRAVO.WebPER.ProxyWSWebPER.Propiedad[] ListPropiedadesByCliente(LORRAVO.WebPER.ProxyWSWebPER.Usuario gestor, int idCliente) {
            return base.Channel.ListPropiedadesByCliente(gestor, idCliente);
        }
        
        /// <summary>
        /// Representa el método para contar el número de propiedades existentes.
        /// </summary>
        /// <param name="idCliente">Identificador del cliente</param>
        /// <returns>Cantidad de propiedades existentes</returns>
        public int GetPropiedadesCount(int idCliente) {
            return base.Channel.GetPropiedadesCount(idCliente);
        }
        
        /// <summary>
        /// Representa el método para contar el número de propiedades existentes según el criterio.
        /// </summary>
        /// <param name="idCliente">Identificador del cliente</param>
        /// <param name="baja">Baja</param>
        /// <returns>Cantidad de propiedades existentes que responden al criterio de búsqueda</returns>
        public int GetPropiedadesCountByFilter(int idCliente, int baja) {
            return base.Channel.GetPropiedadesCountByFilter(idCliente, baja);
        }
        
        /// <summary>
        /// Representa el método para obtener la propiedad de un cliente.
        /// </summary>
        /// <param name="gestor">Usuario que realiza la operación</param>
        /// <param name="idPropiedad">Identificador de la propiedad</param>
        /// <returns>Propiedad</returns>
        public LORRAVO.WebPER.ProxyWSWebPER.Propiedad GetPropiedad(LORRAVO.WebPER.ProxyWSWebPER.Usuario gestor, int idPropiedad) {
            return base.Channel.GetPropiedad(gestor, idPropiedad);
        }
        
        /// <summary>
        /// Representa el método para guardar una propiedad en la BD.
        /// </summary>
        /// <param name="gestor">Usuario que realiza la operación</param>
        /// <param name="propiedad">Propiedad</param>
        /// <returns>Propiedad con el identificador actualizado</returns>
        public LORRAVO.WebPER.ProxyWSWebPER.Propiedad UpdatePropiedad(LORRAVO.WebPER.ProxyWSWebPER.Usuario gestor, LORRAVO.WebPER.ProxyWSWebPER.Propiedad propiedad) {
            return base.Channel.UpdatePropiedad(gestor, propiedad);
        }
        
        /// <summary>
        /// Representa el método para eliminar una propiedad de la BD.
        /// </summary>
        /// <param name="gestor">Usuario que realiza la operación</param>
        /// <param name="idPropiedad">Identificador de la propiedad</param>
        /// <returns>TRUE = operación realizada con éxito; FALSE = operación fallida</returns>
        public bool DeletePropiedad(LORRAVO.WebPER.ProxyWSWebPER.Usuario gestor, int idPropiedad) {
            return base.Channel.DeletePropiedad(gestor, idPropiedad);
        }
        
        public LORRAVO.WebPER.ProxyWSWebPER.vPropiedadPoliza[] ListPolizas(LORRAVO.WebPER.ProxyWSWebPER.Usuario gestor, int idCliente, int idPropiedad, int baja, int startIndex, int count, string sorting) {
            return base.Channel.ListPolizas(gestor, idCliente, idPropiedad, baja, startIndex, count, sorting);
        }
        
        public LORRAVO.WebPER.ProxyWSWebPER.Poliza[] ListPolizasByCliente(LORRAVO.WebPER.ProxyWSWebPER.Usuario gestor, int idCliente) {
            return base.Channel.ListPolizasByCliente(gestor, idCliente);
        }
        
        /// <summary>
        /// Representa el método para contar el número de pólizas de un determinado cliente.
        /// </summary>
        /// <param name="idCliente">Identificador del cliente</param>
        /// <returns>Cantidad de póliza existentes</returns>
        public int GetPolizasCount(int idCliente) {
            return base.Channel.GetPolizasCount(idCliente);
        }
    }
}
#pragma warning restore 1591
