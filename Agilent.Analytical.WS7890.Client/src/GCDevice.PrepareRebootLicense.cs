/*
 * Exposes operations of a remote SOAP service as client methods on a partial class built on
 * SoapHttpClientProtocol. Each operation follows the same pattern: a blocking call, a Begin/End
 * pair built on IAsyncResult, and an event-based Async method with a private completion handler
 * that raises a Completed event. Every call packs its single request object into an object array
 * and hands it to the base class with the operation name. The base class serializes it as a bare,
 * literal SOAP body, attaches the header held in RequestHeaderValue, and returns the deserialized
 * response as element zero of a result array. ResetEMF has only the blocking and Begin/End styles
 * here.
 */
using System;
using System.ComponentModel;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace Agilent.Analytical.WS7890.Client {
    public partial class GCDevice : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// SoapHeader makes the base class serialize the value of the RequestHeaderValue member
        /// into every request of this operation, so that member must be set before calling. The
        /// SoapDocumentMethod arguments give the SOAPAction string, literal encoding and the Bare
        /// style. Bare means the parameter itself becomes the body element, in the schema
        /// namespace, with no wrapper element named after the method. The return attribute names
        /// the body element expected in the reply.
        /// </summary>
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#GetSyringeInfo", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("GetSyringeInfoResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        public SyringeBarcodeData GetSyringeInfo([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] SyringeInfoRequest GetSyringeInfoRequest) {
            // The string passed to Invoke is looked up against the methods of this class carrying
            // SoapDocumentMethodAttribute, so it must match the method's own name exactly;
            // renaming one without the other breaks the call at run time. Invoke blocks until the
            // reply arrives and throws a SoapException when the service returns a fault.
            object[] results = this.Invoke("GetSyringeInfo", new object[] {
                        GetSyringeInfoRequest});
            // With the Bare style the reply body holds one element, so the deserialized value is
            // always at index zero of the result array; the cast fixes the static type the caller
            // sees.
            return ((SyringeBarcodeData)(results[0]));
        }
        
        /// <summary>
        /// Begin returns at once with an IAsyncResult. The callback, if given, runs when the
        /// exchange finishes, on whatever thread completes the request rather than necessarily the
        /// caller's. asyncState is carried through unchanged for the caller's own use.
        /// </summary>
        public System.IAsyncResult BeginGetSyringeInfo(SyringeInfoRequest GetSyringeInfoRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetSyringeInfo", new object[] {
                        GetSyringeInfoRequest}, callback, asyncState);
        }
        
        /// <summary>
        /// EndInvoke blocks until the call started by BeginGetSyringeInfo finishes. It must receive
        /// that same IAsyncResult. Errors raised during the exchange, including SOAP faults,
        /// surface here rather than in Begin.
        /// </summary>
        public SyringeBarcodeData EndGetSyringeInfo(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((SyringeBarcodeData)(results[0]));
        }
        
        /// <summary>
        /// Convenience overload with no user state. The result is delivered only through the
        /// GetSyringeInfoCompleted event, never as a return value.
        /// </summary>
        public void GetSyringeInfoAsync(SyringeInfoRequest GetSyringeInfoRequest) {
            this.GetSyringeInfoAsync(GetSyringeInfoRequest, null);
        }
        
        public void GetSyringeInfoAsync(SyringeInfoRequest GetSyringeInfoRequest, object userState) {
            // The delegate is created once on first use and then reused for every later call of
            // this operation, so repeated async calls do not allocate a new callback each time.
            if ((this.GetSyringeInfoOperationCompleted == null)) {
                this.GetSyringeInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSyringeInfoOperationCompleted);
            }
            // InvokeAsync captures the current synchronization context for this call. When the
            // request finishes, the completion delegate is posted back through it, so with a UI
            // context the handler below runs on the thread that started the call.
            this.InvokeAsync("GetSyringeInfo", new object[] {
                        GetSyringeInfoRequest}, this.GetSyringeInfoOperationCompleted, userState);
        }
        
        /// <summary>
        /// Converts the base class's generic completion data into the operation-specific event
        /// arguments and raises the event.
        /// </summary>
        private void OnGetSyringeInfoOperationCompleted(object arg) {
            // With no subscriber, the result and any error of the async call are dropped silently,
            // so callers of GetSyringeInfoAsync must attach the event before calling.
            if ((this.GetSyringeInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState are passed through as received. A failed
                // or cancelled call still raises the event, with Error or Cancelled set, instead
                // of throwing.
                this.GetSyringeInfoCompleted(this, new GetSyringeInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The request parameter is typed object, so whatever value is given is handed to the XML
        /// serializer as the bare body element named GetUserConfigurationRequest in the schema
        /// namespace. The reply element GetUserConfigurationResponse is read back as
        /// VariableConfiguration.
        /// </summary>
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#GetUserConfiguration", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("GetUserConfigurationResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        public VariableConfiguration GetUserConfiguration([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] object GetUserConfigurationRequest) {
            // The object array always has exactly one entry, matching the single Bare body
            // parameter declared on the method.
            object[] results = this.Invoke("GetUserConfiguration", new object[] {
                        GetUserConfigurationRequest});
            return ((VariableConfiguration)(results[0]));
        }
        
        /// <summary>
        /// Same Begin pattern as the other operations. It must be paired with
        /// EndGetUserConfiguration, not with the End method of another operation, because the
        /// result is cast to this operation's return type.
        /// </summary>
        public System.IAsyncResult BeginGetUserConfiguration(object GetUserConfigurationRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetUserConfiguration", new object[] {
                        GetUserConfigurationRequest}, callback, asyncState);
        }
        
        /// <summary>
        /// A reply that cannot be read as VariableConfiguration fails during deserialization inside
        /// EndInvoke, before this cast is reached.
        /// </summary>
        public VariableConfiguration EndGetUserConfiguration(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((VariableConfiguration)(results[0]));
        }
        
        public void GetUserConfigurationAsync(object GetUserConfigurationRequest) {
            this.GetUserConfigurationAsync(GetUserConfigurationRequest, null);
        }
        
        /// <summary>
        /// userState is handed to InvokeAsync and comes back unchanged in the event arguments,
        /// letting one handler tell apart several GetUserConfiguration calls in flight.
        /// </summary>
        public void GetUserConfigurationAsync(object GetUserConfigurationRequest, object userState) {
            if ((this.GetUserConfigurationOperationCompleted == null)) {
                this.GetUserConfigurationOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetUserConfigurationOperationCompleted);
            }
            this.InvokeAsync("GetUserConfiguration", new object[] {
                        GetUserConfigurationRequest}, this.GetUserConfigurationOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs once per completed GetUserConfigurationAsync call and raises
        /// GetUserConfigurationCompleted with the sender set to this client instance.
        /// </summary>
        private void OnGetUserConfigurationOperationCompleted(object arg) {
            if ((this.GetUserConfigurationCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetUserConfigurationCompleted(this, new GetUserConfigurationCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same call shape as the configuration read, but the reply element is deserialized as a
        /// plain string.
        /// </summary>
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#GetWSDLVersion", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("GetWSDLVersionResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        public string GetWSDLVersion([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] object GetWSDLVersionRequest) {
            object[] results = this.Invoke("GetWSDLVersion", new object[] {
                        GetWSDLVersionRequest});
            // The string comes straight from the reply element's text; no parsing or checking is
            // done on the client.
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// The state object and callback are passed through to the base class untouched; nothing in
        /// this class inspects them.
        /// </summary>
        public System.IAsyncResult BeginGetWSDLVersion(object GetWSDLVersionRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetWSDLVersion", new object[] {
                        GetWSDLVersionRequest}, callback, asyncState);
        }
        
        public string EndGetWSDLVersion(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        public void GetWSDLVersionAsync(object GetWSDLVersionRequest) {
            this.GetWSDLVersionAsync(GetWSDLVersionRequest, null);
        }
        
        /// <summary>
        /// As with the other operations, the completion delegate field is shared by all
        /// GetWSDLVersionAsync calls on this instance, whatever userState is passed.
        /// </summary>
        public void GetWSDLVersionAsync(object GetWSDLVersionRequest, object userState) {
            if ((this.GetWSDLVersionOperationCompleted == null)) {
                this.GetWSDLVersionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetWSDLVersionOperationCompleted);
            }
            this.InvokeAsync("GetWSDLVersion", new object[] {
                        GetWSDLVersionRequest}, this.GetWSDLVersionOperationCompleted, userState);
        }
        
        /// <summary>
        /// Builds GetWSDLVersionCompletedEventArgs from the raw result array; the string value
        /// itself is taken from that array by the event-argument type.
        /// </summary>
        private void OnGetWSDLVersionOperationCompleted(object arg) {
            if ((this.GetWSDLVersionCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetWSDLVersionCompleted(this, new GetWSDLVersionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The request is strongly typed as MSDShutdownArgs, so its XML shape follows that class's
        /// serialization attributes. The reply is declared as object because the service defines no
        /// typed content for it.
        /// </summary>
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#MSDShutdown", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("MSDShutdownResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        public object MSDShutdown([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] MSDShutdownArgs MSDShutdownRequest) {
            // Only the request object is sent as the body; the SOAP header still comes from
            // RequestHeaderValue at the moment of the call.
            object[] results = this.Invoke("MSDShutdown", new object[] {
                        MSDShutdownRequest});
            // The cast to object changes nothing and is kept for the same shape as the typed
            // operations. The returned value is whatever the serializer produced for the reply
            // element.
            return ((object)(results[0]));
        }
        
        public System.IAsyncResult BeginMSDShutdown(MSDShutdownArgs MSDShutdownRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("MSDShutdown", new object[] {
                        MSDShutdownRequest}, callback, asyncState);
        }
        
        /// <summary>
        /// Callers that only need to know the call finished can ignore the returned object. Any
        /// failure is still rethrown here by EndInvoke.
        /// </summary>
        public object EndMSDShutdown(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((object)(results[0]));
        }
        
        public void MSDShutdownAsync(MSDShutdownArgs MSDShutdownRequest) {
            this.MSDShutdownAsync(MSDShutdownRequest, null);
        }
        
        /// <summary>
        /// MSDShutdownCompleted is raised when this call finishes. Without a subscriber, a failed
        /// shutdown request goes unnoticed by the caller.
        /// </summary>
        public void MSDShutdownAsync(MSDShutdownArgs MSDShutdownRequest, object userState) {
            if ((this.MSDShutdownOperationCompleted == null)) {
                this.MSDShutdownOperationCompleted = new System.Threading.SendOrPostCallback(this.OnMSDShutdownOperationCompleted);
            }
            this.InvokeAsync("MSDShutdown", new object[] {
                        MSDShutdownRequest}, this.MSDShutdownOperationCompleted, userState);
        }
        
        /// <summary>
        /// Same dispatch as the other handlers, using MSDShutdownCompletedEventArgs so subscribers
        /// receive the operation-specific argument type.
        /// </summary>
        private void OnMSDShutdownOperationCompleted(object arg) {
            if ((this.MSDShutdownCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.MSDShutdownCompleted(this, new MSDShutdownCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Mirrors MSDShutdown: a typed MSDVentArgs request, SOAPAction urn:#MSDVent, and an
        /// untyped reply element MSDVentResponse.
        /// </summary>
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#MSDVent", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("MSDVentResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        public object MSDVent([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] MSDVentArgs MSDVentRequest) {
            // The operation name string and the SOAPAction in the attribute are separate values;
            // Invoke selects the method by this name, and the attribute supplies the action header
            // sent on the wire.
            object[] results = this.Invoke("MSDVent", new object[] {
                        MSDVentRequest});
            return ((object)(results[0]));
        }
        
        public System.IAsyncResult BeginMSDVent(MSDVentArgs MSDVentRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("MSDVent", new object[] {
                        MSDVentRequest}, callback, asyncState);
        }
        
        public object EndMSDVent(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((object)(results[0]));
        }
        
        public void MSDVentAsync(MSDVentArgs MSDVentRequest) {
            this.MSDVentAsync(MSDVentRequest, null);
        }
        
        /// <summary>
        /// The SendOrPostCallback is created lazily here and never cleared, so it lives as long as
        /// this client instance.
        /// </summary>
        public void MSDVentAsync(MSDVentArgs MSDVentRequest, object userState) {
            if ((this.MSDVentOperationCompleted == null)) {
                this.MSDVentOperationCompleted = new System.Threading.SendOrPostCallback(this.OnMSDVentOperationCompleted);
            }
            this.InvokeAsync("MSDVent", new object[] {
                        MSDVentRequest}, this.MSDVentOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises MSDVentCompleted with the results array unchanged, so any reply content stays
        /// available to subscribers.
        /// </summary>
        private void OnMSDVentOperationCompleted(object arg) {
            if ((this.MSDVentCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.MSDVentCompleted(this, new MSDVentCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Both the request and the reply are typed object, so the body element PrepareRequest
        /// carries whatever value the caller supplies, and the reply is returned without a specific
        /// type.
        /// </summary>
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#Prepare", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("PrepareResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        public object Prepare([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] object PrepareRequest) {
            // Invoke runs synchronously on the calling thread; calling it from a UI thread blocks
            // that thread until the service answers or the request times out.
            object[] results = this.Invoke("Prepare", new object[] {
                        PrepareRequest});
            return ((object)(results[0]));
        }
        
        /// <summary>
        /// The asynchronous counterpart of Prepare. It shares the same request element and
        /// SOAPAction, so the service sees no difference between the two styles.
        /// </summary>
        public System.IAsyncResult BeginPrepare(object PrepareRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("Prepare", new object[] {
                        PrepareRequest}, callback, asyncState);
        }
        
        public object EndPrepare(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((object)(results[0]));
        }
        
        public void PrepareAsync(object PrepareRequest) {
            this.PrepareAsync(PrepareRequest, null);
        }
        
        /// <summary>
        /// Each call of PrepareAsync issues a separate request; the shared delegate only routes
        /// each completion to OnPrepareOperationCompleted.
        /// </summary>
        public void PrepareAsync(object PrepareRequest, object userState) {
            if ((this.PrepareOperationCompleted == null)) {
                this.PrepareOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPrepareOperationCompleted);
            }
            this.InvokeAsync("Prepare", new object[] {
                        PrepareRequest}, this.PrepareOperationCompleted, userState);
        }
        
        /// <summary>
        /// PrepareCompleted receives the untyped reply through PrepareCompletedEventArgs, along
        /// with any error.
        /// </summary>
        private void OnPrepareOperationCompleted(object arg) {
            if ((this.PrepareCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.PrepareCompleted(this, new PrepareCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same untyped request and reply as Prepare, but under its own SOAPAction and element
        /// names, PrepareSamplesRequest and PrepareSamplesResponse.
        /// </summary>
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#PrepareSamples", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("PrepareSamplesResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        public object PrepareSamples([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] object PrepareSamplesRequest) {
            // The operation name here must match this method's name, PrepareSamples, not the
            // shorter Prepare, or the base class resolves the wrong method's metadata.
            object[] results = this.Invoke("PrepareSamples", new object[] {
                        PrepareSamplesRequest});
            return ((object)(results[0]));
        }
        
        public System.IAsyncResult BeginPrepareSamples(object PrepareSamplesRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("PrepareSamples", new object[] {
                        PrepareSamplesRequest}, callback, asyncState);
        }
        
        public object EndPrepareSamples(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((object)(results[0]));
        }
        
        public void PrepareSamplesAsync(object PrepareSamplesRequest) {
            this.PrepareSamplesAsync(PrepareSamplesRequest, null);
        }
        
        /// <summary>
        /// Follows the same lazy-delegate and InvokeAsync sequence as every other Async method in
        /// the class.
        /// </summary>
        public void PrepareSamplesAsync(object PrepareSamplesRequest, object userState) {
            if ((this.PrepareSamplesOperationCompleted == null)) {
                this.PrepareSamplesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPrepareSamplesOperationCompleted);
            }
            this.InvokeAsync("PrepareSamples", new object[] {
                        PrepareSamplesRequest}, this.PrepareSamplesOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises PrepareSamplesCompleted only when at least one handler is attached.
        /// </summary>
        private void OnPrepareSamplesOperationCompleted(object arg) {
            if ((this.PrepareSamplesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.PrepareSamplesCompleted(this, new PrepareSamplesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The request is untyped, while the reply element ReadDisplayResponse is deserialized into
        /// the ReadDisplayResponse class, which shares its name with the element.
        /// </summary>
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#ReadDisplay", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("ReadDisplayResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        public ReadDisplayResponse ReadDisplay([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] object ReadDisplayRequest) {
            object[] results = this.Invoke("ReadDisplay", new object[] {
                        ReadDisplayRequest});
            // The cast yields the typed reply object; deserialization has already happened inside
            // Invoke.
            return ((ReadDisplayResponse)(results[0]));
        }
        
        public System.IAsyncResult BeginReadDisplay(object ReadDisplayRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ReadDisplay", new object[] {
                        ReadDisplayRequest}, callback, asyncState);
        }
        
        /// <summary>
        /// EndInvoke blocks until the reply is available; calling it right after BeginReadDisplay
        /// makes the call effectively synchronous.
        /// </summary>
        public ReadDisplayResponse EndReadDisplay(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ReadDisplayResponse)(results[0]));
        }
        
        public void ReadDisplayAsync(object ReadDisplayRequest) {
            this.ReadDisplayAsync(ReadDisplayRequest, null);
        }
        
        /// <summary>
        /// The read result reaches callers only through ReadDisplayCompleted, so a handler must be
        /// attached before this call.
        /// </summary>
        public void ReadDisplayAsync(object ReadDisplayRequest, object userState) {
            if ((this.ReadDisplayOperationCompleted == null)) {
                this.ReadDisplayOperationCompleted = new System.Threading.SendOrPostCallback(this.OnReadDisplayOperationCompleted);
            }
            this.InvokeAsync("ReadDisplay", new object[] {
                        ReadDisplayRequest}, this.ReadDisplayOperationCompleted, userState);
        }
        
        /// <summary>
        /// Wraps the raw completion data in ReadDisplayCompletedEventArgs and raises the event on
        /// the context captured by ReadDisplayAsync.
        /// </summary>
        private void OnReadDisplayOperationCompleted(object arg) {
            if ((this.ReadDisplayCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ReadDisplayCompleted(this, new ReadDisplayCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The parameter name RebootRequest is the same as its type name. Inside the method, that
        /// name refers to the parameter, and the XML element is named after the parameter, which
        /// here matches the type name.
        /// </summary>
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#Reboot", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("RebootResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        public object Reboot([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] RebootRequest RebootRequest) {
            // The RebootRequest object is sent as the only body element; the reply is returned
            // untyped.
            object[] results = this.Invoke("Reboot", new object[] {
                        RebootRequest});
            return ((object)(results[0]));
        }
        
        /// <summary>
        /// Begin variant of Reboot. It must be completed with EndReboot to observe errors from the
        /// request.
        /// </summary>
        public System.IAsyncResult BeginReboot(RebootRequest RebootRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("Reboot", new object[] {
                        RebootRequest}, callback, asyncState);
        }
        
        public object EndReboot(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((object)(results[0]));
        }
        
        public void RebootAsync(RebootRequest RebootRequest) {
            this.RebootAsync(RebootRequest, null);
        }
        
        /// <summary>
        /// The async Reboot request reports completion, success or failure through RebootCompleted.
        /// </summary>
        public void RebootAsync(RebootRequest RebootRequest, object userState) {
            if ((this.RebootOperationCompleted == null)) {
                this.RebootOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRebootOperationCompleted);
            }
            this.InvokeAsync("Reboot", new object[] {
                        RebootRequest}, this.RebootOperationCompleted, userState);
        }
        
        /// <summary>
        /// The handler runs on the context captured when RebootAsync was called, not necessarily on
        /// the thread that raised the request.
        /// </summary>
        private void OnRebootOperationCompleted(object arg) {
            if ((this.RebootCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RebootCompleted(this, new RebootCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Untyped request and reply, like Prepare. The reply element ReleaseLicenseResponse is
        /// read back as a generic object.
        /// </summary>
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#ReleaseLicense", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("ReleaseLicenseResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        public object ReleaseLicense([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] object ReleaseLicenseRequest) {
            // The header from RequestHeaderValue goes out with this call as with every other
            // operation, since each one carries the same SoapHeader attribute.
            object[] results = this.Invoke("ReleaseLicense", new object[] {
                        ReleaseLicenseRequest});
            return ((object)(results[0]));
        }
        
        public System.IAsyncResult BeginReleaseLicense(object ReleaseLicenseRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ReleaseLicense", new object[] {
                        ReleaseLicenseRequest}, callback, asyncState);
        }
        
        public object EndReleaseLicense(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((object)(results[0]));
        }
        
        public void ReleaseLicenseAsync(object ReleaseLicenseRequest) {
            this.ReleaseLicenseAsync(ReleaseLicenseRequest, null);
        }
        
        /// <summary>
        /// Uses its own completion delegate field, separate from RequestLicense, so the two
        /// operations raise their own events even when they run at the same time.
        /// </summary>
        public void ReleaseLicenseAsync(object ReleaseLicenseRequest, object userState) {
            if ((this.ReleaseLicenseOperationCompleted == null)) {
                this.ReleaseLicenseOperationCompleted = new System.Threading.SendOrPostCallback(this.OnReleaseLicenseOperationCompleted);
            }
            this.InvokeAsync("ReleaseLicense", new object[] {
                        ReleaseLicenseRequest}, this.ReleaseLicenseOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises ReleaseLicenseCompleted with the untyped reply and any error set on the
        /// completion data.
        /// </summary>
        private void OnReleaseLicenseOperationCompleted(object arg) {
            if ((this.ReleaseLicenseCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ReleaseLicenseCompleted(this, new ReleaseLicenseCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Unlike most operations here, the reply element is BooleanDataType rather than a name
        /// derived from the operation, and it is read back as a bool. The request is one
        /// _EMF_ID_Type value sent as the bare element RemoveUserDefinedEMF_Request.
        /// </summary>
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#RemoveUserDefinedEMF", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("BooleanDataType", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        public bool RemoveUserDefinedEMF([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] _EMF_ID_Type RemoveUserDefinedEMF_Request) {
            object[] results = this.Invoke("RemoveUserDefinedEMF", new object[] {
                        RemoveUserDefinedEMF_Request});
            // The result element is unboxed to bool, so the reply must contain a value the
            // serializer can read as a boolean for this cast to succeed.
            return ((bool)(results[0]));
        }
        
        public System.IAsyncResult BeginRemoveUserDefinedEMF(_EMF_ID_Type RemoveUserDefinedEMF_Request, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RemoveUserDefinedEMF", new object[] {
                        RemoveUserDefinedEMF_Request}, callback, asyncState);
        }
        
        /// <summary>
        /// The same unboxing as the blocking call applies to the value returned by EndInvoke.
        /// </summary>
        public bool EndRemoveUserDefinedEMF(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        public void RemoveUserDefinedEMFAsync(_EMF_ID_Type RemoveUserDefinedEMF_Request) {
            this.RemoveUserDefinedEMFAsync(RemoveUserDefinedEMF_Request, null);
        }
        
        /// <summary>
        /// The boolean result reaches subscribers through RemoveUserDefinedEMFCompletedEventArgs
        /// rather than as a return value.
        /// </summary>
        public void RemoveUserDefinedEMFAsync(_EMF_ID_Type RemoveUserDefinedEMF_Request, object userState) {
            if ((this.RemoveUserDefinedEMFOperationCompleted == null)) {
                this.RemoveUserDefinedEMFOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRemoveUserDefinedEMFOperationCompleted);
            }
            this.InvokeAsync("RemoveUserDefinedEMF", new object[] {
                        RemoveUserDefinedEMF_Request}, this.RemoveUserDefinedEMFOperationCompleted, userState);
        }
        
        /// <summary>
        /// Like every other completion handler, it reads the completion data only after confirming
        /// that a subscriber exists.
        /// </summary>
        private void OnRemoveUserDefinedEMFOperationCompleted(object arg) {
            if ((this.RemoveUserDefinedEMFCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RemoveUserDefinedEMFCompleted(this, new RemoveUserDefinedEMFCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The request LicenseRequest is typed, and the reply element RequestLicenseResponse is
        /// deserialized into a class of the same name. This is the typed counterpart of the untyped
        /// ReleaseLicense reply.
        /// </summary>
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#RequestLicense", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("RequestLicenseResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        public RequestLicenseResponse RequestLicense([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] LicenseRequest LicenseRequest) {
            // The parameter is named after its type, as in Reboot, and that name also becomes the
            // request element name.
            object[] results = this.Invoke("RequestLicense", new object[] {
                        LicenseRequest});
            return ((RequestLicenseResponse)(results[0]));
        }
        
        public System.IAsyncResult BeginRequestLicense(LicenseRequest LicenseRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RequestLicense", new object[] {
                        LicenseRequest}, callback, asyncState);
        }
        
        /// <summary>
        /// The result is read at index zero and cast to RequestLicenseResponse, just as in the
        /// blocking RequestLicense.
        /// </summary>
        public RequestLicenseResponse EndRequestLicense(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((RequestLicenseResponse)(results[0]));
        }
        
        public void RequestLicenseAsync(LicenseRequest LicenseRequest) {
            this.RequestLicenseAsync(LicenseRequest, null);
        }
        
        /// <summary>
        /// Uses the RequestLicense delegate and event pair, separate from those of ReleaseLicense.
        /// </summary>
        public void RequestLicenseAsync(LicenseRequest LicenseRequest, object userState) {
            if ((this.RequestLicenseOperationCompleted == null)) {
                this.RequestLicenseOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRequestLicenseOperationCompleted);
            }
            this.InvokeAsync("RequestLicense", new object[] {
                        LicenseRequest}, this.RequestLicenseOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises RequestLicenseCompleted carrying the typed reply inside
        /// RequestLicenseCompletedEventArgs.
        /// </summary>
        private void OnRequestLicenseOperationCompleted(object arg) {
            if ((this.RequestLicenseCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RequestLicenseCompleted(this, new RequestLicenseCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The array parameter is serialized as one wrapper element ResetEMF_Request in the schema
        /// namespace, holding one unqualified ID element per entry. IsNullable=false means null
        /// entries are left out instead of being written as nil elements. The reply, like
        /// RemoveUserDefinedEMF, is a BooleanDataType element.
        /// </summary>
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#ResetEMF", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("BooleanDataType", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        public bool ResetEMF([System.Xml.Serialization.XmlArrayAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] [System.Xml.Serialization.XmlArrayItemAttribute("ID", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)] _EMF_ID_Type[] ResetEMF_Request) {
            // The whole array is wrapped as the single entry of the object array, so Invoke sees
            // one parameter, the list. Passing the array directly as the parameter array would
            // make each ID count as a separate argument.
            object[] results = this.Invoke("ResetEMF", new object[] {
                        ResetEMF_Request});
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// The array is wrapped in an outer object array for BeginInvoke too, for the same reason
        /// as in the blocking call.
        /// </summary>
        public System.IAsyncResult BeginResetEMF(_EMF_ID_Type[] ResetEMF_Request, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ResetEMF", new object[] {
                        ResetEMF_Request}, callback, asyncState);
        }
        
        /// <summary>
        /// The bool is unboxed from index zero after EndInvoke has rethrown any failure of the
        /// exchange.
        /// </summary>
        public bool EndResetEMF(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
    }
}
