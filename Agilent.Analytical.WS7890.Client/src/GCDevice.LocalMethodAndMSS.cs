namespace Agilent.Analytical.WS7890.Client {
    public partial class GCDevice : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Only a synchronous form of this operation exists here, so the call blocks the calling
        /// thread until the reply or a fault arrives.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#LoadLocalMethod", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [return: System.Xml.Serialization.XmlElementAttribute("LoadLocalMethodResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        public object LoadLocalMethod([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] int LoadLocalMethodRequest) {
            // Invoke finds this method by the name string to read its SOAP attributes, so the
            // string must match the method name exactly or the call fails at run time.
            object[] results = this.Invoke("LoadLocalMethod", new object[] {
                        LoadLocalMethodRequest});
            // The result is returned uncast, so whatever the serializer produced, including null,
            // reaches the caller.
            return results[0];
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#MSSPrepareSamples", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("MSSPrepareSamplesResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        public object MSSPrepareSamples([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] object MSSPrepareSamplesRequest) {
            object[] results = this.Invoke("MSSPrepareSamples", new object[] {
                        MSSPrepareSamplesRequest});
            return ((object)(results[0]));
        }
        
        public System.IAsyncResult BeginMSSPrepareSamples(object MSSPrepareSamplesRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("MSSPrepareSamples", new object[] {
                        MSSPrepareSamplesRequest}, callback, asyncState);
        }
        
        public object EndMSSPrepareSamples(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((object)(results[0]));
        }
        
        public void MSSPrepareSamplesAsync(object MSSPrepareSamplesRequest) {
            this.MSSPrepareSamplesAsync(MSSPrepareSamplesRequest, null);
        }
        
        public void MSSPrepareSamplesAsync(object MSSPrepareSamplesRequest, object userState) {
            // Two threads can race here and each create a delegate; either one works because both
            // target the same handler.
            if ((this.MSSPrepareSamplesOperationCompleted == null)) {
                this.MSSPrepareSamplesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnMSSPrepareSamplesOperationCompleted);
            }
            this.InvokeAsync("MSSPrepareSamples", new object[] {
                        MSSPrepareSamplesRequest}, this.MSSPrepareSamplesOperationCompleted, userState);
        }
        
        private void OnMSSPrepareSamplesOperationCompleted(object arg) {
            // With no subscriber, the outcome of the call, including any Error, is discarded.
            if ((this.MSSPrepareSamplesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.MSSPrepareSamplesCompleted(this, new MSSPrepareSamplesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}
