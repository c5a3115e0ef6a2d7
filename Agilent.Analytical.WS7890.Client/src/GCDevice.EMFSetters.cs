/*
 * Sends the operations in this group as SOAP document-literal requests and offers four ways to
 * call each one: a blocking method, a Begin/End pair built on IAsyncResult, and an event-based
 * Async method whose outcome arrives through a matching Completed event. Every variant passes
 * through the SoapHttpClientProtocol base class. The base class serializes the single argument as
 * the bare body element, attaches the RequestHeaderValue header and returns the response as an
 * object array whose first slot is the result. The event-based path creates one SendOrPostCallback
 * per operation the first time it is needed, keeps it in a field and reuses it. That callback
 * copies the base class's InvokeCompletedEventArgs into an operation-specific args type and raises
 * the event. Operations answered with a BooleanDataType element unbox the result to bool, and the
 * rest return it as an untyped object.
 */
namespace Agilent.Analytical.WS7890.Client {
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;

    public partial class GCDevice : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public void ResetEMFAsync(_EMF_ID_Type[] ResetEMF_Request) {
            // Passes a null userState, so the ResetEMFCompleted handler sees null in UserState and
            // cannot tell this call apart from any other call made through this overload.
            this.ResetEMFAsync(ResetEMF_Request, null);
        }
        
        /// <remarks/>
        public void ResetEMFAsync(_EMF_ID_Type[] ResetEMF_Request, object userState) {
            // The delegate is created only on the first asynchronous call and stored in the field,
            // so later calls reuse the same callback instead of allocating a new one.
            if ((this.ResetEMFOperationCompleted == null)) {
                this.ResetEMFOperationCompleted = new System.Threading.SendOrPostCallback(this.OnResetEMFOperationCompleted);
            }
            // InvokeAsync returns immediately, and the name string selects which operation's SOAP
            // metadata is used. The array carries the one bare body argument, and when the call
            // finishes the stored callback is posted through the caller's synchronization context
            // with userState attached.
            this.InvokeAsync("ResetEMF", new object[] {
                        ResetEMF_Request}, this.ResetEMFOperationCompleted, userState);
        }
        
        /// <summary>
        /// Receives the InvokeCompletedEventArgs that the base class builds when the asynchronous
        /// ResetEMF request finishes, whether it succeeded, failed or was cancelled.
        /// </summary>
        private void OnResetEMFOperationCompleted(object arg) {
            // With no subscribers the outcome is discarded, including any error, and nothing is
            // thrown to the code that started the call.
            if ((this.ResetEMFCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // A failed request arrives here with Error set instead of as a thrown exception.
                // Handlers must check Error and Cancelled before they read the result from the
                // typed args.
                this.ResetEMFCompleted(this, new ResetEMFCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#SendKeystrokes", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("SendKeystrokesResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        public object SendKeystrokes([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] string Keystrokes) {
            // Blocks the calling thread until the response is read. Transport failures and SOAP
            // faults come out of Invoke as exceptions, and the RequestHeaderValue header is added
            // to the request because of the SoapHeader attribute.
            object[] results = this.Invoke("SendKeystrokes", new object[] {
                        Keystrokes});
            // With the Bare parameter style the response body holds a single element, so the
            // return value sits at index zero. The cast to object changes nothing, and callers
            // receive whatever the serializer produced for SendKeystrokesResponse.
            return ((object)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSendKeystrokes(string Keystrokes, System.AsyncCallback callback, object asyncState) {
            // Starts the request and returns at once. The callback receives the returned
            // IAsyncResult, and asyncState travels in its AsyncState property for the callback to
            // read.
            return this.BeginInvoke("SendKeystrokes", new object[] {
                        Keystrokes}, callback, asyncState);
        }
        
        /// <remarks/>
        public object EndSendKeystrokes(System.IAsyncResult asyncResult) {
            // Needs the IAsyncResult that BeginSendKeystrokes returned. It waits if the request is
            // still running and rethrows any failure, so the errors that Invoke would throw
            // surface here instead.
            object[] results = this.EndInvoke(asyncResult);
            return ((object)(results[0]));
        }
        
        /// <remarks/>
        public void SendKeystrokesAsync(string Keystrokes) {
            // Uses a null userState. Call the two-argument overload when the completion handler
            // must know which keystroke request finished or when a specific call may need to be
            // cancelled.
            this.SendKeystrokesAsync(Keystrokes, null);
        }
        
        /// <remarks/>
        public void SendKeystrokesAsync(string Keystrokes, object userState) {
            // This callback is separate from the one stored for ResetEMF, so each operation raises
            // only its own Completed event.
            if ((this.SendKeystrokesOperationCompleted == null)) {
                this.SendKeystrokesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSendKeystrokesOperationCompleted);
            }
            // The keystroke string is the entire request body, so a null value is handed to the
            // serializer as it is, with no check here.
            this.InvokeAsync("SendKeystrokes", new object[] {
                        Keystrokes}, this.SendKeystrokesOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs on the context captured when SendKeystrokesAsync was called, so a handler started
        /// from a UI thread can update the UI directly.
        /// </summary>
        private void OnSendKeystrokesOperationCompleted(object arg) {
            if ((this.SendKeystrokesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // SendKeystrokesCompletedEventArgs wraps the raw results array, and a handler that
                // reads the result after a failure is given Error rather than a value.
                this.SendKeystrokesCompleted(this, new SendKeystrokesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#SetClock", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("SetClockResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        public object SetClock([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] System.DateTime SetClockRequest) {
            // The XML serializer writes the DateTime as an xs:dateTime value, and its Kind decides
            // whether a zone designator is written. For example, a Utc value ends in Z and an
            // Unspecified value has no offset.
            object[] results = this.Invoke("SetClock", new object[] {
                        SetClockRequest});
            // The response element is SetClockResponse and it is returned untyped. A caller that
            // needs its contents must cast it.
            return ((object)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSetClock(System.DateTime SetClockRequest, System.AsyncCallback callback, object asyncState) {
            // The same DateTime serialization applies as in SetClock, because only the way the
            // response is waited for differs.
            return this.BeginInvoke("SetClock", new object[] {
                        SetClockRequest}, callback, asyncState);
        }
        
        /// <remarks/>
        public object EndSetClock(System.IAsyncResult asyncResult) {
            // Rethrows any fault from the request. Pair it with exactly one BeginSetClock result
            // and call it once.
            object[] results = this.EndInvoke(asyncResult);
            return ((object)(results[0]));
        }
        
        /// <remarks/>
        public void SetClockAsync(System.DateTime SetClockRequest) {
            // Null userState means SetClockCompleted handlers cannot tell overlapping clock
            // requests apart.
            this.SetClockAsync(SetClockRequest, null);
        }
        
        /// <remarks/>
        public void SetClockAsync(System.DateTime SetClockRequest, object userState) {
            // The stored callback is created only on the first call, because later calls find the
            // field already set.
            if ((this.SetClockOperationCompleted == null)) {
                this.SetClockOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetClockOperationCompleted);
            }
            // The DateTime is boxed into the argument array, and the base class serializes it when
            // it writes the request.
            this.InvokeAsync("SetClock", new object[] {
                        SetClockRequest}, this.SetClockOperationCompleted, userState);
        }
        
        /// <summary>
        /// Converts the generic completion data into SetClockCompletedEventArgs for subscribers.
        /// </summary>
        private void OnSetClockOperationCompleted(object arg) {
            // The null check keeps a completion with no subscribers from throwing a
            // NullReferenceException on the posting context.
            if ((this.SetClockCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SetClockCompleted(this, new SetClockCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#SetColumnCalibration", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("SetColumnCalibrationResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        public object SetColumnCalibration([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] CalibrationInfo SetColumnCalibrationRequest) {
            // The CalibrationInfo object is serialized through its public members while Invoke
            // runs, so the request reflects the object's state at the moment of the call.
            object[] results = this.Invoke("SetColumnCalibration", new object[] {
                        SetColumnCalibrationRequest});
            // The result is the deserialized SetColumnCalibrationResponse element passed back
            // untyped, and this method does not interpret it.
            return ((object)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSetColumnCalibration(CalibrationInfo SetColumnCalibrationRequest, System.AsyncCallback callback, object asyncState) {
            // Returns the base class's IAsyncResult. Hand it unchanged to EndSetColumnCalibration
            // to collect the result or the exception.
            return this.BeginInvoke("SetColumnCalibration", new object[] {
                        SetColumnCalibrationRequest}, callback, asyncState);
        }
        
        /// <remarks/>
        public object EndSetColumnCalibration(System.IAsyncResult asyncResult) {
            // Blocks until the matching BeginSetColumnCalibration request completes, then takes
            // slot zero as the single return value.
            object[] results = this.EndInvoke(asyncResult);
            return ((object)(results[0]));
        }
        
        /// <remarks/>
        public void SetColumnCalibrationAsync(CalibrationInfo SetColumnCalibrationRequest) {
            // Forwards with null userState to the overload that does the work.
            this.SetColumnCalibrationAsync(SetColumnCalibrationRequest, null);
        }
        
        /// <remarks/>
        public void SetColumnCalibrationAsync(CalibrationInfo SetColumnCalibrationRequest, object userState) {
            // The first asynchronous call creates the delegate bound to
            // OnSetColumnCalibrationOperationCompleted. Later calls reuse it, so every completion
            // of this operation goes through that one method.
            if ((this.SetColumnCalibrationOperationCompleted == null)) {
                this.SetColumnCalibrationOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetColumnCalibrationOperationCompleted);
            }
            // userState is stored with the pending call and comes back unchanged in the event
            // args, which lets one handler tell several calibration requests apart.
            this.InvokeAsync("SetColumnCalibration", new object[] {
                        SetColumnCalibrationRequest}, this.SetColumnCalibrationOperationCompleted, userState);
        }
        
        /// <summary>
        /// Called with the base class's completion data for a SetColumnCalibration request.
        /// </summary>
        private void OnSetColumnCalibrationOperationCompleted(object arg) {
            if ((this.SetColumnCalibrationCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState are handed over in that order to the
                // typed args constructor.
                this.SetColumnCalibrationCompleted(this, new SetColumnCalibrationCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#SetColumnInfo", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("SetColumnInfoResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        public object SetColumnInfo([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] ColumnBarcodeData SetColumnInfoRequest) {
            // ColumnBarcodeData is written as the bare body element, with no wrapper element named
            // after the operation.
            object[] results = this.Invoke("SetColumnInfo", new object[] {
                        SetColumnInfoRequest});
            // Slot zero holds the deserialized SetColumnInfoResponse. The cast to object keeps the
            // raw serializer output.
            return ((object)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSetColumnInfo(ColumnBarcodeData SetColumnInfoRequest, System.AsyncCallback callback, object asyncState) {
            // The parameter array has one entry because the bare style allows exactly one body
            // part per request.
            return this.BeginInvoke("SetColumnInfo", new object[] {
                        SetColumnInfoRequest}, callback, asyncState);
        }
        
        /// <remarks/>
        public object EndSetColumnInfo(System.IAsyncResult asyncResult) {
            // Exceptions raised during the request surface here rather than in BeginSetColumnInfo.
            object[] results = this.EndInvoke(asyncResult);
            return ((object)(results[0]));
        }
        
        /// <remarks/>
        public void SetColumnInfoAsync(ColumnBarcodeData SetColumnInfoRequest) {
            // Null userState is attached, so the event args carry no caller-defined token.
            this.SetColumnInfoAsync(SetColumnInfoRequest, null);
        }
        
        /// <remarks/>
        public void SetColumnInfoAsync(ColumnBarcodeData SetColumnInfoRequest, object userState) {
            // Sets up the shared completion callback on first use, as the other Async methods in
            // this class do.
            if ((this.SetColumnInfoOperationCompleted == null)) {
                this.SetColumnInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetColumnInfoOperationCompleted);
            }
            // The stored callback is passed to the base class, which calls it once the response or
            // the error is available.
            this.InvokeAsync("SetColumnInfo", new object[] {
                        SetColumnInfoRequest}, this.SetColumnInfoOperationCompleted, userState);
        }
        
        /// <summary>
        /// Dispatches the finished SetColumnInfo request to the SetColumnInfoCompleted event.
        /// </summary>
        private void OnSetColumnInfoOperationCompleted(object arg) {
            if ((this.SetColumnInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Error is set when the request failed. In that case the results array passed
                // along is not meant to be read.
                this.SetColumnInfoCompleted(this, new SetColumnInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#SetCPFLabel", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("SetCPFLabelResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        public object SetCPFLabel([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] SetCPFLabelRequest SetCPFLabelRequest) {
            // Inside these methods the identifier SetCPFLabelRequest names the parameter, which
            // hides the type of the same name. It is the argument object that goes into the array.
            object[] results = this.Invoke("SetCPFLabel", new object[] {
                        SetCPFLabelRequest});
            // Returns the SetCPFLabelResponse element untyped, exactly as deserialized.
            return ((object)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSetCPFLabel(SetCPFLabelRequest SetCPFLabelRequest, System.AsyncCallback callback, object asyncState) {
            // The asyncState argument is carried through the IAsyncResult for the callback to
            // read, and it does not become part of the request.
            return this.BeginInvoke("SetCPFLabel", new object[] {
                        SetCPFLabelRequest}, callback, asyncState);
        }
        
        /// <remarks/>
        public object EndSetCPFLabel(System.IAsyncResult asyncResult) {
            // Blocks if the request has not finished, then returns slot zero or rethrows the
            // request's failure.
            object[] results = this.EndInvoke(asyncResult);
            return ((object)(results[0]));
        }
        
        /// <remarks/>
        public void SetCPFLabelAsync(SetCPFLabelRequest SetCPFLabelRequest) {
            // A null userState leaves SetCPFLabelCompleted handlers without a token to match
            // replies to requests.
            this.SetCPFLabelAsync(SetCPFLabelRequest, null);
        }
        
        /// <remarks/>
        public void SetCPFLabelAsync(SetCPFLabelRequest SetCPFLabelRequest, object userState) {
            // Creates the delegate only when the field is still null, so every SetCPFLabel
            // completion shares one callback instance.
            if ((this.SetCPFLabelOperationCompleted == null)) {
                this.SetCPFLabelOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetCPFLabelOperationCompleted);
            }
            // Starts the request without blocking, and the result is delivered only through the
            // SetCPFLabelCompleted event.
            this.InvokeAsync("SetCPFLabel", new object[] {
                        SetCPFLabelRequest}, this.SetCPFLabelOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion target for SetCPFLabelAsync, called with the base class's
        /// InvokeCompletedEventArgs.
        /// </summary>
        private void OnSetCPFLabelOperationCompleted(object arg) {
            if ((this.SetCPFLabelCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The typed args expose the same four values the base class produced, so a
                // cancelled call shows Cancelled set instead of a result.
                this.SetCPFLabelCompleted(this, new SetCPFLabelCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#SetDefaultThreshold", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("BooleanDataType", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        public bool SetDefaultThreshold([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] SetDefaultThresholdRequest SetDefaultThresholdRequest) {
            // The response element is BooleanDataType. As with SetCPFLabel, the parameter name
            // hides its own type inside the method.
            object[] results = this.Invoke("SetDefaultThreshold", new object[] {
                        SetDefaultThresholdRequest});
            // Unboxing to bool requires slot zero to hold a boxed Boolean. Any other content makes
            // the cast throw instead of returning false.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSetDefaultThreshold(SetDefaultThresholdRequest SetDefaultThresholdRequest, System.AsyncCallback callback, object asyncState) {
            // Begins the request. The bool result is available only through
            // EndSetDefaultThreshold.
            return this.BeginInvoke("SetDefaultThreshold", new object[] {
                        SetDefaultThresholdRequest}, callback, asyncState);
        }
        
        /// <remarks/>
        public bool EndSetDefaultThreshold(System.IAsyncResult asyncResult) {
            // Applies the same bool unboxing as the synchronous method once the matching request
            // has finished.
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void SetDefaultThresholdAsync(SetDefaultThresholdRequest SetDefaultThresholdRequest) {
            // Uses null userState for callers that start only one threshold request at a time.
            this.SetDefaultThresholdAsync(SetDefaultThresholdRequest, null);
        }
        
        /// <remarks/>
        public void SetDefaultThresholdAsync(SetDefaultThresholdRequest SetDefaultThresholdRequest, object userState) {
            // The first call creates the callback, and later calls reuse the instance held in the
            // field.
            if ((this.SetDefaultThresholdOperationCompleted == null)) {
                this.SetDefaultThresholdOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetDefaultThresholdOperationCompleted);
            }
            // The result is not returned here; it is reached through the
            // SetDefaultThresholdCompleted event args.
            this.InvokeAsync("SetDefaultThreshold", new object[] {
                        SetDefaultThresholdRequest}, this.SetDefaultThresholdOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs when the SetDefaultThreshold request finishes, whether it succeeded or failed.
        /// </summary>
        private void OnSetDefaultThresholdOperationCompleted(object arg) {
            if ((this.SetDefaultThresholdCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The bool result stays boxed inside Results until the typed args read it.
                this.SetDefaultThresholdCompleted(this, new SetDefaultThresholdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#SetEMF", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("BooleanDataType", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        public bool SetEMF([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] EMF_ParameterArgs EMF_Parameter) {
            // Sends one EMF_ParameterArgs object as the body and expects a BooleanDataType reply.
            object[] results = this.Invoke("SetEMF", new object[] {
                        EMF_Parameter});
            // A reply that does not deserialize to a Boolean makes this unboxing throw, so callers
            // get an exception rather than a default value.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSetEMF(EMF_ParameterArgs EMF_Parameter, System.AsyncCallback callback, object asyncState) {
            // The request starts here, and any fault is deferred until EndSetEMF is called.
            return this.BeginInvoke("SetEMF", new object[] {
                        EMF_Parameter}, callback, asyncState);
        }
        
        /// <remarks/>
        public bool EndSetEMF(System.IAsyncResult asyncResult) {
            // Unboxes slot zero exactly as SetEMF does, after the request tied to asyncResult has
            // completed.
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void SetEMFAsync(EMF_ParameterArgs EMF_Parameter) {
            // Uses null userState, so SetEMFCompleted handlers cannot tell apart concurrent calls
            // made through this overload.
            this.SetEMFAsync(EMF_Parameter, null);
        }
        
        /// <remarks/>
        public void SetEMFAsync(EMF_ParameterArgs EMF_Parameter, object userState) {
            // Creates the callback the first time it is needed, as the other Async methods in this
            // class do.
            if ((this.SetEMFOperationCompleted == null)) {
                this.SetEMFOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetEMFOperationCompleted);
            }
            // userState is returned in the event args and can also identify this call to
            // CancelAsync.
            this.InvokeAsync("SetEMF", new object[] {
                        EMF_Parameter}, this.SetEMFOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion target for SetEMFAsync.
        /// </summary>
        private void OnSetEMFOperationCompleted(object arg) {
            if ((this.SetEMFCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Forwards the outcome, so subscribers read the bool result or Error from
                // SetEMFCompletedEventArgs.
                this.SetEMFCompleted(this, new SetEMFCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#SetEMF_ErrorThreshold", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("BooleanDataType", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        public bool SetEMF_ErrorThreshold([System.Xml.Serialization.XmlArrayAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] [System.Xml.Serialization.XmlArrayItemAttribute("EMF_Threshold", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)] EMF_ThresholdParameterArgs[] SetEMF_ErrorThresholdRequest) {
            // The whole array goes out as one wrapper element holding an unqualified EMF_Threshold
            // child per entry, and the items are declared non-nullable, so no xsi:nil children are
            // written. For example, two entries produce one wrapper element with two EMF_Threshold
            // children.
            object[] results = this.Invoke("SetEMF_ErrorThreshold", new object[] {
                        SetEMF_ErrorThresholdRequest});
            // A true or false reply is unboxed from slot zero. The value comes from the reply and
            // is not checked here.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSetEMF_ErrorThreshold(EMF_ThresholdParameterArgs[] SetEMF_ErrorThresholdRequest, System.AsyncCallback callback, object asyncState) {
            // The array is wrapped in a one-element object array, so the whole threshold list is a
            // single body part.
            return this.BeginInvoke("SetEMF_ErrorThreshold", new object[] {
                        SetEMF_ErrorThresholdRequest}, callback, asyncState);
        }
        
        /// <remarks/>
        public bool EndSetEMF_ErrorThreshold(System.IAsyncResult asyncResult) {
            // Returns the unboxed bool once the request from BeginSetEMF_ErrorThreshold completes,
            // or rethrows its failure.
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void SetEMF_ErrorThresholdAsync(EMF_ThresholdParameterArgs[] SetEMF_ErrorThresholdRequest) {
            // Uses null userState, so the completion handler gets no token for this list of
            // thresholds.
            this.SetEMF_ErrorThresholdAsync(SetEMF_ErrorThresholdRequest, null);
        }
        
        /// <remarks/>
        public void SetEMF_ErrorThresholdAsync(EMF_ThresholdParameterArgs[] SetEMF_ErrorThresholdRequest, object userState) {
            // Creates the callback on first use and keeps it in the field for reuse.
            if ((this.SetEMF_ErrorThresholdOperationCompleted == null)) {
                this.SetEMF_ErrorThresholdOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetEMF_ErrorThresholdOperationCompleted);
            }
            // The array is serialized when the base class writes the request.
            this.InvokeAsync("SetEMF_ErrorThreshold", new object[] {
                        SetEMF_ErrorThresholdRequest}, this.SetEMF_ErrorThresholdOperationCompleted, userState);
        }
        
        /// <summary>
        /// Handles completion of an error-threshold update by raising
        /// SetEMF_ErrorThresholdCompleted.
        /// </summary>
        private void OnSetEMF_ErrorThresholdOperationCompleted(object arg) {
            if ((this.SetEMF_ErrorThresholdCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Subscribers find the bool outcome in Results, or the failure in Error.
                this.SetEMF_ErrorThresholdCompleted(this, new SetEMF_ErrorThresholdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#SetEMF_Status", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("BooleanDataType", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        public bool SetEMF_Status([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] EMF_Status SetEMF_StatusRequest) {
            // EMF_Status is the single bare body element, and a BooleanDataType element is
            // expected in the reply.
            object[] results = this.Invoke("SetEMF_Status", new object[] {
                        SetEMF_StatusRequest});
            // The result is the unboxed reply value. The cast throws if slot zero holds anything
            // other than a Boolean.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSetEMF_Status(EMF_Status SetEMF_StatusRequest, System.AsyncCallback callback, object asyncState) {
            // The Begin form sends the same body as SetEMF_Status, and only the way the call is
            // waited for changes.
            return this.BeginInvoke("SetEMF_Status", new object[] {
                        SetEMF_StatusRequest}, callback, asyncState);
        }
        
        /// <remarks/>
        public bool EndSetEMF_Status(System.IAsyncResult asyncResult) {
            // Collects the bool result of the status update or rethrows its failure.
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void SetEMF_StatusAsync(EMF_Status SetEMF_StatusRequest) {
            // Forwards with null userState.
            this.SetEMF_StatusAsync(SetEMF_StatusRequest, null);
        }
        
        /// <remarks/>
        public void SetEMF_StatusAsync(EMF_Status SetEMF_StatusRequest, object userState) {
            // The first status update made through the Async form creates the callback, and later
            // updates reuse it.
            if ((this.SetEMF_StatusOperationCompleted == null)) {
                this.SetEMF_StatusOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetEMF_StatusOperationCompleted);
            }
            // Returns immediately, and SetEMF_StatusCompleted reports the outcome later.
            this.InvokeAsync("SetEMF_Status", new object[] {
                        SetEMF_StatusRequest}, this.SetEMF_StatusOperationCompleted, userState);
        }
        
        /// <summary>
        /// Called when a SetEMF_Status request finishes.
        /// </summary>
        private void OnSetEMF_StatusOperationCompleted(object arg) {
            if ((this.SetEMF_StatusCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Copies the four completion values into SetEMF_StatusCompletedEventArgs and
                // raises the event.
                this.SetEMF_StatusCompleted(this, new SetEMF_StatusCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#SetWarningThreshold", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("BooleanDataType", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        public bool SetEMF_WarningThreshold([System.Xml.Serialization.XmlArrayAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] [System.Xml.Serialization.XmlArrayItemAttribute("EMF_Threshold", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)] EMF_ThresholdParameterArgs[] SetEMF_WarningThresholdRequest) {
            // The SOAPAction sent comes from the attribute and differs from this method's name.
            // The string given to Invoke must match this method's own name so the base class can
            // find those attributes, so renaming the method means changing the string too.
            object[] results = this.Invoke("SetEMF_WarningThreshold", new object[] {
                        SetEMF_WarningThresholdRequest});
            // Unboxes the BooleanDataType reply from slot zero, as the error-threshold method
            // does.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSetEMF_WarningThreshold(EMF_ThresholdParameterArgs[] SetEMF_WarningThresholdRequest, System.AsyncCallback callback, object asyncState) {
            // Uses the same operation name string as the synchronous method, so it must be updated
            // together with that method's name.
            return this.BeginInvoke("SetEMF_WarningThreshold", new object[] {
                        SetEMF_WarningThresholdRequest}, callback, asyncState);
        }
        
        /// <remarks/>
        public bool EndSetEMF_WarningThreshold(System.IAsyncResult asyncResult) {
            // Returns the unboxed bool for the warning-threshold request tied to asyncResult.
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void SetEMF_WarningThresholdAsync(EMF_ThresholdParameterArgs[] SetEMF_WarningThresholdRequest) {
            // Passes null userState, so the handler gets no token to identify this threshold list.
            this.SetEMF_WarningThresholdAsync(SetEMF_WarningThresholdRequest, null);
        }
        
        /// <remarks/>
        public void SetEMF_WarningThresholdAsync(EMF_ThresholdParameterArgs[] SetEMF_WarningThresholdRequest, object userState) {
            // Creates the completion delegate once and then reuses it.
            if ((this.SetEMF_WarningThresholdOperationCompleted == null)) {
                this.SetEMF_WarningThresholdOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetEMF_WarningThresholdOperationCompleted);
            }
            // The name string identifies this proxy operation rather than the SOAPAction value in
            // the attribute.
            this.InvokeAsync("SetEMF_WarningThreshold", new object[] {
                        SetEMF_WarningThresholdRequest}, this.SetEMF_WarningThresholdOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion target for SetEMF_WarningThresholdAsync.
        /// </summary>
        private void OnSetEMF_WarningThresholdOperationCompleted(object arg) {
            if ((this.SetEMF_WarningThresholdCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises SetEMF_WarningThresholdCompleted with the outcome, the error if there was
                // one, and the caller's userState.
                this.SetEMF_WarningThresholdCompleted(this, new SetEMF_WarningThresholdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#SetHeadspace", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("SetHeadspaceResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        public object SetHeadspace([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] HeadspaceConfiguration SetHeadspaceRequest) {
            // HeadspaceConfiguration is written as the bare body element, and the reply is a
            // SetHeadspaceResponse element.
            object[] results = this.Invoke("SetHeadspace", new object[] {
                        SetHeadspaceRequest});
            // Returns the deserialized reply untyped. Interpreting it is left to the caller.
            return ((object)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSetHeadspace(HeadspaceConfiguration SetHeadspaceRequest, System.AsyncCallback callback, object asyncState) {
            // The request starts here, and any failure appears only when EndSetHeadspace is
            // called.
            return this.BeginInvoke("SetHeadspace", new object[] {
                        SetHeadspaceRequest}, callback, asyncState);
        }
        
        /// <remarks/>
        public object EndSetHeadspace(System.IAsyncResult asyncResult) {
            // Blocks until the matching request ends, then returns slot zero.
            object[] results = this.EndInvoke(asyncResult);
            return ((object)(results[0]));
        }
        
        /// <remarks/>
        public void SetHeadspaceAsync(HeadspaceConfiguration SetHeadspaceRequest) {
            // Uses null userState for a single headspace update.
            this.SetHeadspaceAsync(SetHeadspaceRequest, null);
        }
        
        /// <remarks/>
        public void SetHeadspaceAsync(HeadspaceConfiguration SetHeadspaceRequest, object userState) {
            // Builds the callback on the first asynchronous headspace call and stores it for later
            // calls.
            if ((this.SetHeadspaceOperationCompleted == null)) {
                this.SetHeadspaceOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetHeadspaceOperationCompleted);
            }
            // The result arrives only through SetHeadspaceCompleted.
            this.InvokeAsync("SetHeadspace", new object[] {
                        SetHeadspaceRequest}, this.SetHeadspaceOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs when a SetHeadspace request finishes.
        /// </summary>
        private void OnSetHeadspaceOperationCompleted(object arg) {
            if ((this.SetHeadspaceCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Subscribers must check Error before they use the result in
                // SetHeadspaceCompletedEventArgs.
                this.SetHeadspaceCompleted(this, new SetHeadspaceCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#SetHostReadiness", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("SetHostReadinessResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        public object SetHostReadiness([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] Readiness SetHostReadinessRequest) {
            // Sends the Readiness value as the bare body element. Like the other calls, it carries
            // the RequestHeaderValue header.
            object[] results = this.Invoke("SetHostReadiness", new object[] {
                        SetHostReadinessRequest});
            // Returns the SetHostReadinessResponse element untyped.
            return ((object)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSetHostReadiness(Readiness SetHostReadinessRequest, System.AsyncCallback callback, object asyncState) {
            // Starts the readiness request and returns an IAsyncResult for EndSetHostReadiness.
            return this.BeginInvoke("SetHostReadiness", new object[] {
                        SetHostReadinessRequest}, callback, asyncState);
        }
        
        /// <remarks/>
        public object EndSetHostReadiness(System.IAsyncResult asyncResult) {
            // Rethrows any failure of the request, or returns slot zero once it has completed.
            object[] results = this.EndInvoke(asyncResult);
            return ((object)(results[0]));
        }
        
        /// <remarks/>
        public void SetHostReadinessAsync(Readiness SetHostReadinessRequest) {
            // Forwards with a null userState, so readiness completions started here cannot be told
            // apart by token.
            this.SetHostReadinessAsync(SetHostReadinessRequest, null);
        }
    }
}
