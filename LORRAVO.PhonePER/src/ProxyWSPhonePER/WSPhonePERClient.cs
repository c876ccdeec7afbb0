namespace LORRAVO.PhonePER.ProxyWSPhonePER {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class WSPhonePERClient : System.ServiceModel.ClientBase<IWSPhonePER>, IWSPhonePER {
        
        private System.ServiceModel.ClientBase<IWSPhonePER>.BeginOperationDelegate onBeginValidaUsuarioDelegate;
        
        private System.ServiceModel.ClientBase<IWSPhonePER>.EndOperationDelegate onEndValidaUsuarioDelegate;
        
        private System.Threading.SendOrPostCallback onValidaUsuarioCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IWSPhonePER>.BeginOperationDelegate onBeginCambiarPasswordDelegate;
        
        private System.ServiceModel.ClientBase<IWSPhonePER>.EndOperationDelegate onEndCambiarPasswordDelegate;
        
        private System.Threading.SendOrPostCallback onCambiarPasswordCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IWSPhonePER>.BeginOperationDelegate onBeginListOrdenesDelegate;
        
        private System.ServiceModel.ClientBase<IWSPhonePER>.EndOperationDelegate onEndListOrdenesDelegate;
        
        private System.Threading.SendOrPostCallback onListOrdenesCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IWSPhonePER>.BeginOperationDelegate onBeginUpdateOrdenDelegate;
        
        private System.ServiceModel.ClientBase<IWSPhonePER>.EndOperationDelegate onEndUpdateOrdenDelegate;
        
        private System.Threading.SendOrPostCallback onUpdateOrdenCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IWSPhonePER>.BeginOperationDelegate onBeginSetSubscriptionURIDelegate;
        
        private System.ServiceModel.ClientBase<IWSPhonePER>.EndOperationDelegate onEndSetSubscriptionURIDelegate;
        
        private System.Threading.SendOrPostCallback onSetSubscriptionURICompletedDelegate;
        
        private System.ServiceModel.ClientBase<IWSPhonePER>.BeginOperationDelegate onBeginOpenDelegate;
        
        private System.ServiceModel.ClientBase<IWSPhonePER>.EndOperationDelegate onEndOpenDelegate;
        
        private System.Threading.SendOrPostCallback onOpenCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IWSPhonePER>.BeginOperationDelegate onBeginCloseDelegate;
        
        private System.ServiceModel.ClientBase<IWSPhonePER>.EndOperationDelegate onEndCloseDelegate;
        
        private System.Threading.SendOrPostCallback onCloseCompletedDelegate;
        
        public WSPhonePERClient() {
        }
        
        public WSPhonePERClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public WSPhonePERClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public WSPhonePERClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public WSPhonePERClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }

        public System.Net.CookieContainer CookieContainer {
            get {
                System.ServiceModel.Channels.IHttpCookieContainerManager httpCookieContainerManager = this.InnerChannel.GetProperty<System.ServiceModel.Channels.IHttpCookieContainerManager>();
                if ((httpCookieContainerManager != null)) {
                    return httpCookieContainerManager.CookieContainer;
                }
                else {
                    return null;
                }
            }
            set {
                System.ServiceModel.Channels.IHttpCookieContainerManager httpCookieContainerManager = this.InnerChannel.GetProperty<System.ServiceModel.Channels.IHttpCookieContainerManager>();
                if ((httpCookieContainerManager != null)) {
                    httpCookieContainerManager.CookieContainer = value;
                }
                else {
                    throw new System.InvalidOperationException("Unable to set the CookieContainer. Please make sure the binding contains a" +
                            "n HttpCookieContainerBindingElement.");
                }
            }
        }

        public event System.EventHandler<ValidaUsuarioCompletedEventArgs> ValidaUsuarioCompleted;
        
        public event System.EventHandler<CambiarPasswordCompletedEventArgs> CambiarPasswordCompleted;
        
        public event System.EventHandler<ListOrdenesCompletedEventArgs> ListOrdenesCompleted;
        
        public event System.EventHandler<UpdateOrdenCompletedEventArgs> UpdateOrdenCompleted;
        
        public event System.EventHandler<SetSubscriptionURICompletedEventArgs> SetSubscriptionURICompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> OpenCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> CloseCompleted;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IWSPhonePER.BeginValidaUsuario(string login, string password, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginValidaUsuario(login, password, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        PeritoPhone IWSPhonePER.EndValidaUsuario(System.IAsyncResult result) {
            return base.Channel.EndValidaUsuario(result);
        }
        
        private System.IAsyncResult OnBeginValidaUsuario(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string login = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            return ((IWSPhonePER)(this)).BeginValidaUsuario(login, password, callback, asyncState);
        }
        
        private object[] OnEndValidaUsuario(System.IAsyncResult result) {
            PeritoPhone retVal = ((IWSPhonePER)(this)).EndValidaUsuario(result);
            return new object[] {
                    retVal};
        }
        
        private void OnValidaUsuarioCompleted(object state) {
            if ((this.ValidaUsuarioCompleted != null)) {
                System.ServiceModel.ClientBase<IWSPhonePER>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IWSPhonePER>.InvokeAsyncCompletedEventArgs)(state));
                this.ValidaUsuarioCompleted(this, new ValidaUsuarioCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void ValidaUsuarioAsync(string login, string password) {
            this.ValidaUsuarioAsync(login, password, null);
        }
        
        public void ValidaUsuarioAsync(string login, string password, object userState) {
            if ((this.onBeginValidaUsuarioDelegate == null)) {
                this.onBeginValidaUsuarioDelegate = new System.ServiceModel.ClientBase<IWSPhonePER>.BeginOperationDelegate(this.OnBeginValidaUsuario);
            }
            if ((this.onEndValidaUsuarioDelegate == null)) {
                this.onEndValidaUsuarioDelegate = new System.ServiceModel.ClientBase<IWSPhonePER>.EndOperationDelegate(this.OnEndValidaUsuario);
            }
            if ((this.onValidaUsuarioCompletedDelegate == null)) {
                this.onValidaUsuarioCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnValidaUsuarioCompleted);
            }
            base.InvokeAsync(this.onBeginValidaUsuarioDelegate, new object[] {
                        login,
                        password}, this.onEndValidaUsuarioDelegate, this.onValidaUsuarioCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IWSPhonePER.BeginCambiarPassword(PeritoPhone perito, string password, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCambiarPassword(perito, password, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        bool IWSPhonePER.EndCambiarPassword(System.IAsyncResult result) {
            return base.Channel.EndCambiarPassword(result);
        }
        
        private System.IAsyncResult OnBeginCambiarPassword(object[] inValues, System.AsyncCallback callback, object asyncState) {
            PeritoPhone perito = ((PeritoPhone)(inValues[0]));
            string password = ((string)(inValues[1]));
            return ((IWSPhonePER)(this)).BeginCambiarPassword(perito, password, callback, asyncState);
        }

        private object[] OnEndCambiarPassword(System.IAsyncResult result) {
            bool retVal = ((IWSPhonePER)(this)).EndCambiarPassword(result);
            return new object[] {
                    retVal};
        }

        private void OnCambiarPasswordCompleted(object state) {
            if ((this.CambiarPasswordCompleted != null)) {
                System.ServiceModel.ClientBase<IWSPhonePER>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IWSPhonePER>.InvokeAsyncCompletedEventArgs)(state));
                this.CambiarPasswordCompleted(this, new CambiarPasswordCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void CambiarPasswordAsync(PeritoPhone perito, string password) {
            this.CambiarPasswordAsync(perito, password, null);
        }
        
        public void CambiarPasswordAsync(PeritoPhone perito, string password, object userState) {
            if ((this.onBeginCambiarPasswordDelegate == null)) {
                this.onBeginCambiarPasswordDelegate = new System.ServiceModel.ClientBase<IWSPhonePER>.BeginOperationDelegate(this.OnBeginCambiarPassword);
            }
            if ((this.onEndCambiarPasswordDelegate == null)) {
                this.onEndCambiarPasswordDelegate = new System.ServiceModel.ClientBase<IWSPhonePER>.EndOperationDelegate(this.OnEndCambiarPassword);
            }
            if ((this.onCambiarPasswordCompletedDelegate == null)) {
                this.onCambiarPasswordCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCambiarPasswordCompleted);
            }
            base.InvokeAsync(this.onBeginCambiarPasswordDelegate, new object[] {
                        perito,
                        password}, this.onEndCambiarPasswordDelegate, this.onCambiarPasswordCompletedDelegate, userState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IWSPhonePER.BeginListOrdenes(PeritoPhone perito, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginListOrdenes(perito, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Collections.ObjectModel.ObservableCollection<OrdenTrabajoPhone> IWSPhonePER.EndListOrdenes(System.IAsyncResult result) {
            return base.Channel.EndListOrdenes(result);
        }
        
        private System.IAsyncResult OnBeginListOrdenes(object[] inValues, System.AsyncCallback callback, object asyncState) {
            PeritoPhone perito = ((PeritoPhone)(inValues[0]));
            return ((IWSPhonePER)(this)).BeginListOrdenes(perito, callback, asyncState);
        }
        
        private object[] OnEndListOrdenes(System.IAsyncResult result) {
            System.Collections.ObjectModel.ObservableCollection<OrdenTrabajoPhone> retVal = ((IWSPhonePER)(this)).EndListOrdenes(result);
            return new object[] {
                    retVal};
        }
        
        private void OnListOrdenesCompleted(object state) {
            if ((this.ListOrdenesCompleted != null)) {
                System.ServiceModel.ClientBase<IWSPhonePER>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IWSPhonePER>.InvokeAsyncCompletedEventArgs)(state));
                this.ListOrdenesCompleted(this, new ListOrdenesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void ListOrdenesAsync(PeritoPhone perito) {
            this.ListOrdenesAsync(perito, null);
        }
        
        public void ListOrdenesAsync(PeritoPhone perito, object userState) {
            if ((this.onBeginListOrdenesDelegate == null)) {
                this.onBeginListOrdenesDelegate = new System.ServiceModel.ClientBase<IWSPhonePER>.BeginOperationDelegate(this.OnBeginListOrdenes);
            }
            if ((this.onEndListOrdenesDelegate == null)) {
                this.onEndListOrdenesDelegate = new System.ServiceModel.ClientBase<IWSPhonePER>.EndOperationDelegate(this.OnEndListOrdenes);
            }
            if ((this.onListOrdenesCompletedDelegate == null)) {
                this.onListOrdenesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnListOrdenesCompleted);
            }
            base.InvokeAsync(this.onBeginListOrdenesDelegate, new object[] {
                        perito}, this.onEndListOrdenesDelegate, this.onListOrdenesCompletedDelegate, userState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IWSPhonePER.BeginUpdateOrden(PeritoPhone perito, OrdenTrabajoPhone orden, byte[] pictureStream, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUpdateOrden(perito, orden, pictureStream, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        bool IWSPhonePER.EndUpdateOrden(System.IAsyncResult result) {
            return base.Channel.EndUpdateOrden(result);
        }
        
        private System.IAsyncResult OnBeginUpdateOrden(object[] inValues, System.AsyncCallback callback, object asyncState) {
            PeritoPhone perito = ((PeritoPhone)(inValues[0]));
            OrdenTrabajoPhone orden = ((OrdenTrabajoPhone)(inValues[1]));
            byte[] pictureStream = ((byte[])(inValues[2]));
            return ((IWSPhonePER)(this)).BeginUpdateOrden(perito, orden, pictureStream, callback, asyncState);
        }
        
        private object[] OnEndUpdateOrden(System.IAsyncResult result) {
            bool retVal = ((IWSPhonePER)(this)).EndUpdateOrden(result);
            return new object[] {
                    retVal};
        }
        
        private void OnUpdateOrdenCompleted(object state) {
            if ((this.UpdateOrdenCompleted != null)) {
                System.ServiceModel.ClientBase<IWSPhonePER>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IWSPhonePER>.InvokeAsyncCompletedEventArgs)(state));
                this.UpdateOrdenCompleted(this, new UpdateOrdenCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void UpdateOrdenAsync(PeritoPhone perito, OrdenTrabajoPhone orden, byte[] pictureStream) {
            this.UpdateOrdenAsync(perito, orden, pictureStream, null);
        }
        
        public void UpdateOrdenAsync(PeritoPhone perito, OrdenTrabajoPhone orden, byte[] pictureStream, object userState) {
            if ((this.onBeginUpdateOrdenDelegate == null)) {
                this.onBeginUpdateOrdenDelegate = new System.ServiceModel.ClientBase<IWSPhonePER>.BeginOperationDelegate(this.OnBeginUpdateOrden);
            }
            if ((this.onEndUpdateOrdenDelegate == null)) {
                this.onEndUpdateOrdenDelegate = new System.ServiceModel.ClientBase<IWSPhonePER>.EndOperationDelegate(this.OnEndUpdateOrden);
            }
            if ((this.onUpdateOrdenCompletedDelegate == null)) {
                this.onUpdateOrdenCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnUpdateOrdenCompleted);
            }
            base.InvokeAsync(this.onBeginUpdateOrdenDelegate, new object[] {
                        perito,
                        orden,
                        pictureStream}, this.onEndUpdateOrdenDelegate, this.onUpdateOrdenCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IWSPhonePER.BeginSetSubscriptionURI(PeritoPhone perito, string subscriptionURI, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetSubscriptionURI(perito, subscriptionURI, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        bool IWSPhonePER.EndSetSubscriptionURI(System.IAsyncResult result) {
            return base.Channel.EndSetSubscriptionURI(result);
        }
        
        private System.IAsyncResult OnBeginSetSubscriptionURI(object[] inValues, System.AsyncCallback callback, object asyncState) {
            PeritoPhone perito = ((PeritoPhone)(inValues[0]));
            string subscriptionURI = ((string)(inValues[1]));
            return ((IWSPhonePER)(this)).BeginSetSubscriptionURI(perito, subscriptionURI, callback, asyncState);
        }
        
        private object[] OnEndSetSubscriptionURI(System.IAsyncResult result) {
            bool retVal = ((IWSPhonePER)(this)).EndSetSubscriptionURI(result);
            return new object[] {
                    retVal};
        }
        
        private void OnSetSubscriptionURICompleted(object state) {
            if ((this.SetSubscriptionURICompleted != null)) {
                System.ServiceModel.ClientBase<IWSPhonePER>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IWSPhonePER>.InvokeAsyncCompletedEventArgs)(state));
                this.SetSubscriptionURICompleted(this, new SetSubscriptionURICompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SetSubscriptionURIAsync(PeritoPhone perito, string subscriptionURI) {
            this.SetSubscriptionURIAsync(perito, subscriptionURI, null);
        }
        
        public void SetSubscriptionURIAsync(PeritoPhone perito, string subscriptionURI, object userState) {
            if ((this.onBeginSetSubscriptionURIDelegate == null)) {
                this.onBeginSetSubscriptionURIDelegate = new System.ServiceModel.ClientBase<IWSPhonePER>.BeginOperationDelegate(this.OnBeginSetSubscriptionURI);
            }
            if ((this.onEndSetSubscriptionURIDelegate == null)) {
                this.onEndSetSubscriptionURIDelegate = new System.ServiceModel.ClientBase<IWSPhonePER>.EndOperationDelegate(this.OnEndSetSubscriptionURI);
            }
            if ((this.onSetSubscriptionURICompletedDelegate == null)) {
                this.onSetSubscriptionURICompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetSubscriptionURICompleted);
            }
            base.InvokeAsync(this.onBeginSetSubscriptionURIDelegate, new object[] {
                        perito,
                        subscriptionURI}, this.onEndSetSubscriptionURIDelegate, this.onSetSubscriptionURICompletedDelegate, userState);
        }
        
        private System.IAsyncResult OnBeginOpen(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return ((System.ServiceModel.ICommunicationObject)(this)).BeginOpen(callback, asyncState);
        }
        
        private object[] OnEndOpen(System.IAsyncResult result) {
            ((System.ServiceModel.ICommunicationObject)(this)).EndOpen(result);
            return null;
        }
        
        private void OnOpenCompleted(object state) {
            if ((this.OpenCompleted != null)) {
                System.ServiceModel.ClientBase<IWSPhonePER>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IWSPhonePER>.InvokeAsyncCompletedEventArgs)(state));
                this.OpenCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void OpenAsync() {
            this.OpenAsync(null);
        }
        
        public void OpenAsync(object userState) {
            if ((this.onBeginOpenDelegate == null)) {
                this.onBeginOpenDelegate = new System.ServiceModel.ClientBase<IWSPhonePER>.BeginOperationDelegate(this.OnBeginOpen);
            }
            if ((this.onEndOpenDelegate == null)) {
                this.onEndOpenDelegate = new System.ServiceModel.ClientBase<IWSPhonePER>.EndOperationDelegate(this.OnEndOpen);
            }
            if ((this.onOpenCompletedDelegate == null)) {
                this.onOpenCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnOpenCompleted);
            }
            base.InvokeAsync(this.onBeginOpenDelegate, null, this.onEndOpenDelegate, this.onOpenCompletedDelegate, userState);
        }
        
        private System.IAsyncResult OnBeginClose(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return ((System.ServiceModel.ICommunicationObject)(this)).BeginClose(callback, asyncState);
        }
        
        private object[] OnEndClose(System.IAsyncResult result) {
            ((System.ServiceModel.ICommunicationObject)(this)).EndClose(result);
            return null;
        }
        
        private void OnCloseCompleted(object state) {
            if ((this.CloseCompleted != null)) {
                System.ServiceModel.ClientBase<IWSPhonePER>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IWSPhonePER>.InvokeAsyncCompletedEventArgs)(state));
                this.CloseCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void CloseAsync() {
            this.CloseAsync(null);
        }
        
        public void CloseAsync(object userState) {
            if ((this.onBeginCloseDelegate == null)) {
                this.onBeginCloseDelegate = new System.ServiceModel.ClientBase<IWSPhonePER>.BeginOperationDelegate(this.OnBeginClose);
            }
            if ((this.onEndCloseDelegate == null)) {
                this.onEndCloseDelegate = new System.ServiceModel.ClientBase<IWSPhonePER>.EndOperationDelegate(this.OnEndClose);
            }
            if ((this.onCloseCompletedDelegate == null)) {
                this.onCloseCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCloseCompleted);
            }
            base.InvokeAsync(this.onBeginCloseDelegate, null, this.onEndCloseDelegate, this.onCloseCompletedDelegate, userState);
        }
        
        protected override IWSPhonePER CreateChannel() {
            return new WSPhonePERClientChannel(this);
        }
        
        private class WSPhonePERClientChannel : System.ServiceModel.ClientBase<IWSPhonePER>.ChannelBase<IWSPhonePER>, IWSPhonePER {
            
            public WSPhonePERClientChannel(System.ServiceModel.ClientBase<IWSPhonePER> client) : 
                    base(client) {
            }
            
            public System.IAsyncResult BeginValidaUsuario(string login, string password, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = login;
                _args[1] = password;
                System.IAsyncResult _result = base.BeginInvoke("ValidaUsuario", _args, callback, asyncState);
                return _result;
            }
            
            public PeritoPhone EndValidaUsuario(System.IAsyncResult result) {
                object[] _args = new object[0];
                PeritoPhone _result = ((PeritoPhone)(base.EndInvoke("ValidaUsuario", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginCambiarPassword(PeritoPhone perito, string password, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = perito;
                _args[1] = password;
                System.IAsyncResult _result = base.BeginInvoke("CambiarPassword", _args, callback, asyncState);
                return _result;
            }
            
            public bool EndCambiarPassword(System.IAsyncResult result) {
                object[] _args = new object[0];
                bool _result = ((bool)(base.EndInvoke("CambiarPassword", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginListOrdenes(PeritoPhone perito, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = perito;
                System.IAsyncResult _result = base.BeginInvoke("ListOrdenes", _args, callback, asyncState);
                return _result;
            }
            
            public System.Collections.ObjectModel.ObservableCollection<OrdenTrabajoPhone> EndListOrdenes(System.IAsyncResult result) {
                object[] _args = new object[0];
                System.Collections.ObjectModel.ObservableCollection<OrdenTrabajoPhone> _result = ((System.Collections.ObjectModel.ObservableCollection<OrdenTrabajoPhone>)(base.EndInvoke("ListOrdenes", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginUpdateOrden(PeritoPhone perito, OrdenTrabajoPhone orden, byte[] pictureStream, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = perito;
                _args[1] = orden;
                _args[2] = pictureStream;
                System.IAsyncResult _result = base.BeginInvoke("UpdateOrden", _args, callback, asyncState);
                return _result;
            }
            
            public bool EndUpdateOrden(System.IAsyncResult result) {
                object[] _args = new object[0];
                bool _result = ((bool)(base.EndInvoke("UpdateOrden", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginSetSubscriptionURI(PeritoPhone perito, string subscriptionURI, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = perito;
                _args[1] = subscriptionURI;
                System.IAsyncResult _result = base.BeginInvoke("SetSubscriptionURI", _args, callback, asyncState);
                return _result;
            }
            
            public bool EndSetSubscriptionURI(System.IAsyncResult result) {
                object[] _args = new object[0];
                bool _result = ((bool)(base.EndInvoke("SetSubscriptionURI", _args, result)));
                return _result;
            }
        }
    }
}
