/*
 * Wraps each operation of a remote SOAP service in three calling styles on top of
 * SoapHttpClientProtocol: a blocking method, a Begin/End pair, and an ...Async method that reports
 * back through a Completed event. Every style hands the operation name and a one-element argument
 * array to the base class. The base class writes that argument as the literal SOAP body, sends it,
 * and returns an object array whose first slot is cast to the declared result. The event style
 * keeps one callback field per operation, created on first use and routed through an
 * On...OperationCompleted method. Every end call must follow its matching start call.
 */
namespace Agilent.Analytical.WS7890.Client {
    public partial class GCDevice : System.Web.Services.Protocols.SoapHttpClientProtocol {
        /// <summary>
        /// The base class posts this back on the synchronization context that was captured when the
        /// matching async call began. If no handler is attached to SetSyringeInfoCompleted, the
        /// result, including any Error, is discarded without being surfaced anywhere.
        /// </summary>
        private void OnSetSyringeInfoOperationCompleted(object arg) {
            if ((this.SetSyringeInfoCompleted != null)) {
                // The base class boxes an InvokeCompletedEventArgs into arg. Its Results, Error,
                // Cancelled and UserState pass through unchanged, so handlers can tell a fault or
                // a cancellation from a normal reply.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SetSyringeInfoCompleted(this, new SetSyringeInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        /// <summary>
        /// The first argument becomes the SOAPAction HTTP header. Bare style makes the request
        /// object itself the body element, with no wrapper named after the operation. Literal means
        /// the XML follows the schema types rather than SOAP encoding. The return attribute names
        /// the element the reply is read from.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#SetUserConfiguration", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [return: System.Xml.Serialization.XmlElementAttribute("SetUserConfigurationResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        public object SetUserConfiguration([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] VariableConfiguration SetUserConfigurationRequest) {
            // Invoke finds the operation by this string among the proxy's own methods so it can
            // read the attributes above, so renaming the method without changing the string breaks
            // the call. It blocks the calling thread until the reply arrives. It throws a
            // SoapException on a SOAP fault and a WebException on a transport failure.
            object[] results = this.Invoke("SetUserConfiguration", new object[] {
                        SetUserConfigurationRequest});
            // The array holds the return value first and then any out parameters; none are
            // declared here, so slot 0 is the whole result.
            return ((object)(results[0]));
        }
        /// <summary>
        /// Sends the same request without blocking. The callback runs when the reply or error is
        /// in, without being marshalled to the caller's synchronization context. asyncState comes
        /// back as the returned IAsyncResult's AsyncState.
        /// </summary>
        public System.IAsyncResult BeginSetUserConfiguration(VariableConfiguration SetUserConfigurationRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SetUserConfiguration", new object[] {
                        SetUserConfigurationRequest}, callback, asyncState);
        }
        /// <summary>
        /// Must be given the IAsyncResult from BeginSetUserConfiguration. EndInvoke waits if the
        /// call is still running and rethrows any fault or network error here, not in the callback,
        /// so each Begin needs a matching End for failures to be observed.
        /// </summary>
        public object EndSetUserConfiguration(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((object)(results[0]));
        }
        /// <summary>
        /// Forwards a null userState, so the Completed handler receives null in UserState and
        /// cannot tell this call apart from others started the same way.
        /// </summary>
        public void SetUserConfigurationAsync(VariableConfiguration SetUserConfigurationRequest) {
            this.SetUserConfigurationAsync(SetUserConfigurationRequest, null);
        }
        /// <summary>
        /// userState tags this call: it is returned in the Completed event's UserState and is the
        /// key CancelAsync uses. Two calls outstanding at once must not share a non-null state
        /// object, or the base class throws an ArgumentException.
        /// </summary>
        public void SetUserConfigurationAsync(VariableConfiguration SetUserConfigurationRequest, object userState) {
            // The delegate is created on first use and stored, so every later call reuses the same
            // instance pointing at OnSetUserConfigurationOperationCompleted instead of allocating
            // a new one.
            if ((this.SetUserConfigurationOperationCompleted == null)) {
                this.SetUserConfigurationOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetUserConfigurationOperationCompleted);
            }
            // InvokeAsync returns at once. When the reply or error arrives, the stored callback is
            // posted to the synchronization context that was current here, for example the UI
            // thread of a forms application, so handlers can touch controls directly.
            this.InvokeAsync("SetUserConfiguration", new object[] {
                        SetUserConfigurationRequest}, this.SetUserConfigurationOperationCompleted, userState);
        }
        /// <summary>
        /// Runs once per finished SetUserConfigurationAsync call. With the event unhooked the reply
        /// is simply lost, so the handler has to be attached before the reply can arrive, most
        /// simply before the call starts.
        /// </summary>
        private void OnSetUserConfigurationOperationCompleted(object arg) {
            if ((this.SetUserConfigurationCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SetUserConfigurationCompleted(this, new SetUserConfigurationCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        /// <summary>
        /// The request is an array, so instead of a single bare element this writes a
        /// SetValveStatusRequest wrapper element whose children are unqualified Valve elements, one
        /// per array item.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#SetValveStatus", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [return: System.Xml.Serialization.XmlElementAttribute("SetValveStatusResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        public object SetValveStatus([System.Xml.Serialization.XmlArrayAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] [System.Xml.Serialization.XmlArrayItemAttribute("Valve", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)] SetValveStatusRequestValve[] SetValveStatusRequest) {
            // Worked case: an array of three valves whose middle entry is null sends two Valve
            // elements, because IsNullable=false leaves null items out instead of writing them as
            // nil. An empty array sends the wrapper with no children.
            object[] results = this.Invoke("SetValveStatus", new object[] {
                        SetValveStatusRequest});
            // The signature gives the reply no type, so what lands in slot 0 depends on the
            // response content; callers should check its runtime type before casting.
            return ((object)(results[0]));
        }
        /// <summary>
        /// Begin and End may run on different threads. The only link between them is the
        /// IAsyncResult, which carries asyncState for the callback to read back.
        /// </summary>
        public System.IAsyncResult BeginSetValveStatus(SetValveStatusRequestValve[] SetValveStatusRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SetValveStatus", new object[] {
                        SetValveStatusRequest}, callback, asyncState);
        }
        /// <summary>
        /// When called from inside the Begin callback the call has already finished, so EndInvoke
        /// returns without waiting.
        /// </summary>
        public object EndSetValveStatus(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((object)(results[0]));
        }
        public void SetValveStatusAsync(SetValveStatusRequestValve[] SetValveStatusRequest) {
            this.SetValveStatusAsync(SetValveStatusRequest, null);
        }
        public void SetValveStatusAsync(SetValveStatusRequestValve[] SetValveStatusRequest, object userState) {
            if ((this.SetValveStatusOperationCompleted == null)) {
                this.SetValveStatusOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetValveStatusOperationCompleted);
            }
            // The operation name string here, in BeginSetValveStatus and in the blocking method
            // must all equal SetValveStatus, because the base class resolves serialization
            // metadata by that name for every calling style.
            this.InvokeAsync("SetValveStatus", new object[] {
                        SetValveStatusRequest}, this.SetValveStatusOperationCompleted, userState);
        }
        /// <summary>
        /// The sender passed to handlers is this proxy, so one handler shared by several GCDevice
        /// instances can tell which one answered.
        /// </summary>
        private void OnSetValveStatusOperationCompleted(object arg) {
            if ((this.SetValveStatusCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SetValveStatusCompleted(this, new SetValveStatusCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        /// <summary>
        /// Sleep's request is typed object, so the serializer writes the argument's runtime type as
        /// an xsi:type attribute on the element for the service to read back.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#Sleep", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [return: System.Xml.Serialization.XmlElementAttribute("SleepResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        public object Sleep([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] object SleepParametersType) {
            // Any argument compiles, but a value whose type the serializer was not told about
            // fails with an InvalidOperationException while the request is being written.
            object[] results = this.Invoke("Sleep", new object[] {
                        SleepParametersType});
            return ((object)(results[0]));
        }
        public System.IAsyncResult BeginSleep(object SleepParametersType, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("Sleep", new object[] {
                        SleepParametersType}, callback, asyncState);
        }
        public object EndSleep(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((object)(results[0]));
        }
        public void SleepAsync(object SleepParametersType) {
            this.SleepAsync(SleepParametersType, null);
        }
        public void SleepAsync(object SleepParametersType, object userState) {
            if ((this.SleepOperationCompleted == null)) {
                this.SleepOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSleepOperationCompleted);
            }
            this.InvokeAsync("Sleep", new object[] {
                        SleepParametersType}, this.SleepOperationCompleted, userState);
        }
        private void OnSleepOperationCompleted(object arg) {
            if ((this.SleepCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SleepCompleted(this, new SleepCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        /// <summary>
        /// Start takes a typed StartRequest, so unlike Sleep the serializer knows the element's
        /// shape in advance and writes no xsi:type for an argument of exactly that type.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#Start", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [return: System.Xml.Serialization.XmlElementAttribute("StartResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        public object Start([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] StartRequest StartRequest) {
            // Because Invoke blocks, calling Start on a UI thread freezes that thread for the full
            // round trip; StartAsync keeps it free and reports back on it.
            object[] results = this.Invoke("Start", new object[] {
                        StartRequest});
            return ((object)(results[0]));
        }
        public System.IAsyncResult BeginStart(StartRequest StartRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("Start", new object[] {
                        StartRequest}, callback, asyncState);
        }
        /// <summary>
        /// Blocks if Start has not finished, so calling this right after BeginStart behaves like
        /// the blocking Start.
        /// </summary>
        public object EndStart(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((object)(results[0]));
        }
        public void StartAsync(StartRequest StartRequest) {
            this.StartAsync(StartRequest, null);
        }
        public void StartAsync(StartRequest StartRequest, object userState) {
            if ((this.StartOperationCompleted == null)) {
                this.StartOperationCompleted = new System.Threading.SendOrPostCallback(this.OnStartOperationCompleted);
            }
            // Each StartAsync call is a separate request. Calling it twice before the first
            // completes sends two requests, both raise StartCompleted, and only userState tells
            // them apart.
            this.InvokeAsync("Start", new object[] {
                        StartRequest}, this.StartOperationCompleted, userState);
        }
        private void OnStartOperationCompleted(object arg) {
            if ((this.StartCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.StartCompleted(this, new StartCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        /// <summary>
        /// Stop's argument is untyped like Sleep's, so the same runtime-type rules for object
        /// parameters apply to StopRequest.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#Stop", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [return: System.Xml.Serialization.XmlElementAttribute("StopResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        public object Stop([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] object StopRequest) {
            object[] results = this.Invoke("Stop", new object[] {
                        StopRequest});
            return ((object)(results[0]));
        }
        public System.IAsyncResult BeginStop(object StopRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("Stop", new object[] {
                        StopRequest}, callback, asyncState);
        }
        /// <summary>
        /// Errors reported by the service for a Stop started with BeginStop surface here, so the
        /// try block that is meant to catch them has to surround EndStop.
        /// </summary>
        public object EndStop(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((object)(results[0]));
        }
        public void StopAsync(object StopRequest) {
            this.StopAsync(StopRequest, null);
        }
        public void StopAsync(object StopRequest, object userState) {
            if ((this.StopOperationCompleted == null)) {
                this.StopOperationCompleted = new System.Threading.SendOrPostCallback(this.OnStopOperationCompleted);
            }
            this.InvokeAsync("Stop", new object[] {
                        StopRequest}, this.StopOperationCompleted, userState);
        }
        private void OnStopOperationCompleted(object arg) {
            if ((this.StopCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.StopCompleted(this, new StopCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#SubscribeToData", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [return: System.Xml.Serialization.XmlElementAttribute("SubscribeToDataResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        public object SubscribeToData([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] SubscribeToDataRequest SubscribeToDataRequest) {
            object[] results = this.Invoke("SubscribeToData", new object[] {
                        SubscribeToDataRequest});
            return ((object)(results[0]));
        }
        public System.IAsyncResult BeginSubscribeToData(SubscribeToDataRequest SubscribeToDataRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SubscribeToData", new object[] {
                        SubscribeToDataRequest}, callback, asyncState);
        }
        public object EndSubscribeToData(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((object)(results[0]));
        }
        public void SubscribeToDataAsync(SubscribeToDataRequest SubscribeToDataRequest) {
            this.SubscribeToDataAsync(SubscribeToDataRequest, null);
        }
        /// <summary>
        /// The base class keeps a non-null userState registered until the Completed callback is
        /// posted. The same object can be reused for another SubscribeToDataAsync only after
        /// SubscribeToDataCompleted has fired.
        /// </summary>
        public void SubscribeToDataAsync(SubscribeToDataRequest SubscribeToDataRequest, object userState) {
            if ((this.SubscribeToDataOperationCompleted == null)) {
                this.SubscribeToDataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSubscribeToDataOperationCompleted);
            }
            this.InvokeAsync("SubscribeToData", new object[] {
                        SubscribeToDataRequest}, this.SubscribeToDataOperationCompleted, userState);
        }
        private void OnSubscribeToDataOperationCompleted(object arg) {
            if ((this.SubscribeToDataCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SubscribeToDataCompleted(this, new SubscribeToDataCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        /// <summary>
        /// The request body is a single string element and the reply is an int, the only operation
        /// in this class whose result is a value type.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#SubscribeToEvents", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [return: System.Xml.Serialization.XmlElementAttribute("SubscribeToEventsResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        public int SubscribeToEvents([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] string SubscribeToEventsRequest) {
            // A string is written as the text of the SubscribeToEventsRequest element; for example
            // "x" becomes <SubscribeToEventsRequest>x</SubscribeToEventsRequest> in the schema
            // namespace.
            object[] results = this.Invoke("SubscribeToEvents", new object[] {
                        SubscribeToEventsRequest});
            // The cast unboxes, so slot 0 must hold a boxed int. The response element's text is
            // parsed as xs:int, so a reply
            // <SubscribeToEventsResponse>42</SubscribeToEventsResponse> returns 42.
            return ((int)(results[0]));
        }
        public System.IAsyncResult BeginSubscribeToEvents(string SubscribeToEventsRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SubscribeToEvents", new object[] {
                        SubscribeToEventsRequest}, callback, asyncState);
        }
        /// <summary>
        /// Same unboxing as the blocking form; a fault is rethrown by EndInvoke before the cast is
        /// reached.
        /// </summary>
        public int EndSubscribeToEvents(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        public void SubscribeToEventsAsync(string SubscribeToEventsRequest) {
            this.SubscribeToEventsAsync(SubscribeToEventsRequest, null);
        }
        public void SubscribeToEventsAsync(string SubscribeToEventsRequest, object userState) {
            if ((this.SubscribeToEventsOperationCompleted == null)) {
                this.SubscribeToEventsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSubscribeToEventsOperationCompleted);
            }
            this.InvokeAsync("SubscribeToEvents", new object[] {
                        SubscribeToEventsRequest}, this.SubscribeToEventsOperationCompleted, userState);
        }
        private void OnSubscribeToEventsOperationCompleted(object arg) {
            if ((this.SubscribeToEventsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SubscribeToEventsCompleted(this, new SubscribeToEventsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        /// <summary>
        /// Element names for bare parameters come from the C# parameter name when the XmlElement
        /// attribute gives none. Here the body element is WakeupParametersType, so renaming the
        /// parameter changes the XML sent to the service.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#Wakeup", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [return: System.Xml.Serialization.XmlElementAttribute("WakeupResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        public object Wakeup([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] WakeupParameters WakeupParametersType) {
            object[] results = this.Invoke("Wakeup", new object[] {
                        WakeupParametersType});
            return ((object)(results[0]));
        }
        /// <summary>
        /// Instead of passing a callback, the caller can wait on the returned IAsyncResult's
        /// AsyncWaitHandle or poll IsCompleted, passing null for callback.
        /// </summary>
        public System.IAsyncResult BeginWakeup(WakeupParameters WakeupParametersType, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("Wakeup", new object[] {
                        WakeupParametersType}, callback, asyncState);
        }
        public object EndWakeup(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((object)(results[0]));
        }
        public void WakeupAsync(WakeupParameters WakeupParametersType) {
            this.WakeupAsync(WakeupParametersType, null);
        }
        public void WakeupAsync(WakeupParameters WakeupParametersType, object userState) {
            if ((this.WakeupOperationCompleted == null)) {
                this.WakeupOperationCompleted = new System.Threading.SendOrPostCallback(this.OnWakeupOperationCompleted);
            }
            this.InvokeAsync("Wakeup", new object[] {
                        WakeupParametersType}, this.WakeupOperationCompleted, userState);
        }
        private void OnWakeupOperationCompleted(object arg) {
            if ((this.WakeupCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.WakeupCompleted(this, new WakeupCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        /// <summary>
        /// The SoapHeader attribute makes the base class read this instance's RequestHeaderValue
        /// member and send it as a SOAP header. Every operation in this class names that one
        /// member, so it must be set before calling, and changing it affects all later calls.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#WriteDisplay", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [return: System.Xml.Serialization.XmlElementAttribute("WriteDisplayResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        public object WriteDisplay([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] WriteDisplayRequest WriteDisplayRequest) {
            object[] results = this.Invoke("WriteDisplay", new object[] {
                        WriteDisplayRequest});
            return ((object)(results[0]));
        }
        /// <summary>
        /// The callback receives only the IAsyncResult, so passing an identifying object as
        /// asyncState lets one shared callback know which call to end with EndWriteDisplay.
        /// </summary>
        public System.IAsyncResult BeginWriteDisplay(WriteDisplayRequest WriteDisplayRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("WriteDisplay", new object[] {
                        WriteDisplayRequest}, callback, asyncState);
        }
        public object EndWriteDisplay(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((object)(results[0]));
        }
        public void WriteDisplayAsync(WriteDisplayRequest WriteDisplayRequest) {
            this.WriteDisplayAsync(WriteDisplayRequest, null);
        }
        public void WriteDisplayAsync(WriteDisplayRequest WriteDisplayRequest, object userState) {
            if ((this.WriteDisplayOperationCompleted == null)) {
                this.WriteDisplayOperationCompleted = new System.Threading.SendOrPostCallback(this.OnWriteDisplayOperationCompleted);
            }
            this.InvokeAsync("WriteDisplay", new object[] {
                        WriteDisplayRequest}, this.WriteDisplayOperationCompleted, userState);
        }
        private void OnWriteDisplayOperationCompleted(object arg) {
            if ((this.WriteDisplayCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.WriteDisplayCompleted(this, new WriteDisplayCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// The request element is named AdjustNPDBeadRequest after the parameter, and its content
        /// follows the NPDBeadAdjustment type as the serializer maps it.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#AdjustNPDBead", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [return: System.Xml.Serialization.XmlElementAttribute("AdjustNPDBeadResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        public object AdjustNPDBead([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] NPDBeadAdjustment AdjustNPDBeadRequest) {
            object[] results = this.Invoke("AdjustNPDBead", new object[] {
                        AdjustNPDBeadRequest});
            return ((object)(results[0]));
        }
        
        public System.IAsyncResult BeginAdjustNPDBead(NPDBeadAdjustment AdjustNPDBeadRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("AdjustNPDBead", new object[] {
                        AdjustNPDBeadRequest}, callback, asyncState);
        }
        
        public object EndAdjustNPDBead(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((object)(results[0]));
        }
        
        public void AdjustNPDBeadAsync(NPDBeadAdjustment AdjustNPDBeadRequest) {
            this.AdjustNPDBeadAsync(AdjustNPDBeadRequest, null);
        }
        
        public void AdjustNPDBeadAsync(NPDBeadAdjustment AdjustNPDBeadRequest, object userState) {
            if ((this.AdjustNPDBeadOperationCompleted == null)) {
                this.AdjustNPDBeadOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAdjustNPDBeadOperationCompleted);
            }
            this.InvokeAsync("AdjustNPDBead", new object[] {
                        AdjustNPDBeadRequest}, this.AdjustNPDBeadOperationCompleted, userState);
        }
        
        private void OnAdjustNPDBeadOperationCompleted(object arg) {
            if ((this.AdjustNPDBeadCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AdjustNPDBeadCompleted(this, new AdjustNPDBeadCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#BarcodeVial", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [return: System.Xml.Serialization.XmlElementAttribute("BarcodeVialResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        public object BarcodeVial([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] BarcodeVialRequest BarcodeVialRequest) {
            object[] results = this.Invoke("BarcodeVial", new object[] {
                        BarcodeVialRequest});
            return ((object)(results[0]));
        }
        
        public System.IAsyncResult BeginBarcodeVial(BarcodeVialRequest BarcodeVialRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("BarcodeVial", new object[] {
                        BarcodeVialRequest}, callback, asyncState);
        }
        
        public object EndBarcodeVial(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((object)(results[0]));
        }
        
        public void BarcodeVialAsync(BarcodeVialRequest BarcodeVialRequest) {
            this.BarcodeVialAsync(BarcodeVialRequest, null);
        }
        
        public void BarcodeVialAsync(BarcodeVialRequest BarcodeVialRequest, object userState) {
            if ((this.BarcodeVialOperationCompleted == null)) {
                this.BarcodeVialOperationCompleted = new System.Threading.SendOrPostCallback(this.OnBarcodeVialOperationCompleted);
            }
            this.InvokeAsync("BarcodeVial", new object[] {
                        BarcodeVialRequest}, this.BarcodeVialOperationCompleted, userState);
        }
        
        /// <summary>
        /// Error in the args carries the same exception that the blocking BarcodeVial would have
        /// thrown; the event form reports it instead of throwing.
        /// </summary>
        private void OnBarcodeVialOperationCompleted(object arg) {
            if ((this.BarcodeVialCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.BarcodeVialCompleted(this, new BarcodeVialCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The reply element is ChallengeLicenseResponse but is mapped to the
        /// RequestLicenseResponse type: the return attribute fixes the element name, and the return
        /// type fixes its content.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#ChallengeLicense", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [return: System.Xml.Serialization.XmlElementAttribute("ChallengeLicenseResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        public RequestLicenseResponse ChallengeLicense([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] ChallengeLicenseRequest ChallengeLicenseRequest) {
            object[] results = this.Invoke("ChallengeLicense", new object[] {
                        ChallengeLicenseRequest});
            // A reference cast: if slot 0 held another type it would throw InvalidCastException,
            // while a null reply passes through as null.
            return ((RequestLicenseResponse)(results[0]));
        }
        
        public System.IAsyncResult BeginChallengeLicense(ChallengeLicenseRequest ChallengeLicenseRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ChallengeLicense", new object[] {
                        ChallengeLicenseRequest}, callback, asyncState);
        }
        
        public RequestLicenseResponse EndChallengeLicense(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((RequestLicenseResponse)(results[0]));
        }
        
        public void ChallengeLicenseAsync(ChallengeLicenseRequest ChallengeLicenseRequest) {
            this.ChallengeLicenseAsync(ChallengeLicenseRequest, null);
        }
        
        public void ChallengeLicenseAsync(ChallengeLicenseRequest ChallengeLicenseRequest, object userState) {
            if ((this.ChallengeLicenseOperationCompleted == null)) {
                this.ChallengeLicenseOperationCompleted = new System.Threading.SendOrPostCallback(this.OnChallengeLicenseOperationCompleted);
            }
            this.InvokeAsync("ChallengeLicense", new object[] {
                        ChallengeLicenseRequest}, this.ChallengeLicenseOperationCompleted, userState);
        }
        
        private void OnChallengeLicenseOperationCompleted(object arg) {
            if ((this.ChallengeLicenseCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ChallengeLicenseCompleted(this, new ChallengeLicenseCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Untyped request, typed reply: the argument follows the same object rules as Sleep, while
        /// the result is cast to Owner.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#ConfirmLicense", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [return: System.Xml.Serialization.XmlElementAttribute("ConfirmLicenseResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        public Owner ConfirmLicense([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] object ConfirmLicenseRequest) {
            object[] results = this.Invoke("ConfirmLicense", new object[] {
                        ConfirmLicenseRequest});
            return ((Owner)(results[0]));
        }
        
        public System.IAsyncResult BeginConfirmLicense(object ConfirmLicenseRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ConfirmLicense", new object[] {
                        ConfirmLicenseRequest}, callback, asyncState);
        }
        
        /// <summary>
        /// Same reference cast to Owner as ConfirmLicense; a failed call throws from EndInvoke
        /// before the cast is reached.
        /// </summary>
        public Owner EndConfirmLicense(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Owner)(results[0]));
        }
        
        /// <summary>
        /// Forwards to the overload that takes a userState, supplying null, so handlers of this
        /// call see a null UserState.
        /// </summary>
        public void ConfirmLicenseAsync(object ConfirmLicenseRequest) {
            this.ConfirmLicenseAsync(ConfirmLicenseRequest, null);
        }
    }
}
