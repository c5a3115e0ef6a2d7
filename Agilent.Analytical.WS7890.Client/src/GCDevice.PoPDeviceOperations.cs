/*
 * Client-side SOAP calls for the instrument service's PoP operations: confirming a license,
 * connecting, mounting and releasing devices, reading and writing device EEPROM data, setting an
 * LED, configuring the instrument, and getting or setting PoP configuration, control and status.
 * Each operation is offered in up to three forms built on the base proxy: a blocking call through
 * Invoke, a Begin/End pair through BeginInvoke and EndInvoke, and an event-based form through
 * InvokeAsync. The event form lazily creates one SendOrPostCallback per operation and stores it in
 * a field. Completion then goes through a private handler that wraps the outcome in typed event
 * arguments and raises the matching Completed event. Every form names its operation by a string
 * that selects the attributed method, whose attributes supply the action URI, the bare literal
 * body element and the RequestHeaderValue header.
 */
namespace Agilent.Analytical.WS7890.Client {
    using System.Xml.Serialization;
    using System;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.ComponentModel;
    
    
    public partial class GCDevice : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public void ConfirmLicenseAsync(object ConfirmLicenseRequest, object userState) {
            // The callback delegate is built only on the first call and kept in the field, so
            // later calls reuse the same instance instead of allocating a new one each time; it
            // points at the private handler below.
            if ((this.ConfirmLicenseOperationCompleted == null)) {
                this.ConfirmLicenseOperationCompleted = new System.Threading.SendOrPostCallback(this.OnConfirmLicenseOperationCompleted);
            }
            // InvokeAsync returns at once and sends the request in the background. Later it calls
            // the callback through the synchronization context current at this point, so a call
            // started on a UI thread completes on that thread. A non-null userState is handed back
            // unchanged in the completion arguments and must differ from that of any other call
            // still pending on this proxy.
            this.InvokeAsync("ConfirmLicense", new object[] {
                        ConfirmLicenseRequest}, this.ConfirmLicenseOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs after a ConfirmLicenseAsync call ends, whether it succeeded, failed or was
        /// cancelled; arg is the InvokeCompletedEventArgs the base class built for that call.
        /// </summary>
        private void OnConfirmLicenseOperationCompleted(object arg) {
            // With no subscriber the outcome is dropped, including any Error, so a caller that
            // needs to see failures must subscribe before starting the call.
            if ((this.ConfirmLicenseCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState are copied across unchanged, and the
                // sender is this proxy, so one handler can serve several proxies and tell them
                // apart.
                this.ConfirmLicenseCompleted(this, new ConfirmLicenseCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#PoPConnectDevice", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("ConnectDeviceResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        public object PoPConnectDevice([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] ConnectDeviceRequest ConnectDeviceRequest) {
            // Invoke blocks until the reply arrives. It looks up the attributed method by this
            // name string and serializes the request as the bare body element in the GC7890 schema
            // namespace. It adds the RequestHeaderValue header, posts to Url with SOAPAction
            // urn:#PoPConnectDevice, and reads back the ConnectDeviceResponse element. A SOAP
            // fault is thrown as SoapException, so in that case nothing is returned.
            object[] results = this.Invoke("PoPConnectDevice", new object[] {
                        ConnectDeviceRequest});
            // With a bare response the single return value sits in slot 0; it is typed only as
            // object, so the cast changes nothing and callers get no typed data from it.
            return ((object)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginPoPConnectDevice(ConnectDeviceRequest ConnectDeviceRequest, System.AsyncCallback callback, object asyncState) {
            // BeginInvoke starts the same exchange without blocking and returns the IAsyncResult
            // that EndPoPConnectDevice needs. Callback may be null, in which case the caller waits
            // on or polls that result. asyncState comes back as IAsyncResult.AsyncState.
            return this.BeginInvoke("PoPConnectDevice", new object[] {
                        ConnectDeviceRequest}, callback, asyncState);
        }
        
        /// <remarks/>
        public object EndPoPConnectDevice(System.IAsyncResult asyncResult) {
            // EndInvoke waits if the call is still running, then returns the deserialized results
            // or rethrows the failure; it must receive the IAsyncResult returned by
            // BeginPoPConnectDevice.
            object[] results = this.EndInvoke(asyncResult);
            return ((object)(results[0]));
        }
        
        /// <remarks/>
        public void PoPConnectDeviceAsync(ConnectDeviceRequest ConnectDeviceRequest) {
            // Passing null as userState means handlers see a null UserState and cannot match this
            // completion to its call by state.
            this.PoPConnectDeviceAsync(ConnectDeviceRequest, null);
        }
        
        /// <remarks/>
        public void PoPConnectDeviceAsync(ConnectDeviceRequest ConnectDeviceRequest, object userState) {
            // Same one-time creation of the completion callback as above; the field then serves
            // every later PoPConnectDeviceAsync call.
            if ((this.PoPConnectDeviceOperationCompleted == null)) {
                this.PoPConnectDeviceOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPoPConnectDeviceOperationCompleted);
            }
            // The operation name string, not the name of this overload, selects the attributes
            // used, so renaming PoPConnectDevice without changing these strings breaks all three
            // call forms.
            this.InvokeAsync("PoPConnectDevice", new object[] {
                        ConnectDeviceRequest}, this.PoPConnectDeviceOperationCompleted, userState);
        }
        
        /// <summary>
        /// Invoked through the stored callback once a PoPConnectDeviceAsync call finishes.
        /// </summary>
        private void OnPoPConnectDeviceOperationCompleted(object arg) {
            // Skipped when nothing is subscribed, so results and errors of unobserved calls are
            // lost.
            if ((this.PoPConnectDeviceCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.PoPConnectDeviceCompleted(this, new PoPConnectDeviceCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#PoPConfigureInstrument", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [return: System.Xml.Serialization.XmlElementAttribute("PoPConfigureInstrumentResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        public PoPDiscoveredDevices PoPConfigureInstrument([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] PoPConfigurationManifest PoPConfigureInstrumentRequest) {
            // Sends the PoPConfigurationManifest as the PoPConfigureInstrumentRequest body element
            // and expects a PoPConfigureInstrumentResponse element that deserializes to
            // PoPDiscoveredDevices.
            object[] results = this.Invoke("PoPConfigureInstrument", new object[] {
                        PoPConfigureInstrumentRequest});
            // A null slot passes through the cast as null, so a reply with no content reaches the
            // caller as null rather than as an exception.
            return ((PoPDiscoveredDevices)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginPoPConfigureInstrument(PoPConfigurationManifest PoPConfigureInstrumentRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("PoPConfigureInstrument", new object[] {
                        PoPConfigureInstrumentRequest}, callback, asyncState);
        }
        
        /// <remarks/>
        public PoPDiscoveredDevices EndPoPConfigureInstrument(System.IAsyncResult asyncResult) {
            // Returns the same typed PoPDiscoveredDevices as the blocking form, or rethrows the
            // failure recorded for the call.
            object[] results = this.EndInvoke(asyncResult);
            return ((PoPDiscoveredDevices)(results[0]));
        }
        
        /// <remarks/>
        public void PoPConfigureInstrumentAsync(PoPConfigurationManifest PoPConfigureInstrumentRequest) {
            // Starts the configure call with no user state.
            this.PoPConfigureInstrumentAsync(PoPConfigureInstrumentRequest, null);
        }
        
        /// <remarks/>
        public void PoPConfigureInstrumentAsync(PoPConfigurationManifest PoPConfigureInstrumentRequest, object userState) {
            // Lazy creation of the callback, kept for every later PoPConfigureInstrumentAsync
            // call.
            if ((this.PoPConfigureInstrumentOperationCompleted == null)) {
                this.PoPConfigureInstrumentOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPoPConfigureInstrumentOperationCompleted);
            }
            // The manifest is passed through as given; the reply later arrives in
            // PoPConfigureInstrumentCompleted instead of being returned here.
            this.InvokeAsync("PoPConfigureInstrument", new object[] {
                        PoPConfigureInstrumentRequest}, this.PoPConfigureInstrumentOperationCompleted, userState);
        }
        
        /// <summary>
        /// Wraps the finished configure call's outcome in PoPConfigureInstrumentCompletedEventArgs
        /// and raises the event when it has subscribers.
        /// </summary>
        private void OnPoPConfigureInstrumentOperationCompleted(object arg) {
            if ((this.PoPConfigureInstrumentCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.PoPConfigureInstrumentCompleted(this, new PoPConfigureInstrumentCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#PoPGetDeviceEEPROM", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("GetDeviceEEPROMResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        public DeviceEEPROMType PoPGetDeviceEEPROM([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] DeviceEEPROMType GetDeviceEEPROMRequest) {
            // Request and reply share DeviceEEPROMType, so the object returned here has the shape
            // PoPSetDeviceEEPROM sends. The reply is a fresh deserialized instance; the request
            // object is not updated in place.
            object[] results = this.Invoke("PoPGetDeviceEEPROM", new object[] {
                        GetDeviceEEPROMRequest});
            // The typed cast yields null if the reply slot is empty.
            return ((DeviceEEPROMType)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginPoPGetDeviceEEPROM(DeviceEEPROMType GetDeviceEEPROMRequest, System.AsyncCallback callback, object asyncState) {
            // Non-blocking start of the EEPROM read; pair with EndPoPGetDeviceEEPROM.
            return this.BeginInvoke("PoPGetDeviceEEPROM", new object[] {
                        GetDeviceEEPROMRequest}, callback, asyncState);
        }
        
        /// <remarks/>
        public DeviceEEPROMType EndPoPGetDeviceEEPROM(System.IAsyncResult asyncResult) {
            // Blocks until the EEPROM read completes, then returns its DeviceEEPROMType or
            // rethrows its failure.
            object[] results = this.EndInvoke(asyncResult);
            return ((DeviceEEPROMType)(results[0]));
        }
        
        /// <remarks/>
        public void PoPGetDeviceEEPROMAsync(DeviceEEPROMType GetDeviceEEPROMRequest) {
            // Starts the EEPROM read with a null user state.
            this.PoPGetDeviceEEPROMAsync(GetDeviceEEPROMRequest, null);
        }
        
        /// <remarks/>
        public void PoPGetDeviceEEPROMAsync(DeviceEEPROMType GetDeviceEEPROMRequest, object userState) {
            // Callback built once and reused for every later EEPROM read started this way.
            if ((this.PoPGetDeviceEEPROMOperationCompleted == null)) {
                this.PoPGetDeviceEEPROMOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPoPGetDeviceEEPROMOperationCompleted);
            }
            // Completion of this read is reported through PoPGetDeviceEEPROMCompleted.
            this.InvokeAsync("PoPGetDeviceEEPROM", new object[] {
                        GetDeviceEEPROMRequest}, this.PoPGetDeviceEEPROMOperationCompleted, userState);
        }
        
        /// <summary>
        /// Converts the base class arguments for a finished EEPROM read into
        /// PoPGetDeviceEEPROMCompletedEventArgs.
        /// </summary>
        private void OnPoPGetDeviceEEPROMOperationCompleted(object arg) {
            if ((this.PoPGetDeviceEEPROMCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.PoPGetDeviceEEPROMCompleted(this, new PoPGetDeviceEEPROMCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#GetPoPConfiguration", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("GetPoPConfigurationResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        public PoP_Configuration GetPoPConfiguration([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] object GetPoPConfigurationRequest) {
            // The request parameter is typed only as object, so nothing checks at compile time
            // what is sent. The reply is a PoP_Configuration, the same type SetPoPConfiguration
            // accepts, which allows reading a configuration, changing it and sending it back.
            object[] results = this.Invoke("GetPoPConfiguration", new object[] {
                        GetPoPConfigurationRequest});
            // An empty reply slot gives null here.
            return ((PoP_Configuration)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetPoPConfiguration(object GetPoPConfigurationRequest, System.AsyncCallback callback, object asyncState) {
            // Same request, sent without blocking; EndGetPoPConfiguration collects the result.
            return this.BeginInvoke("GetPoPConfiguration", new object[] {
                        GetPoPConfigurationRequest}, callback, asyncState);
        }
        
        /// <remarks/>
        public PoP_Configuration EndGetPoPConfiguration(System.IAsyncResult asyncResult) {
            // Waits for completion, then casts slot 0 to PoP_Configuration exactly as the blocking
            // form does.
            object[] results = this.EndInvoke(asyncResult);
            return ((PoP_Configuration)(results[0]));
        }
        
        /// <remarks/>
        public void GetPoPConfigurationAsync(object GetPoPConfigurationRequest) {
            // Convenience overload with a null user state.
            this.GetPoPConfigurationAsync(GetPoPConfigurationRequest, null);
        }
        
        /// <remarks/>
        public void GetPoPConfigurationAsync(object GetPoPConfigurationRequest, object userState) {
            // One-time creation of the completion callback for configuration reads.
            if ((this.GetPoPConfigurationOperationCompleted == null)) {
                this.GetPoPConfigurationOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPoPConfigurationOperationCompleted);
            }
            // Completion is reported through GetPoPConfigurationCompleted on the caller's
            // synchronization context.
            this.InvokeAsync("GetPoPConfiguration", new object[] {
                        GetPoPConfigurationRequest}, this.GetPoPConfigurationOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetPoPConfigurationCompleted with the finished call's results, error, cancel flag
        /// and user state.
        /// </summary>
        private void OnGetPoPConfigurationOperationCompleted(object arg) {
            if ((this.GetPoPConfigurationCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPoPConfigurationCompleted(this, new GetPoPConfigurationCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#GetPoPControl", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("GetPoPControlResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        public PoPControl GetPoPControl([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] object GetPoPControlRequest) {
            // Request typed as object; the reply is a PoPControl, the type SetPoPControl sends, so
            // a value read here can be changed and written back.
            object[] results = this.Invoke("GetPoPControl", new object[] {
                        GetPoPControlRequest});
            // The cast yields null for an empty reply slot.
            return ((PoPControl)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetPoPControl(object GetPoPControlRequest, System.AsyncCallback callback, object asyncState) {
            // Starts the control read without blocking; EndGetPoPControl finishes it.
            return this.BeginInvoke("GetPoPControl", new object[] {
                        GetPoPControlRequest}, callback, asyncState);
        }
        
        /// <remarks/>
        public PoPControl EndGetPoPControl(System.IAsyncResult asyncResult) {
            // Returns the PoPControl or rethrows the call's failure.
            object[] results = this.EndInvoke(asyncResult);
            return ((PoPControl)(results[0]));
        }
        
        /// <remarks/>
        public void GetPoPControlAsync(object GetPoPControlRequest) {
            // Starts the control read with a null user state.
            this.GetPoPControlAsync(GetPoPControlRequest, null);
        }
        
        /// <remarks/>
        public void GetPoPControlAsync(object GetPoPControlRequest, object userState) {
            // Callback created on first use and kept for later control reads.
            if ((this.GetPoPControlOperationCompleted == null)) {
                this.GetPoPControlOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPoPControlOperationCompleted);
            }
            // The control read's outcome is delivered through GetPoPControlCompleted.
            this.InvokeAsync("GetPoPControl", new object[] {
                        GetPoPControlRequest}, this.GetPoPControlOperationCompleted, userState);
        }
        
        /// <summary>
        /// Wraps the finished control read in GetPoPControlCompletedEventArgs when someone listens.
        /// </summary>
        private void OnGetPoPControlOperationCompleted(object arg) {
            if ((this.GetPoPControlCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPoPControlCompleted(this, new GetPoPControlCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#GetPoPStatus", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [return: System.Xml.Serialization.XmlElementAttribute("GetPoPStatusResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        public PoPStatus GetPoPStatus([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] object GetPoPStatusRequest) {
            // The attributes on this method are listed in a different order from some neighbours;
            // attribute order has no effect in C#, so the call is built the same way. The reply
            // deserializes to PoPStatus.
            object[] results = this.Invoke("GetPoPStatus", new object[] {
                        GetPoPStatusRequest});
            // A null slot yields a null PoPStatus, not an exception.
            return ((PoPStatus)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetPoPStatus(object GetPoPStatusRequest, System.AsyncCallback callback, object asyncState) {
            // Non-blocking status request; pair with EndGetPoPStatus.
            return this.BeginInvoke("GetPoPStatus", new object[] {
                        GetPoPStatusRequest}, callback, asyncState);
        }
        
        /// <remarks/>
        public PoPStatus EndGetPoPStatus(System.IAsyncResult asyncResult) {
            // Blocks until the status reply is in, then returns it or rethrows the failure.
            object[] results = this.EndInvoke(asyncResult);
            return ((PoPStatus)(results[0]));
        }
        
        /// <remarks/>
        public void GetPoPStatusAsync(object GetPoPStatusRequest) {
            // Starts the status request with no user state.
            this.GetPoPStatusAsync(GetPoPStatusRequest, null);
        }
        
        /// <remarks/>
        public void GetPoPStatusAsync(object GetPoPStatusRequest, object userState) {
            // The status callback is created once and then reused.
            if ((this.GetPoPStatusOperationCompleted == null)) {
                this.GetPoPStatusOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPoPStatusOperationCompleted);
            }
            // Status arrives later through GetPoPStatusCompleted.
            this.InvokeAsync("GetPoPStatus", new object[] {
                        GetPoPStatusRequest}, this.GetPoPStatusOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetPoPStatusCompleted for a finished status request if it has subscribers.
        /// </summary>
        private void OnGetPoPStatusOperationCompleted(object arg) {
            if ((this.GetPoPStatusCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPoPStatusCompleted(this, new GetPoPStatusCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#PoPMountDevice", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [return: System.Xml.Serialization.XmlElementAttribute("MountDeviceResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        public object PoPMountDevice([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] MountDeviceRequest MountDeviceRequest) {
            // Sends a MountDeviceRequest and expects a MountDeviceResponse element, whose content
            // is returned untyped.
            object[] results = this.Invoke("PoPMountDevice", new object[] {
                        MountDeviceRequest});
            // The cast to object does nothing; failures surface as exceptions from Invoke, not
            // through this value.
            return ((object)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginPoPMountDevice(MountDeviceRequest MountDeviceRequest, System.AsyncCallback callback, object asyncState) {
            // Starts the mount without blocking; EndPoPMountDevice completes it.
            return this.BeginInvoke("PoPMountDevice", new object[] {
                        MountDeviceRequest}, callback, asyncState);
        }
        
        /// <remarks/>
        public object EndPoPMountDevice(System.IAsyncResult asyncResult) {
            // Waits for the mount call, then returns its untyped reply or rethrows its failure.
            object[] results = this.EndInvoke(asyncResult);
            return ((object)(results[0]));
        }
        
        /// <remarks/>
        public void PoPMountDeviceAsync(MountDeviceRequest MountDeviceRequest) {
            // Starts the mount with a null user state.
            this.PoPMountDeviceAsync(MountDeviceRequest, null);
        }
        
        /// <remarks/>
        public void PoPMountDeviceAsync(MountDeviceRequest MountDeviceRequest, object userState) {
            // Mount callback built on first use and reused afterwards.
            if ((this.PoPMountDeviceOperationCompleted == null)) {
                this.PoPMountDeviceOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPoPMountDeviceOperationCompleted);
            }
            // The mount's outcome is reported through PoPMountDeviceCompleted.
            this.InvokeAsync("PoPMountDevice", new object[] {
                        MountDeviceRequest}, this.PoPMountDeviceOperationCompleted, userState);
        }
        
        /// <summary>
        /// Wraps a finished mount's outcome in PoPMountDeviceCompletedEventArgs.
        /// </summary>
        private void OnPoPMountDeviceOperationCompleted(object arg) {
            if ((this.PoPMountDeviceCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.PoPMountDeviceCompleted(this, new PoPMountDeviceCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#PoPReleaseDeviceChannel", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [return: System.Xml.Serialization.XmlElementAttribute("ReleaseDeviceChannelResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        public object PoPReleaseDeviceChannel([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] ReleaseDeviceChannelRequest ReleaseDeviceChannelRequest) {
            // Sends a ReleaseDeviceChannelRequest under action urn:#PoPReleaseDeviceChannel and
            // returns the untyped ReleaseDeviceChannelResponse content.
            object[] results = this.Invoke("PoPReleaseDeviceChannel", new object[] {
                        ReleaseDeviceChannelRequest});
            // No narrowing cast: callers get the reply only as object.
            return ((object)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginPoPReleaseDeviceChannel(ReleaseDeviceChannelRequest ReleaseDeviceChannelRequest, System.AsyncCallback callback, object asyncState) {
            // Non-blocking start of the channel release; finish with EndPoPReleaseDeviceChannel.
            return this.BeginInvoke("PoPReleaseDeviceChannel", new object[] {
                        ReleaseDeviceChannelRequest}, callback, asyncState);
        }
        
        /// <remarks/>
        public object EndPoPReleaseDeviceChannel(System.IAsyncResult asyncResult) {
            // Returns the untyped reply or rethrows the release failure.
            object[] results = this.EndInvoke(asyncResult);
            return ((object)(results[0]));
        }
        
        /// <remarks/>
        public void PoPReleaseDeviceChannelAsync(ReleaseDeviceChannelRequest ReleaseDeviceChannelRequest) {
            // Starts the release with a null user state.
            this.PoPReleaseDeviceChannelAsync(ReleaseDeviceChannelRequest, null);
        }
        
        /// <remarks/>
        public void PoPReleaseDeviceChannelAsync(ReleaseDeviceChannelRequest ReleaseDeviceChannelRequest, object userState) {
            // Release callback created once and stored for later calls.
            if ((this.PoPReleaseDeviceChannelOperationCompleted == null)) {
                this.PoPReleaseDeviceChannelOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPoPReleaseDeviceChannelOperationCompleted);
            }
            // The release outcome arrives through PoPReleaseDeviceChannelCompleted.
            this.InvokeAsync("PoPReleaseDeviceChannel", new object[] {
                        ReleaseDeviceChannelRequest}, this.PoPReleaseDeviceChannelOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises PoPReleaseDeviceChannelCompleted when a release call finishes and handlers exist.
        /// </summary>
        private void OnPoPReleaseDeviceChannelOperationCompleted(object arg) {
            if ((this.PoPReleaseDeviceChannelCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.PoPReleaseDeviceChannelCompleted(this, new PoPReleaseDeviceChannelCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#PoPSetDeviceEEPROM", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("SetDeviceEEPROMResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        public object PoPSetDeviceEEPROM([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] DeviceEEPROMType SetDeviceEEPROMRequest) {
            // Sends a DeviceEEPROMType, the type PoPGetDeviceEEPROM returns, as the
            // SetDeviceEEPROMRequest body element; the SetDeviceEEPROMResponse content comes back
            // untyped.
            object[] results = this.Invoke("PoPSetDeviceEEPROM", new object[] {
                        SetDeviceEEPROMRequest});
            // The untyped reply is returned as is; a fault is raised by Invoke as an exception.
            return ((object)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginPoPSetDeviceEEPROM(DeviceEEPROMType SetDeviceEEPROMRequest, System.AsyncCallback callback, object asyncState) {
            // Starts the EEPROM write without blocking; EndPoPSetDeviceEEPROM finishes it.
            return this.BeginInvoke("PoPSetDeviceEEPROM", new object[] {
                        SetDeviceEEPROMRequest}, callback, asyncState);
        }
        
        /// <remarks/>
        public object EndPoPSetDeviceEEPROM(System.IAsyncResult asyncResult) {
            // Waits for the write and returns its reply or rethrows its failure.
            object[] results = this.EndInvoke(asyncResult);
            return ((object)(results[0]));
        }
        
        /// <remarks/>
        public void PoPSetDeviceEEPROMAsync(DeviceEEPROMType SetDeviceEEPROMRequest) {
            // Starts the write with a null user state.
            this.PoPSetDeviceEEPROMAsync(SetDeviceEEPROMRequest, null);
        }
        
        /// <remarks/>
        public void PoPSetDeviceEEPROMAsync(DeviceEEPROMType SetDeviceEEPROMRequest, object userState) {
            // Write callback created on first use and reused for later writes.
            if ((this.PoPSetDeviceEEPROMOperationCompleted == null)) {
                this.PoPSetDeviceEEPROMOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPoPSetDeviceEEPROMOperationCompleted);
            }
            // The write's outcome is delivered through PoPSetDeviceEEPROMCompleted.
            this.InvokeAsync("PoPSetDeviceEEPROM", new object[] {
                        SetDeviceEEPROMRequest}, this.PoPSetDeviceEEPROMOperationCompleted, userState);
        }
        
        /// <summary>
        /// Wraps a finished EEPROM write in PoPSetDeviceEEPROMCompletedEventArgs.
        /// </summary>
        private void OnPoPSetDeviceEEPROMOperationCompleted(object arg) {
            if ((this.PoPSetDeviceEEPROMCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.PoPSetDeviceEEPROMCompleted(this, new PoPSetDeviceEEPROMCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#PoPSetLED", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [return: System.Xml.Serialization.XmlElementAttribute("SetLEDResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        public object PoPSetLED([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] SetLEDRequest SetLEDRequest) {
            // Sends a SetLEDRequest and returns the untyped SetLEDResponse content.
            object[] results = this.Invoke("PoPSetLED", new object[] {
                        SetLEDRequest});
            // Slot 0 holds the single bare return value.
            return ((object)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginPoPSetLED(SetLEDRequest SetLEDRequest, System.AsyncCallback callback, object asyncState) {
            // Non-blocking LED request; pair with EndPoPSetLED.
            return this.BeginInvoke("PoPSetLED", new object[] {
                        SetLEDRequest}, callback, asyncState);
        }
        
        /// <remarks/>
        public object EndPoPSetLED(System.IAsyncResult asyncResult) {
            // Returns the reply or rethrows the LED call's failure.
            object[] results = this.EndInvoke(asyncResult);
            return ((object)(results[0]));
        }
        
        /// <remarks/>
        public void PoPSetLEDAsync(SetLEDRequest SetLEDRequest) {
            // Starts the LED call with a null user state.
            this.PoPSetLEDAsync(SetLEDRequest, null);
        }
        
        /// <remarks/>
        public void PoPSetLEDAsync(SetLEDRequest SetLEDRequest, object userState) {
            // LED callback built once and reused.
            if ((this.PoPSetLEDOperationCompleted == null)) {
                this.PoPSetLEDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPoPSetLEDOperationCompleted);
            }
            // The LED call's outcome comes back through PoPSetLEDCompleted.
            this.InvokeAsync("PoPSetLED", new object[] {
                        SetLEDRequest}, this.PoPSetLEDOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises PoPSetLEDCompleted for a finished LED call if anyone listens.
        /// </summary>
        private void OnPoPSetLEDOperationCompleted(object arg) {
            if ((this.PoPSetLEDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.PoPSetLEDCompleted(this, new PoPSetLEDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#SetPoPConfiguration", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("SetPoPConfigurationResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        public object SetPoPConfiguration([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] PoP_Configuration SetPoPConfigurationRequest) {
            // Sends a PoP_Configuration, such as one read through GetPoPConfiguration, and returns
            // the untyped SetPoPConfigurationResponse content.
            object[] results = this.Invoke("SetPoPConfiguration", new object[] {
                        SetPoPConfigurationRequest});
            // Only success or an exception carries meaning to the caller; the value itself is
            // untyped.
            return ((object)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSetPoPConfiguration(PoP_Configuration SetPoPConfigurationRequest, System.AsyncCallback callback, object asyncState) {
            // Starts the configuration write without blocking; EndSetPoPConfiguration completes
            // it.
            return this.BeginInvoke("SetPoPConfiguration", new object[] {
                        SetPoPConfigurationRequest}, callback, asyncState);
        }
        
        /// <remarks/>
        public object EndSetPoPConfiguration(System.IAsyncResult asyncResult) {
            // Waits for the configuration write and returns its reply or rethrows its failure.
            object[] results = this.EndInvoke(asyncResult);
            return ((object)(results[0]));
        }
        
        /// <remarks/>
        public void SetPoPConfigurationAsync(PoP_Configuration SetPoPConfigurationRequest) {
            // Starts the configuration write with a null user state.
            this.SetPoPConfigurationAsync(SetPoPConfigurationRequest, null);
        }
        
        /// <remarks/>
        public void SetPoPConfigurationAsync(PoP_Configuration SetPoPConfigurationRequest, object userState) {
            // Callback created once for configuration writes and kept in its field.
            if ((this.SetPoPConfigurationOperationCompleted == null)) {
                this.SetPoPConfigurationOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetPoPConfigurationOperationCompleted);
            }
            // The configuration write's outcome is reported through SetPoPConfigurationCompleted.
            this.InvokeAsync("SetPoPConfiguration", new object[] {
                        SetPoPConfigurationRequest}, this.SetPoPConfigurationOperationCompleted, userState);
        }
        
        /// <summary>
        /// Wraps a finished configuration write in SetPoPConfigurationCompletedEventArgs.
        /// </summary>
        private void OnSetPoPConfigurationOperationCompleted(object arg) {
            if ((this.SetPoPConfigurationCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SetPoPConfigurationCompleted(this, new SetPoPConfigurationCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#SetPoPControl", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("SetPoPControlResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        public object SetPoPControl([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] PoPControl SetPoPControlRequest) {
            // Blocking write of a PoPControl, the type GetPoPControl returns, under action
            // urn:#SetPoPControl with the RequestHeaderValue header.
            object[] results = this.Invoke("SetPoPControl", new object[] {
                        SetPoPControlRequest});
            // The SetPoPControlResponse content is returned untyped.
            return ((object)(results[0]));
        }
    }
}
