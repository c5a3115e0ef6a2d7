namespace Agilent.Analytical.WS7890.Client {
    public partial class GCDevice : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Completion events for the event-based calls. Each fires on the synchronization context
        /// that was current when the matching Async method was called. A completion with no
        /// subscriber raises nothing and is lost.
        /// </summary>
        public event GetGasIDVoltageCompletedEventHandler GetGasIDVoltageCompleted;
        
        public event GenericOpCompletedEventHandler GenericOpCompleted;
        
        public event GetAlsLogCompletedEventHandler GetAlsLogCompleted;
        
        public event ReadBarcodeCompletedEventHandler ReadBarcodeCompleted;
        
        public event GetColCompInfoCompletedEventHandler GetColCompInfoCompleted;
        
        public event GetCounterConfigurationCompletedEventHandler GetCounterConfigurationCompleted;
        
        public event SetCounterConfigurationCompletedEventHandler SetCounterConfigurationCompleted;
        
        public event GetCounterStatusCompletedEventHandler GetCounterStatusCompleted;
        
        public event SetCounterStatusCompletedEventHandler SetCounterStatusCompleted;
        
        public event ResetCounterCompletedEventHandler ResetCounterCompleted;
        
        public event GetServiceStateCompletedEventHandler GetServiceStateCompleted;
        
        public event GetStatusEventsCompletedEventHandler GetStatusEventsCompleted;
        
        public event SubscribeToDisplayCompletedEventHandler SubscribeToDisplayCompleted;
        
        public event SubscribeToStatusCompletedEventHandler SubscribeToStatusCompleted;
        
        public event StoreLocalMethodCompletedEventHandler StoreLocalMethodCompleted;
        
        public event LoadLocalMethodCompletedEventHandler LoadLocalMethodCompleted;
        
        public event MSSPrepareSamplesCompletedEventHandler MSSPrepareSamplesCompleted;

        /// <summary>
        /// The header is taken from the member named RequestHeaderValue. Bare style makes the
        /// single parameter the whole body element, named after the parameter, so renaming either
        /// the member or the parameter changes the message on the wire.
        /// </summary>
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#AddUserDefinedEMF", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("EMF_Data", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        public EMF AddUserDefinedEMF([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] UserDefinedEMF_ParameterArgs UserDefinedEMF_Parameter) {
            // A server fault surfaces here as a SoapException, not as a null result.
            object[] results = this.Invoke("AddUserDefinedEMF", new object[] {
                        UserDefinedEMF_Parameter});
            // Bare style yields exactly one result entry. Here it is the EMF_Data element rather
            // than a name ending in Response.
            return ((EMF)(results[0]));
        }
        
        /// <summary>
        /// The callback is not marshalled to the caller's synchronization context. The IAsyncResult
        /// returned here must be passed to EndAddUserDefinedEMF to collect the result.
        /// </summary>
        public System.IAsyncResult BeginAddUserDefinedEMF(UserDefinedEMF_ParameterArgs UserDefinedEMF_Parameter, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("AddUserDefinedEMF", new object[] {
                        UserDefinedEMF_Parameter}, callback, asyncState);
        }
        
        public EMF EndAddUserDefinedEMF(System.IAsyncResult asyncResult) {
            // Blocks until the call finishes and rethrows any fault or transport error raised
            // during it.
            object[] results = this.EndInvoke(asyncResult);
            return ((EMF)(results[0]));
        }
        
        /// <summary>
        /// A null user state permits only one outstanding null-state asynchronous call on this
        /// instance. Starting another before it completes throws, so overlapping calls need the
        /// two-argument overload with distinct state objects.
        /// </summary>
        public void AddUserDefinedEMFAsync(UserDefinedEMF_ParameterArgs UserDefinedEMF_Parameter) {
            this.AddUserDefinedEMFAsync(UserDefinedEMF_Parameter, null);
        }
        
        public void AddUserDefinedEMFAsync(UserDefinedEMF_ParameterArgs UserDefinedEMF_Parameter, object userState) {
            // The completion delegate is built on first use and reused by every later call. The
            // userState passed through is what tells their completions apart.
            if ((this.AddUserDefinedEMFOperationCompleted == null)) {
                this.AddUserDefinedEMFOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAddUserDefinedEMFOperationCompleted);
            }
            // Returns at once. The result and any error arrive only through
            // AddUserDefinedEMFCompleted.
            this.InvokeAsync("AddUserDefinedEMF", new object[] {
                        UserDefinedEMF_Parameter}, this.AddUserDefinedEMFOperationCompleted, userState);
        }
        
        private void OnAddUserDefinedEMFOperationCompleted(object arg) {
            // With no subscriber the result, including any error, is dropped without notice.
            // Subscribe before starting the call.
            if ((this.AddUserDefinedEMFCompleted != null)) {
                // arg is the InvokeCompletedEventArgs that InvokeAsync hands to the callback.
                // Errors and cancellation travel inside it instead of being thrown here.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AddUserDefinedEMFCompleted(this, new AddUserDefinedEMFCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Request and response are typed object. The returned value is whatever the serializer
        /// built from the AlsAbortResponse element, so callers get no typed result.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#AlsAbort", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [return: System.Xml.Serialization.XmlElementAttribute("AlsAbortResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        public object AlsAbort([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] object AlsAbortRequest) {
            object[] results = this.Invoke("AlsAbort", new object[] {
                        AlsAbortRequest});
            return ((object)(results[0]));
        }
        
        /// <summary>
        /// Same Begin/End contract as the other operations: the callback runs outside the caller's
        /// context, and EndAlsAbort must receive this IAsyncResult.
        /// </summary>
        public System.IAsyncResult BeginAlsAbort(object AlsAbortRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("AlsAbort", new object[] {
                        AlsAbortRequest}, callback, asyncState);
        }
        
        public object EndAlsAbort(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((object)(results[0]));
        }
        
        public void AlsAbortAsync(object AlsAbortRequest) {
            this.AlsAbortAsync(AlsAbortRequest, null);
        }
        
        /// <summary>
        /// A second pending call with the same userState on this instance throws. Concurrent aborts
        /// therefore need distinct state objects.
        /// </summary>
        public void AlsAbortAsync(object AlsAbortRequest, object userState) {
            if ((this.AlsAbortOperationCompleted == null)) {
                this.AlsAbortOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAlsAbortOperationCompleted);
            }
            this.InvokeAsync("AlsAbort", new object[] {
                        AlsAbortRequest}, this.AlsAbortOperationCompleted, userState);
        }
        
        private void OnAlsAbortOperationCompleted(object arg) {
            if ((this.AlsAbortCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AlsAbortCompleted(this, new AlsAbortCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The request is sent as the string element AlsPrepBackRequest. Its content is passed
        /// through as given, with no check on this side.
        /// </summary>
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#AlsPrepBack", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("AlsPrepBackResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        public object AlsPrepBack([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] string AlsPrepBackRequest) {
            object[] results = this.Invoke("AlsPrepBack", new object[] {
                        AlsPrepBackRequest});
            return ((object)(results[0]));
        }
        
        public System.IAsyncResult BeginAlsPrepBack(string AlsPrepBackRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("AlsPrepBack", new object[] {
                        AlsPrepBackRequest}, callback, asyncState);
        }
        
        public object EndAlsPrepBack(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((object)(results[0]));
        }
        
        public void AlsPrepBackAsync(string AlsPrepBackRequest) {
            this.AlsPrepBackAsync(AlsPrepBackRequest, null);
        }
        
        public void AlsPrepBackAsync(string AlsPrepBackRequest, object userState) {
            if ((this.AlsPrepBackOperationCompleted == null)) {
                this.AlsPrepBackOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAlsPrepBackOperationCompleted);
            }
            this.InvokeAsync("AlsPrepBack", new object[] {
                        AlsPrepBackRequest}, this.AlsPrepBackOperationCompleted, userState);
        }
        
        private void OnAlsPrepBackOperationCompleted(object arg) {
            if ((this.AlsPrepBackCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AlsPrepBackCompleted(this, new AlsPrepBackCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same shape as AlsPrepBack. The two differ only in the action and element names, which
        /// must match the service exactly.
        /// </summary>
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#AlsPrepFront", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("AlsPrepFrontResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        public object AlsPrepFront([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] string AlsPrepFrontRequest) {
            object[] results = this.Invoke("AlsPrepFront", new object[] {
                        AlsPrepFrontRequest});
            return ((object)(results[0]));
        }
        
        public System.IAsyncResult BeginAlsPrepFront(string AlsPrepFrontRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("AlsPrepFront", new object[] {
                        AlsPrepFrontRequest}, callback, asyncState);
        }
        
        public object EndAlsPrepFront(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((object)(results[0]));
        }
        
        public void AlsPrepFrontAsync(string AlsPrepFrontRequest) {
            this.AlsPrepFrontAsync(AlsPrepFrontRequest, null);
        }
        
        public void AlsPrepFrontAsync(string AlsPrepFrontRequest, object userState) {
            if ((this.AlsPrepFrontOperationCompleted == null)) {
                this.AlsPrepFrontOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAlsPrepFrontOperationCompleted);
            }
            this.InvokeAsync("AlsPrepFront", new object[] {
                        AlsPrepFrontRequest}, this.AlsPrepFrontOperationCompleted, userState);
        }
        
        private void OnAlsPrepFrontOperationCompleted(object arg) {
            if ((this.AlsPrepFrontCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AlsPrepFrontCompleted(this, new AlsPrepFrontCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// String request like the front and back preparations. The element name comes from the
        /// parameter name, so the parameter must stay AlsPrepTrayRequest.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#AlsPrepTray", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [return: System.Xml.Serialization.XmlElementAttribute("AlsPrepTrayResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        public object AlsPrepTray([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] string AlsPrepTrayRequest) {
            object[] results = this.Invoke("AlsPrepTray", new object[] {
                        AlsPrepTrayRequest});
            return ((object)(results[0]));
        }
        
        public System.IAsyncResult BeginAlsPrepTray(string AlsPrepTrayRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("AlsPrepTray", new object[] {
                        AlsPrepTrayRequest}, callback, asyncState);
        }
        
        public object EndAlsPrepTray(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((object)(results[0]));
        }
        
        public void AlsPrepTrayAsync(string AlsPrepTrayRequest) {
            this.AlsPrepTrayAsync(AlsPrepTrayRequest, null);
        }
        
        public void AlsPrepTrayAsync(string AlsPrepTrayRequest, object userState) {
            if ((this.AlsPrepTrayOperationCompleted == null)) {
                this.AlsPrepTrayOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAlsPrepTrayOperationCompleted);
            }
            this.InvokeAsync("AlsPrepTray", new object[] {
                        AlsPrepTrayRequest}, this.AlsPrepTrayOperationCompleted, userState);
        }
        
        private void OnAlsPrepTrayOperationCompleted(object arg) {
            if ((this.AlsPrepTrayCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AlsPrepTrayCompleted(this, new AlsPrepTrayCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// This is a separate action from AlsAbort. Both send an untyped object request under their
        /// own element name and return an untyped object.
        /// </summary>
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#AlsStop", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("AlsStopResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        public object AlsStop([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] object AlsStopRequest) {
            object[] results = this.Invoke("AlsStop", new object[] {
                        AlsStopRequest});
            return ((object)(results[0]));
        }
        
        public System.IAsyncResult BeginAlsStop(object AlsStopRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("AlsStop", new object[] {
                        AlsStopRequest}, callback, asyncState);
        }
        
        public object EndAlsStop(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((object)(results[0]));
        }
        
        public void AlsStopAsync(object AlsStopRequest) {
            this.AlsStopAsync(AlsStopRequest, null);
        }
        
        public void AlsStopAsync(object AlsStopRequest, object userState) {
            if ((this.AlsStopOperationCompleted == null)) {
                this.AlsStopOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAlsStopOperationCompleted);
            }
            this.InvokeAsync("AlsStop", new object[] {
                        AlsStopRequest}, this.AlsStopOperationCompleted, userState);
        }
        
        private void OnAlsStopOperationCompleted(object arg) {
            if ((this.AlsStopCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AlsStopCompleted(this, new AlsStopCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Untyped request and response, like AlsAbort. Any failure reaches the caller only as an
        /// exception from Invoke or as Error in the completion arguments.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#CalibrateHydrogenSensor", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [return: System.Xml.Serialization.XmlElementAttribute("CalibrateHydrogenSensorResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        public object CalibrateHydrogenSensor([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] object CalibrateHydrogenSensorRequest) {
            object[] results = this.Invoke("CalibrateHydrogenSensor", new object[] {
                        CalibrateHydrogenSensorRequest});
            return ((object)(results[0]));
        }
        
        public System.IAsyncResult BeginCalibrateHydrogenSensor(object CalibrateHydrogenSensorRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CalibrateHydrogenSensor", new object[] {
                        CalibrateHydrogenSensorRequest}, callback, asyncState);
        }
        
        public object EndCalibrateHydrogenSensor(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((object)(results[0]));
        }
        
        public void CalibrateHydrogenSensorAsync(object CalibrateHydrogenSensorRequest) {
            this.CalibrateHydrogenSensorAsync(CalibrateHydrogenSensorRequest, null);
        }
        
        public void CalibrateHydrogenSensorAsync(object CalibrateHydrogenSensorRequest, object userState) {
            if ((this.CalibrateHydrogenSensorOperationCompleted == null)) {
                this.CalibrateHydrogenSensorOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCalibrateHydrogenSensorOperationCompleted);
            }
            this.InvokeAsync("CalibrateHydrogenSensor", new object[] {
                        CalibrateHydrogenSensorRequest}, this.CalibrateHydrogenSensorOperationCompleted, userState);
        }
        
        private void OnCalibrateHydrogenSensorOperationCompleted(object arg) {
            if ((this.CalibrateHydrogenSensorCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CalibrateHydrogenSensorCompleted(this, new CalibrateHydrogenSensorCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The SOAPAction header carries ResumeInjection while the method, the Invoke string and
        /// the response element use ContinueInjection. Renaming the method does not change the
        /// header, but the Invoke string below must follow the method name.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#ResumeInjection", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [return: System.Xml.Serialization.XmlElementAttribute("ContinueInjectionResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        public object ContinueInjection([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] ContinueInjectionRequest ContinueInjectionRequest) {
            // This string names the C# method, not the action. The protocol looks up the action,
            // element names and types by this name on the class, so it must match the method
            // exactly or the call fails before anything is sent.
            object[] results = this.Invoke("ContinueInjection", new object[] {
                        ContinueInjectionRequest});
            return ((object)(results[0]));
        }
        
        public System.IAsyncResult BeginContinueInjection(ContinueInjectionRequest ContinueInjectionRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ContinueInjection", new object[] {
                        ContinueInjectionRequest}, callback, asyncState);
        }
        
        public object EndContinueInjection(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((object)(results[0]));
        }
        
        /// <summary>
        /// The null-state limit applies here too: two overlapping calls through this overload on
        /// one instance throw.
        /// </summary>
        public void ContinueInjectionAsync(ContinueInjectionRequest ContinueInjectionRequest) {
            this.ContinueInjectionAsync(ContinueInjectionRequest, null);
        }
        
        public void ContinueInjectionAsync(ContinueInjectionRequest ContinueInjectionRequest, object userState) {
            if ((this.ContinueInjectionOperationCompleted == null)) {
                this.ContinueInjectionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnContinueInjectionOperationCompleted);
            }
            this.InvokeAsync("ContinueInjection", new object[] {
                        ContinueInjectionRequest}, this.ContinueInjectionOperationCompleted, userState);
        }
        
        private void OnContinueInjectionOperationCompleted(object arg) {
            if ((this.ContinueInjectionCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ContinueInjectionCompleted(this, new ContinueInjectionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Echo is the only call here with a string result. results[0] is cast to string, so a null
        /// entry comes back as null rather than throwing.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#Echo", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [return: System.Xml.Serialization.XmlElementAttribute("EchoResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        public string Echo([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] string EchoRequest) {
            object[] results = this.Invoke("Echo", new object[] {
                        EchoRequest});
            return ((string)(results[0]));
        }
        
        public System.IAsyncResult BeginEcho(string EchoRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("Echo", new object[] {
                        EchoRequest}, callback, asyncState);
        }
        
        public string EndEcho(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        public void EchoAsync(string EchoRequest) {
            this.EchoAsync(EchoRequest, null);
        }
        
        public void EchoAsync(string EchoRequest, object userState) {
            if ((this.EchoOperationCompleted == null)) {
                this.EchoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnEchoOperationCompleted);
            }
            this.InvokeAsync("Echo", new object[] {
                        EchoRequest}, this.EchoOperationCompleted, userState);
        }
        
        private void OnEchoOperationCompleted(object arg) {
            if ((this.EchoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.EchoCompleted(this, new EchoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Returns the typed GetClockResponse, while the request stays an untyped object like the
        /// abort and stop calls.
        /// </summary>
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#GetClock", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("GetClockResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        public GetClockResponse GetClock([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] object GetClockRequest) {
            // The cast assumes the response element was deserialized as GetClockResponse. Changing
            // the return element name in the attribute breaks that mapping.
            object[] results = this.Invoke("GetClock", new object[] {
                        GetClockRequest});
            return ((GetClockResponse)(results[0]));
        }
        
        public System.IAsyncResult BeginGetClock(object GetClockRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetClock", new object[] {
                        GetClockRequest}, callback, asyncState);
        }
        
        public GetClockResponse EndGetClock(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((GetClockResponse)(results[0]));
        }
        
        /// <summary>
        /// Passes a null user state, with the same single-outstanding-call limit as the other
        /// one-argument Async overloads.
        /// </summary>
        public void GetClockAsync(object GetClockRequest) {
            this.GetClockAsync(GetClockRequest, null);
        }
    }
}
