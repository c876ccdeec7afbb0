namespace LORRAVO.PhonePER.ProxyWSPhonePER {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="ProxyWSPhonePER.IWSPhonePER")]
    public interface IWSPhonePER {
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IWSPhonePER/ValidaUsuario", ReplyAction="http://tempuri.org/IWSPhonePER/ValidaUsuarioResponse")]
        System.IAsyncResult BeginValidaUsuario(string login, string password, System.AsyncCallback callback, object asyncState);
        
        LORRAVO.PhonePER.ProxyWSPhonePER.PeritoPhone EndValidaUsuario(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IWSPhonePER/CambiarPassword", ReplyAction="http://tempuri.org/IWSPhonePER/CambiarPasswordResponse")]
        System.IAsyncResult BeginCambiarPassword(LORRAVO.PhonePER.ProxyWSPhonePER.PeritoPhone perito, string password, System.AsyncCallback callback, object asyncState);
        
        bool EndCambiarPassword(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IWSPhonePER/ListOrdenes", ReplyAction="http://tempuri.org/IWSPhonePER/ListOrdenesResponse")]
        System.IAsyncResult BeginListOrdenes(LORRAVO.PhonePER.ProxyWSPhonePER.PeritoPhone perito, System.AsyncCallback callback, object asyncState);
        
        System.Collections.ObjectModel.ObservableCollection<LORRAVO.PhonePER.ProxyWSPhonePER.OrdenTrabajoPhone> EndListOrdenes(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IWSPhonePER/UpdateOrden", ReplyAction="http://tempuri.org/IWSPhonePER/UpdateOrdenResponse")]
        System.IAsyncResult BeginUpdateOrden(LORRAVO.PhonePER.ProxyWSPhonePER.PeritoPhone perito, LORRAVO.PhonePER.ProxyWSPhonePER.OrdenTrabajoPhone orden, byte[] pictureStream, System.AsyncCallback callback, object asyncState);
        
        bool EndUpdateOrden(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IWSPhonePER/SetSubscriptionURI", ReplyAction="http://tempuri.org/IWSPhonePER/SetSubscriptionURIResponse")]
        System.IAsyncResult BeginSetSubscriptionURI(LORRAVO.PhonePER.ProxyWSPhonePER.PeritoPhone perito, string subscriptionURI, System.AsyncCallback callback, object asyncState);
        
        bool EndSetSubscriptionURI(System.IAsyncResult result);
    }
}
