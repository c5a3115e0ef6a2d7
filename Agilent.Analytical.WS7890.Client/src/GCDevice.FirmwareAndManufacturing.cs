/*
 * Wraps remote SOAP operations on an instrument service as methods of the client class: PoP
 * control and device unmount, firmware update, ID setting, inlet pressure zeroing, Mfg and Cpf
 * labels, manufacturing date, gas-ID voltage, a string-in/string-out GenericOp and an Als log
 * read. Each operation has up to three calling styles, and all of them run through the base
 * web-service protocol: a blocking call through Invoke, a Begin/End pair through BeginInvoke and
 * EndInvoke, and an event-based Async call through InvokeAsync. The base class finds the wire
 * format for every style through the operation name string. Async calls share one lazily created
 * callback delegate per operation, which turns the base completion arguments into that operation's
 * typed event arguments.
 */
namespace Agilent.Analytical.WS7890.Client {
    public partial class GCDevice : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Starts SetPoPControl without blocking and returns at once with an IAsyncResult. The base
        /// class matches the "SetPoPControl" string to the method carrying that operation's SOAP
        /// attributes, so the string must match that method name exactly or the call fails before
        /// anything is sent. Pass the returned IAsyncResult to EndSetPoPControl, either from the
        /// callback or when the caller chooses to wait.
        /// </summary>
        public System.IAsyncResult BeginSetPoPControl(PoPControl SetPoPControlRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SetPoPControl", new object[] {
                        SetPoPControlRequest}, callback, asyncState);
        }
        
        /// <summary>
        /// EndInvoke blocks until the response has arrived and is deserialized, then returns every
        /// output value in an array. Index 0 holds the operation's return value. A SOAP fault or
        /// transport error from the call is thrown here rather than from the Begin method.
        /// </summary>
        public object EndSetPoPControl(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            // The cast to object changes nothing; the operation's declared result is untyped, so
            // callers get whatever the deserializer produced for the response element.
            return ((object)(results[0]));
        }
        
        /// <summary>
        /// Convenience overload that passes a null userState. The completion event then carries no
        /// caller token, and the call cannot be singled out by token for cancellation.
        /// </summary>
        public void SetPoPControlAsync(PoPControl SetPoPControlRequest) {
            this.SetPoPControlAsync(SetPoPControlRequest, null);
        }
        
        /// <summary>
        /// Event-based form: the call runs in the background and the outcome arrives through the
        /// SetPoPControlCompleted event, not as a return value. The base class uses userState to
        /// tell concurrent calls apart, for example when CancelAsync is given that token.
        /// </summary>
        public void SetPoPControlAsync(PoPControl SetPoPControlRequest, object userState) {
            // The completion delegate is built only on the first async call and then kept in the
            // field. Later calls reuse the same instance, so one handler method serves every
            // SetPoPControl call made on this client.
            if ((this.SetPoPControlOperationCompleted == null)) {
                this.SetPoPControlOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetPoPControlOperationCompleted);
            }
            // InvokeAsync takes the current synchronization context when the call starts and posts
            // the completion delegate back to it. In a UI application the event handler therefore
            // runs on the thread that started the call.
            this.InvokeAsync("SetPoPControl", new object[] {
                        SetPoPControlRequest}, this.SetPoPControlOperationCompleted, userState);
        }
        
        /// <summary>
        /// Receives the base class's generic completion object and raises the typed
        /// SetPoPControlCompleted event. If no handler is attached at that moment, the outcome is
        /// dropped, including any error or cancellation.
        /// </summary>
        private void OnSetPoPControlOperationCompleted(object arg) {
            if ((this.SetPoPControlCompleted != null)) {
                // The argument is always an InvokeCompletedEventArgs, because that is what the
                // base class passes to the callback it was given. Results, Error, Cancelled and
                // UserState are copied across so the handler can check for failure before it reads
                // the result.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SetPoPControlCompleted(this, new SetPoPControlCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Declares the wire contract for PoPUnmountDevice. SOAP action "urn:#PoPUnmountDevice",
        /// literal use, and Bare style: the request object becomes the body element itself, with no
        /// wrapper element named after the operation. The header attribute makes the
        /// RequestHeaderValue member go out as a SOAP header with each call, and the response
        /// element UnmountDeviceResponse is read back from the schema namespace given.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#PoPUnmountDevice", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [return: System.Xml.Serialization.XmlElementAttribute("UnmountDeviceResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        public object PoPUnmountDevice([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] UnmountDeviceRequest UnmountDeviceRequest) {
            // Blocking call: the calling thread waits for the full HTTP round trip. A SOAP fault
            // from the service is thrown as an exception here.
            object[] results = this.Invoke("PoPUnmountDevice", new object[] {
                        UnmountDeviceRequest});
            // The response element is deserialized as an untyped object, so the result only tells
            // the caller that the operation completed without a fault.
            return ((object)(results[0]));
        }
        
        /// <summary>
        /// Begin half of the PoPUnmountDevice pair. It reuses the attributes on the blocking method
        /// above through the shared name string, so a change to those attributes also changes the
        /// asynchronous wire format.
        /// </summary>
        public System.IAsyncResult BeginPoPUnmountDevice(UnmountDeviceRequest UnmountDeviceRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("PoPUnmountDevice", new object[] {
                        UnmountDeviceRequest}, callback, asyncState);
        }
        
        /// <summary>
        /// Must be given the IAsyncResult from BeginPoPUnmountDevice. A fault raised during the
        /// background call surfaces here as an exception.
        /// </summary>
        public object EndPoPUnmountDevice(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((object)(results[0]));
        }
        
        /// <summary>
        /// Equivalent to calling the two-argument overload with a null userState.
        /// </summary>
        public void PoPUnmountDeviceAsync(UnmountDeviceRequest UnmountDeviceRequest) {
            this.PoPUnmountDeviceAsync(UnmountDeviceRequest, null);
        }
        
        /// <summary>
        /// Event-based PoPUnmountDevice; the outcome is reported through PoPUnmountDeviceCompleted.
        /// The delegate field is filled once and reused, the same way as for every other operation
        /// here.
        /// </summary>
        public void PoPUnmountDeviceAsync(UnmountDeviceRequest UnmountDeviceRequest, object userState) {
            if ((this.PoPUnmountDeviceOperationCompleted == null)) {
                this.PoPUnmountDeviceOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPoPUnmountDeviceOperationCompleted);
            }
            this.InvokeAsync("PoPUnmountDevice", new object[] {
                        UnmountDeviceRequest}, this.PoPUnmountDeviceOperationCompleted, userState);
        }
        
        /// <summary>
        /// Turns the base completion data into PoPUnmountDeviceCompletedEventArgs. The event fires
        /// only if a subscriber exists when the call completes.
        /// </summary>
        private void OnPoPUnmountDeviceOperationCompleted(object arg) {
            if ((this.PoPUnmountDeviceCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.PoPUnmountDeviceCompleted(this, new PoPUnmountDeviceCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Wire contract for PoPUpdateFirmware, using the same literal, bare, header-carrying
        /// pattern. The request element is the UpdateFirmwareRequest object, and the
        /// UpdateFirmwareResponse element is read back untyped.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#PoPUpdateFirmware", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [return: System.Xml.Serialization.XmlElementAttribute("UpdateFirmwareResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        public object PoPUpdateFirmware([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] UpdateFirmwareRequest UpdateFirmwareRequest) {
            // Blocks for the whole request, including however long the service takes to answer the
            // firmware update. The client's Timeout property from the base class limits how long
            // this call waits.
            object[] results = this.Invoke("PoPUpdateFirmware", new object[] {
                        UpdateFirmwareRequest});
            return ((object)(results[0]));
        }
        
        /// <summary>
        /// Non-blocking start of PoPUpdateFirmware; finish it with EndPoPUpdateFirmware to collect
        /// the result or any exception.
        /// </summary>
        public System.IAsyncResult BeginPoPUpdateFirmware(UpdateFirmwareRequest UpdateFirmwareRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("PoPUpdateFirmware", new object[] {
                        UpdateFirmwareRequest}, callback, asyncState);
        }
        
        /// <summary>
        /// Waits for PoPUpdateFirmware to finish if it has not already, then returns the untyped
        /// response or rethrows the service error.
        /// </summary>
        public object EndPoPUpdateFirmware(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((object)(results[0]));
        }
        
        public void PoPUpdateFirmwareAsync(UpdateFirmwareRequest UpdateFirmwareRequest) {
            this.PoPUpdateFirmwareAsync(UpdateFirmwareRequest, null);
        }
        
        /// <summary>
        /// Event-based PoPUpdateFirmware. The caller learns of success or failure only through
        /// PoPUpdateFirmwareCompleted, so subscribe before calling or the outcome is lost.
        /// </summary>
        public void PoPUpdateFirmwareAsync(UpdateFirmwareRequest UpdateFirmwareRequest, object userState) {
            if ((this.PoPUpdateFirmwareOperationCompleted == null)) {
                this.PoPUpdateFirmwareOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPoPUpdateFirmwareOperationCompleted);
            }
            this.InvokeAsync("PoPUpdateFirmware", new object[] {
                        UpdateFirmwareRequest}, this.PoPUpdateFirmwareOperationCompleted, userState);
        }
        
        /// <summary>
        /// Wraps the completion data in PoPUpdateFirmwareCompletedEventArgs and raises the event on
        /// the context captured at start.
        /// </summary>
        private void OnPoPUpdateFirmwareOperationCompleted(object arg) {
            if ((this.PoPUpdateFirmwareCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.PoPUpdateFirmwareCompleted(this, new PoPUpdateFirmwareCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Wire contract for PoPSetID. The InstrumentID argument is serialized bare as the body
        /// element, and the SetIDResponse element comes back untyped.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#PoPSetID", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [return: System.Xml.Serialization.XmlElementAttribute("SetIDResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        public object PoPSetID([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] InstrumentID SetIDRequest) {
            // Synchronous PoPSetID: sends the InstrumentID and waits for the service to
            // acknowledge it.
            object[] results = this.Invoke("PoPSetID", new object[] {
                        SetIDRequest});
            return ((object)(results[0]));
        }
        
        public System.IAsyncResult BeginPoPSetID(InstrumentID SetIDRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("PoPSetID", new object[] {
                        SetIDRequest}, callback, asyncState);
        }
        
        /// <summary>
        /// Completes a BeginPoPSetID call and returns element 0 of the output array unchanged.
        /// </summary>
        public object EndPoPSetID(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((object)(results[0]));
        }
        
        public void PoPSetIDAsync(InstrumentID SetIDRequest) {
            this.PoPSetIDAsync(SetIDRequest, null);
        }
        
        /// <summary>
        /// Event-based PoPSetID, reported through PoPSetIDCompleted. The userState given here comes
        /// back unchanged in the event arguments.
        /// </summary>
        public void PoPSetIDAsync(InstrumentID SetIDRequest, object userState) {
            if ((this.PoPSetIDOperationCompleted == null)) {
                this.PoPSetIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPoPSetIDOperationCompleted);
            }
            this.InvokeAsync("PoPSetID", new object[] {
                        SetIDRequest}, this.PoPSetIDOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises PoPSetIDCompleted with the typed arguments built from the base completion object,
        /// or does nothing if no handler is attached.
        /// </summary>
        private void OnPoPSetIDOperationCompleted(object arg) {
            if ((this.PoPSetIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.PoPSetIDCompleted(this, new PoPSetIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Wire contract for PoPZeroInletPressure: the bare request element
        /// ZeroInletPressureRequest, with the ZeroInletPressureResponse element read back untyped.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#PoPZeroInletPressure", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [return: System.Xml.Serialization.XmlElementAttribute("ZeroInletPressureResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        public object PoPZeroInletPressure([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] ZeroInletPressureRequest ZeroInletPressureRequest) {
            // Blocking PoPZeroInletPressure call. Like every call here it carries the
            // RequestHeaderValue header, so that member should be set before calling if the
            // service expects it.
            object[] results = this.Invoke("PoPZeroInletPressure", new object[] {
                        ZeroInletPressureRequest});
            return ((object)(results[0]));
        }
        
        public System.IAsyncResult BeginPoPZeroInletPressure(ZeroInletPressureRequest ZeroInletPressureRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("PoPZeroInletPressure", new object[] {
                        ZeroInletPressureRequest}, callback, asyncState);
        }
        
        /// <summary>
        /// Ends the pair started by BeginPoPZeroInletPressure and returns the untyped result or
        /// rethrows the call's error.
        /// </summary>
        public object EndPoPZeroInletPressure(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((object)(results[0]));
        }
        
        public void PoPZeroInletPressureAsync(ZeroInletPressureRequest ZeroInletPressureRequest) {
            this.PoPZeroInletPressureAsync(ZeroInletPressureRequest, null);
        }
        
        /// <summary>
        /// Event-based PoPZeroInletPressure, reported through PoPZeroInletPressureCompleted.
        /// </summary>
        public void PoPZeroInletPressureAsync(ZeroInletPressureRequest ZeroInletPressureRequest, object userState) {
            if ((this.PoPZeroInletPressureOperationCompleted == null)) {
                this.PoPZeroInletPressureOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPoPZeroInletPressureOperationCompleted);
            }
            this.InvokeAsync("PoPZeroInletPressure", new object[] {
                        ZeroInletPressureRequest}, this.PoPZeroInletPressureOperationCompleted, userState);
        }
        
        /// <summary>
        /// Builds PoPZeroInletPressureCompletedEventArgs from the base completion data and raises
        /// the event.
        /// </summary>
        private void OnPoPZeroInletPressureOperationCompleted(object arg) {
            if ((this.PoPZeroInletPressureCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.PoPZeroInletPressureCompleted(this, new PoPZeroInletPressureCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Wire contract for GetMfgLabel. Unlike the PoP operations above, the GetMfgLabelResponse
        /// element is deserialized into a typed GetMfgLabelResponse object.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#GetMfgLabel", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [return: System.Xml.Serialization.XmlElementAttribute("GetMfgLabelResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        public GetMfgLabelResponse GetMfgLabel([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] GetMfgLabelRequest GetMfgLabelRequest) {
            // Sends the GetMfgLabelRequest and waits for the typed label response.
            object[] results = this.Invoke("GetMfgLabel", new object[] {
                        GetMfgLabelRequest});
            // The cast succeeds because the return attribute tells the serializer to build a
            // GetMfgLabelResponse from the response element. A missing or empty element would show
            // up here as a null result, not as an exception.
            return ((GetMfgLabelResponse)(results[0]));
        }
        
        public System.IAsyncResult BeginGetMfgLabel(GetMfgLabelRequest GetMfgLabelRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetMfgLabel", new object[] {
                        GetMfgLabelRequest}, callback, asyncState);
        }
        
        /// <summary>
        /// Completes an asynchronous GetMfgLabel and applies the same typed cast as the blocking
        /// version.
        /// </summary>
        public GetMfgLabelResponse EndGetMfgLabel(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((GetMfgLabelResponse)(results[0]));
        }
        
        public void GetMfgLabelAsync(GetMfgLabelRequest GetMfgLabelRequest) {
            this.GetMfgLabelAsync(GetMfgLabelRequest, null);
        }
        
        /// <summary>
        /// Event-based GetMfgLabel. The label is read from the GetMfgLabelCompleted event arguments
        /// once the call finishes.
        /// </summary>
        public void GetMfgLabelAsync(GetMfgLabelRequest GetMfgLabelRequest, object userState) {
            if ((this.GetMfgLabelOperationCompleted == null)) {
                this.GetMfgLabelOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetMfgLabelOperationCompleted);
            }
            this.InvokeAsync("GetMfgLabel", new object[] {
                        GetMfgLabelRequest}, this.GetMfgLabelOperationCompleted, userState);
        }
        
        /// <summary>
        /// Passes the base Results array to GetMfgLabelCompletedEventArgs, which then carries the
        /// typed label to the handler.
        /// </summary>
        private void OnGetMfgLabelOperationCompleted(object arg) {
            if ((this.GetMfgLabelCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetMfgLabelCompleted(this, new GetMfgLabelCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Wire contract for SetMfgLabel: the SetMfgLabelRequest goes out as the bare body element,
        /// and the SetMfgLabelResponse element comes back untyped.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#SetMfgLabel", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [return: System.Xml.Serialization.XmlElementAttribute("SetMfgLabelResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        public object SetMfgLabel([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] SetMfgLabelRequest SetMfgLabelRequest) {
            // Blocking write of the Mfg label. The returned object only confirms completion
            // without a fault.
            object[] results = this.Invoke("SetMfgLabel", new object[] {
                        SetMfgLabelRequest});
            return ((object)(results[0]));
        }
        
        public System.IAsyncResult BeginSetMfgLabel(SetMfgLabelRequest SetMfgLabelRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SetMfgLabel", new object[] {
                        SetMfgLabelRequest}, callback, asyncState);
        }
        
        /// <summary>
        /// Ends a BeginSetMfgLabel call and rethrows any fault raised during it.
        /// </summary>
        public object EndSetMfgLabel(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((object)(results[0]));
        }
        
        public void SetMfgLabelAsync(SetMfgLabelRequest SetMfgLabelRequest) {
            this.SetMfgLabelAsync(SetMfgLabelRequest, null);
        }
        
        /// <summary>
        /// Event-based SetMfgLabel, reported through SetMfgLabelCompleted.
        /// </summary>
        public void SetMfgLabelAsync(SetMfgLabelRequest SetMfgLabelRequest, object userState) {
            if ((this.SetMfgLabelOperationCompleted == null)) {
                this.SetMfgLabelOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetMfgLabelOperationCompleted);
            }
            this.InvokeAsync("SetMfgLabel", new object[] {
                        SetMfgLabelRequest}, this.SetMfgLabelOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises SetMfgLabelCompleted with arguments built from the base completion object.
        /// </summary>
        private void OnSetMfgLabelOperationCompleted(object arg) {
            if ((this.SetMfgLabelCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SetMfgLabelCompleted(this, new SetMfgLabelCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Wire contract for GetLabels. The response is an array: a GetLabelResponse wrapper
        /// element whose child items carry no namespace prefix (Unqualified form), with IsNullable
        /// false so null entries are not expected. The request parameter is typed object, so any
        /// serializable value can be sent as the GetLabelRequest element.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#GetLabels", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [return: System.Xml.Serialization.XmlArrayAttribute("GetLabelResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public CpfLabel[] GetLabels([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] object GetLabelRequest) {
            // Sends the untyped request and waits for the whole label array to be deserialized.
            object[] results = this.Invoke("GetLabels", new object[] {
                        GetLabelRequest});
            // Each child item of the GetLabelResponse wrapper becomes one CpfLabel in the array. A
            // wrapper with no children gives an empty array; its absence may give null, so check
            // before indexing.
            return ((CpfLabel[])(results[0]));
        }
        
        public System.IAsyncResult BeginGetLabels(object GetLabelRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetLabels", new object[] {
                        GetLabelRequest}, callback, asyncState);
        }
        
        /// <summary>
        /// Completes an asynchronous GetLabels and returns the same CpfLabel array the blocking
        /// version would.
        /// </summary>
        public CpfLabel[] EndGetLabels(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((CpfLabel[])(results[0]));
        }
        
        public void GetLabelsAsync(object GetLabelRequest) {
            this.GetLabelsAsync(GetLabelRequest, null);
        }
        
        /// <summary>
        /// Event-based GetLabels. The label array is delivered through GetLabelsCompleted.
        /// </summary>
        public void GetLabelsAsync(object GetLabelRequest, object userState) {
            if ((this.GetLabelsOperationCompleted == null)) {
                this.GetLabelsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetLabelsOperationCompleted);
            }
            this.InvokeAsync("GetLabels", new object[] {
                        GetLabelRequest}, this.GetLabelsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Wraps the base completion data in GetLabelsCompletedEventArgs and raises the event if
        /// anyone is listening.
        /// </summary>
        private void OnGetLabelsOperationCompleted(object arg) {
            if ((this.GetLabelsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetLabelsCompleted(this, new GetLabelsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Wire contract for GetManufacturingDate. The request is an untyped object element, and
        /// the GetManufacturingDateResponse element is deserialized into a typed
        /// ManufacturingResponseArgs.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#GetManufacturingDate", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [return: System.Xml.Serialization.XmlElementAttribute("GetManufacturingDateResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        public ManufacturingResponseArgs GetManufacturingDate([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] object GetManufacturingDateRequest) {
            // Blocking request for the manufacturing data. The caller chooses which object to send
            // as the request element.
            object[] results = this.Invoke("GetManufacturingDate", new object[] {
                        GetManufacturingDateRequest});
            // Typed cast of the deserialized response. The shape of ManufacturingResponseArgs
            // decides which fields the caller gets.
            return ((ManufacturingResponseArgs)(results[0]));
        }
        
        public System.IAsyncResult BeginGetManufacturingDate(object GetManufacturingDateRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetManufacturingDate", new object[] {
                        GetManufacturingDateRequest}, callback, asyncState);
        }
        
        /// <summary>
        /// Completes an asynchronous GetManufacturingDate and returns the typed response.
        /// </summary>
        public ManufacturingResponseArgs EndGetManufacturingDate(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ManufacturingResponseArgs)(results[0]));
        }
        
        public void GetManufacturingDateAsync(object GetManufacturingDateRequest) {
            this.GetManufacturingDateAsync(GetManufacturingDateRequest, null);
        }
        
        /// <summary>
        /// Event-based GetManufacturingDate. The response reaches the handler through
        /// GetManufacturingDateCompletedEventArgs.
        /// </summary>
        public void GetManufacturingDateAsync(object GetManufacturingDateRequest, object userState) {
            if ((this.GetManufacturingDateOperationCompleted == null)) {
                this.GetManufacturingDateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetManufacturingDateOperationCompleted);
            }
            this.InvokeAsync("GetManufacturingDate", new object[] {
                        GetManufacturingDateRequest}, this.GetManufacturingDateOperationCompleted, userState);
        }
        
        /// <summary>
        /// Converts the base completion data into GetManufacturingDateCompletedEventArgs and raises
        /// GetManufacturingDateCompleted.
        /// </summary>
        private void OnGetManufacturingDateOperationCompleted(object arg) {
            if ((this.GetManufacturingDateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetManufacturingDateCompleted(this, new GetManufacturingDateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Wire contract for SetManufacturingDate. DataType="date" serializes the DateTime as an
        /// XML schema date, so only the calendar date goes on the wire; for example, 14:30 on a
        /// given day is sent as just that day, and the time of day is dropped.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#SetManufacturingDate", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [return: System.Xml.Serialization.XmlElementAttribute("SetManufacturingDateResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        public object SetManufacturingDate([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/", DataType="date")] System.DateTime SetManufacturingDateRequest) {
            // The DateTime is boxed into the argument array; being a value type it is never null,
            // so the service always receives some date, at minimum DateTime.MinValue's date if the
            // caller passes the default.
            object[] results = this.Invoke("SetManufacturingDate", new object[] {
                        SetManufacturingDateRequest});
            return ((object)(results[0]));
        }
        
        /// <summary>
        /// Asynchronous start of SetManufacturingDate; the same date-only serialization applies as
        /// in the blocking call.
        /// </summary>
        public System.IAsyncResult BeginSetManufacturingDate(System.DateTime SetManufacturingDateRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SetManufacturingDate", new object[] {
                        SetManufacturingDateRequest}, callback, asyncState);
        }
        
        public object EndSetManufacturingDate(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((object)(results[0]));
        }
        
        public void SetManufacturingDateAsync(System.DateTime SetManufacturingDateRequest) {
            this.SetManufacturingDateAsync(SetManufacturingDateRequest, null);
        }
        
        /// <summary>
        /// Event-based SetManufacturingDate. As with the other calls, the value is boxed into the
        /// argument array at the time of the call.
        /// </summary>
        public void SetManufacturingDateAsync(System.DateTime SetManufacturingDateRequest, object userState) {
            if ((this.SetManufacturingDateOperationCompleted == null)) {
                this.SetManufacturingDateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetManufacturingDateOperationCompleted);
            }
            this.InvokeAsync("SetManufacturingDate", new object[] {
                        SetManufacturingDateRequest}, this.SetManufacturingDateOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises SetManufacturingDateCompleted with arguments built from the base completion
        /// object.
        /// </summary>
        private void OnSetManufacturingDateOperationCompleted(object arg) {
            if ((this.SetManufacturingDateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SetManufacturingDateCompleted(this, new SetManufacturingDateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Wire contract for GetGasIDVoltage: an untyped request element, with the
        /// GetGasIDVoltageResponse element deserialized as an XML double.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#GetGasIDVoltage", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [return: System.Xml.Serialization.XmlElementAttribute("GetGasIDVoltageResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        public double GetGasIDVoltage([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] object GetGasIDVoltageRequest) {
            // Blocks until the service answers with the voltage reading.
            object[] results = this.Invoke("GetGasIDVoltage", new object[] {
                        GetGasIDVoltageRequest});
            // Unboxes the deserialized value to double. This relies on the response element
            // holding a number; a non-numeric element fails during deserialization, before this
            // cast runs.
            return ((double)(results[0]));
        }
        
        public System.IAsyncResult BeginGetGasIDVoltage(object GetGasIDVoltageRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetGasIDVoltage", new object[] {
                        GetGasIDVoltageRequest}, callback, asyncState);
        }
        
        /// <summary>
        /// Completes an asynchronous GetGasIDVoltage and unboxes the reading the same way as the
        /// blocking call.
        /// </summary>
        public double EndGetGasIDVoltage(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((double)(results[0]));
        }
        
        public void GetGasIDVoltageAsync(object GetGasIDVoltageRequest) {
            this.GetGasIDVoltageAsync(GetGasIDVoltageRequest, null);
        }
        
        /// <summary>
        /// Event-based GetGasIDVoltage. The reading is delivered through
        /// GetGasIDVoltageCompletedEventArgs.
        /// </summary>
        public void GetGasIDVoltageAsync(object GetGasIDVoltageRequest, object userState) {
            if ((this.GetGasIDVoltageOperationCompleted == null)) {
                this.GetGasIDVoltageOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetGasIDVoltageOperationCompleted);
            }
            this.InvokeAsync("GetGasIDVoltage", new object[] {
                        GetGasIDVoltageRequest}, this.GetGasIDVoltageOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetGasIDVoltageCompleted with the typed arguments, or does nothing if no handler
        /// is attached.
        /// </summary>
        private void OnGetGasIDVoltageOperationCompleted(object arg) {
            if ((this.GetGasIDVoltageCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetGasIDVoltageCompleted(this, new GetGasIDVoltageCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Wire contract for GenericOp: a string goes out as the GenericOpRequest body element and
        /// a string comes back from GenericOpResponse. The client does not interpret the text in
        /// either direction.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#GenericOp", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [return: System.Xml.Serialization.XmlElementAttribute("GenericOpResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        public string GenericOp([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] string GenericOpRequest) {
            // Sends the request string unchanged and waits for the reply string. Its content and
            // meaning are decided entirely by the caller and the service.
            object[] results = this.Invoke("GenericOp", new object[] {
                        GenericOpRequest});
            return ((string)(results[0]));
        }
        
        public System.IAsyncResult BeginGenericOp(string GenericOpRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GenericOp", new object[] {
                        GenericOpRequest}, callback, asyncState);
        }
        
        /// <summary>
        /// Ends an asynchronous GenericOp and returns the reply string, which can be null if the
        /// response element was empty or absent.
        /// </summary>
        public string EndGenericOp(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        public void GenericOpAsync(string GenericOpRequest) {
            this.GenericOpAsync(GenericOpRequest, null);
        }
        
        /// <summary>
        /// Event-based GenericOp; the reply string arrives through GenericOpCompleted.
        /// </summary>
        public void GenericOpAsync(string GenericOpRequest, object userState) {
            if ((this.GenericOpOperationCompleted == null)) {
                this.GenericOpOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGenericOpOperationCompleted);
            }
            this.InvokeAsync("GenericOp", new object[] {
                        GenericOpRequest}, this.GenericOpOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GenericOpCompleted with GenericOpCompletedEventArgs built from the base
        /// completion data.
        /// </summary>
        private void OnGenericOpOperationCompleted(object arg) {
            if ((this.GenericOpCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GenericOpCompleted(this, new GenericOpCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Wire contract for GetAlsLog. The response is a GetAlsLogResponse wrapper holding
        /// unqualified AlsLog item elements, each deserialized into one AlsLogEntry. IsNullable
        /// false means null items are not expected inside the wrapper.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#GetAlsLog", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [return: System.Xml.Serialization.XmlArrayAttribute("GetAlsLogResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("AlsLog", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public AlsLogEntry[] GetAlsLog([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] AlsLogRequest GetAlsLogRequest) {
            // Sends the AlsLogRequest and blocks until the whole log array has been received and
            // deserialized; a larger log means a longer wait on this thread.
            object[] results = this.Invoke("GetAlsLog", new object[] {
                        GetAlsLogRequest});
            // One AlsLogEntry per AlsLog child element, in document order, so entry order follows
            // the service's response.
            return ((AlsLogEntry[])(results[0]));
        }
        
        /// <summary>
        /// Non-blocking start of GetAlsLog, sharing the blocking method's array mapping through the
        /// "GetAlsLog" name string.
        /// </summary>
        public System.IAsyncResult BeginGetAlsLog(AlsLogRequest GetAlsLogRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetAlsLog", new object[] {
                        GetAlsLogRequest}, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the GetAlsLog pair and returns the deserialized entries, or rethrows any fault
        /// from the background call.
        /// </summary>
        public AlsLogEntry[] EndGetAlsLog(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((AlsLogEntry[])(results[0]));
        }
    }
}
