namespace Vallerix {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="DataTelrirelSOAP12Binding", Namespace="http://dev.transfer-service.example/soap/ns2")]
    public class DataTelrirel : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback UserExistsOperationCompleted;
        
        private System.Threading.SendOrPostCallback TransmitDataOperationCompleted;
 
        public DataTelrirel(bool isTelrirel) {
            SoapVersion = SoapProtocolVersion.Soap12;
            if (isTelrirel)
                this.Url = "https://dev.transfer-service.example/soap/data_telrirel.php";
            else
                this.Url = "https://dev.transfer-service.example/soap/data_vallerix.php";
        }
        
        public event UserExistsCompletedEventHandler UserExistsCompleted;
        
        public event TransmitDataCompletedEventHandler TransmitDataCompleted;
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:UserExists", RequestNamespace="http://dev.transfer-service.example/soap/ns2", ResponseNamespace="http://dev.transfer-service.example/soap/ns2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("result")]
        public string UserExists(string userid) {
            object[] results = this.Invoke("UserExists", new object[] {
                        userid});
            return ((string)(results[0]));
        }
        
        public System.IAsyncResult BeginUserExists(string userid, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UserExists", new object[] {
                        userid}, callback, asyncState);
        }
        
        public string EndUserExists(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        public void UserExistsAsync(string userid) {
            this.UserExistsAsync(userid, null);
        }
        
        public void UserExistsAsync(string userid, object userState) {
            if ((this.UserExistsOperationCompleted == null)) {
                this.UserExistsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUserExistsOperationCompleted);
            }
            this.InvokeAsync("UserExists", new object[] {
                        userid}, this.UserExistsOperationCompleted, userState);
        }
        
        private void OnUserExistsOperationCompleted(object arg) {
            if ((this.UserExistsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UserExistsCompleted(this, new UserExistsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:TransmitData", RequestNamespace="http://dev.transfer-service.example/soap/ns2", ResponseNamespace="http://dev.transfer-service.example/soap/ns2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("result")]
        public string TransmitData(string userid, string data) {
            object[] results = this.Invoke("TransmitData", new object[] {
                        userid,
                        data});
            return ((string)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:TransmitData", RequestNamespace = "http://dev.transfer-service.example/soap/ns2", ResponseNamespace = "http://dev.transfer-service.example/soap/ns2", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("result")]
        public string TransmitData4Vallerix(string data)
        {
            object[] results = this.Invoke("TransmitData", new object[] { data });
            return ((string)(results[0]));
        }

        public System.IAsyncResult BeginTransmitData(string userid, string data, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("TransmitData", new object[] {
                        userid,
                        data}, callback, asyncState);
        }
        
        public string EndTransmitData(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        public void TransmitDataAsync(string userid, string data) {
            this.TransmitDataAsync(userid, data, null);
        }
        
        public void TransmitDataAsync(string userid, string data, object userState) {
            if ((this.TransmitDataOperationCompleted == null)) {
                this.TransmitDataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnTransmitDataOperationCompleted);
            }
            this.InvokeAsync("TransmitData", new object[] {
                        userid,
                        data}, this.TransmitDataOperationCompleted, userState);
        }
        
        private void OnTransmitDataOperationCompleted(object arg) {
            if ((this.TransmitDataCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.TransmitDataCompleted(this, new TransmitDataCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
    }
}
