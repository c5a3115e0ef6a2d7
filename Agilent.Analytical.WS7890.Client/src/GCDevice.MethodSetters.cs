/*
 * Gives the GCDevice SOAP client its setter operations. Each one sends a single request object as
 * the whole body of a document-literal SOAP message and reads back one response element. Every
 * operation has up to three forms over the same wire call: a blocking call on Invoke, a Begin/End
 * pair on BeginInvoke and EndInvoke, and an event-based Async form on InvokeAsync. The event form
 * keeps one lazily created SendOrPostCallback field per operation. That callback routes completion
 * to a private handler, which wraps the base class's InvokeCompletedEventArgs in an
 * operation-specific args type and raises the matching Completed event. The string passed to each
 * base call must match the C# method carrying the SOAP attributes, because the base class looks
 * the operation up by that name.
 */
namespace Agilent.Analytical.WS7890.Client {
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;
    using System.Web.Services;
    using System.ComponentModel;

    
    public partial class GCDevice : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public void SetHostReadinessAsync(Readiness SetHostReadinessRequest, object userState) {
            // The completion delegate is built on the first Async call and kept in the field, so
            // later calls reuse one SendOrPostCallback instead of allocating a new one per
            // request.
            if ((this.SetHostReadinessOperationCompleted == null)) {
                // The delegate targets the private handler below. InvokeAsync hands it an
                // InvokeCompletedEventArgs once a response, a fault or a cancellation has arrived.
                this.SetHostReadinessOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetHostReadinessOperationCompleted);
            }
            // InvokeAsync returns at once. userState travels with the request and comes back in
            // the event args, so a caller with several requests in flight can tell which one
            // finished. The same object is the key CancelAsync takes.
            this.InvokeAsync("SetHostReadiness", new object[] {
                        SetHostReadinessRequest}, this.SetHostReadinessOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs on the synchronization context captured when InvokeAsync started, for example the
        /// UI thread of a Windows Forms caller, so subscribers can touch that context's objects
        /// directly.
        /// </summary>
        private void OnSetHostReadinessOperationCompleted(object arg) {
            // With no subscriber the outcome is discarded, errors included, because the
            // event-based path reports failures through the args instead of throwing.
            if ((this.SetHostReadinessCompleted != null)) {
                // The cast holds because InvokeAsync passes InvokeCompletedEventArgs to the
                // callback it was given.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState pass through unchanged into the
                // operation-specific args type, which is what subscribers of
                // SetHostReadinessCompleted receive.
                this.SetHostReadinessCompleted(this, new SetHostReadinessCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#SetHydrogenSensorInfo", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("SetHydrogenSensorInfoResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        public object SetHydrogenSensorInfo([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] HydrogenSensorInfo SetHydrogenSensorInfoRequest) {
            // Invoke blocks until the reply arrives. With Bare style the request object itself
            // becomes the body element, and the RequestHeaderValue member is sent as a SOAP
            // header. A server fault surfaces as a thrown SoapException rather than a return
            // value.
            object[] results = this.Invoke("SetHydrogenSensorInfo", new object[] {
                        SetHydrogenSensorInfoRequest});
            // The array holds the deserialized return value first, followed by any out parameters.
            // This operation has none, so only index 0 is filled. The declared type is object, so
            // callers get no typed result.
            return ((object)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSetHydrogenSensorInfo(HydrogenSensorInfo SetHydrogenSensorInfoRequest, System.AsyncCallback callback, object asyncState) {
            // Starts the same request without blocking. callback fires when it finishes, and
            // asyncState is exposed as IAsyncResult.AsyncState for that callback to use.
            return this.BeginInvoke("SetHydrogenSensorInfo", new object[] {
                        SetHydrogenSensorInfoRequest}, callback, asyncState);
        }
        
        /// <remarks/>
        public object EndSetHydrogenSensorInfo(System.IAsyncResult asyncResult) {
            // Needs the IAsyncResult returned by BeginSetHydrogenSensorInfo. It blocks if the
            // request is still running and rethrows here any error raised during the request.
            object[] results = this.EndInvoke(asyncResult);
            // Same single-slot layout as the blocking form: index 0 carries the return value.
            return ((object)(results[0]));
        }
        
        /// <remarks/>
        public void SetHydrogenSensorInfoAsync(HydrogenSensorInfo SetHydrogenSensorInfoRequest) {
            // Supplies a null userState, so completions started through this overload carry no
            // state to tell them apart in the event handler.
            this.SetHydrogenSensorInfoAsync(SetHydrogenSensorInfoRequest, null);
        }
        
        /// <remarks/>
        public void SetHydrogenSensorInfoAsync(HydrogenSensorInfo SetHydrogenSensorInfoRequest, object userState) {
            // Same lazy, once-only creation of the completion delegate as the other Async methods,
            // with a separate field for this operation.
            if ((this.SetHydrogenSensorInfoOperationCompleted == null)) {
                this.SetHydrogenSensorInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetHydrogenSensorInfoOperationCompleted);
            }
            // Posts the request and returns immediately. The result appears only through
            // SetHydrogenSensorInfoCompleted, via the handler wired above.
            this.InvokeAsync("SetHydrogenSensorInfo", new object[] {
                        SetHydrogenSensorInfoRequest}, this.SetHydrogenSensorInfoOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for SetHydrogenSensorInfoAsync, invoked by the base class on the
        /// captured synchronization context.
        /// </summary>
        private void OnSetHydrogenSensorInfoOperationCompleted(object arg) {
            // Without a handler attached to SetHydrogenSensorInfoCompleted, the response and any
            // error are dropped silently.
            if ((this.SetHydrogenSensorInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // A failed or cancelled call still raises the event, with Error or Cancelled set,
                // so subscribers should check those before reading the result.
                this.SetHydrogenSensorInfoCompleted(this, new SetHydrogenSensorInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#SetInjectionSource", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("SetInjectionSourceResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        public bool SetInjectionSource([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] SetInjectionSource SetInjectionSourceRequest) {
            // The request element takes the SetInjectionSource type, which shares its name with
            // this method. The response is read from the SetInjectionSourceResponse element.
            object[] results = this.Invoke("SetInjectionSource", new object[] {
                        SetInjectionSourceRequest});
            // Unlike most setters here, this one returns bool. The cast unboxes slot 0, so it
            // needs the serializer to have produced a boxed bool from the response element.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSetInjectionSource(SetInjectionSource SetInjectionSourceRequest, System.AsyncCallback callback, object asyncState) {
            // Asynchronous counterpart of SetInjectionSource. The request is serialized the same
            // way and the boolean comes back only through EndSetInjectionSource.
            return this.BeginInvoke("SetInjectionSource", new object[] {
                        SetInjectionSourceRequest}, callback, asyncState);
        }
        
        /// <remarks/>
        public bool EndSetInjectionSource(System.IAsyncResult asyncResult) {
            // Must receive the IAsyncResult from BeginSetInjectionSource. It waits if the request
            // is still pending and rethrows any failure from it.
            object[] results = this.EndInvoke(asyncResult);
            // Unboxes the same boolean as the blocking form.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void SetInjectionSourceAsync(SetInjectionSource SetInjectionSourceRequest) {
            // Null userState, so these completions cannot be matched to a caller-supplied token.
            this.SetInjectionSourceAsync(SetInjectionSourceRequest, null);
        }
        
        /// <remarks/>
        public void SetInjectionSourceAsync(SetInjectionSource SetInjectionSourceRequest, object userState) {
            // Creates this operation's completion delegate once and keeps it for later
            // SetInjectionSourceAsync calls.
            if ((this.SetInjectionSourceOperationCompleted == null)) {
                this.SetInjectionSourceOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetInjectionSourceOperationCompleted);
            }
            // Returns at once. The boolean result is delivered in SetInjectionSourceCompleted.
            this.InvokeAsync("SetInjectionSource", new object[] {
                        SetInjectionSourceRequest}, this.SetInjectionSourceOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for SetInjectionSourceAsync, run on the context captured when the
        /// call was started.
        /// </summary>
        private void OnSetInjectionSourceOperationCompleted(object arg) {
            // The result is dropped when SetInjectionSourceCompleted has no subscriber.
            if ((this.SetInjectionSourceCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The raw Results array goes into the typed args, whose result reflects the
                // boolean in slot 0 when the call succeeded.
                this.SetInjectionSourceCompleted(this, new SetInjectionSourceCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#SetInstrumentSchedule", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("SetInstrumentScheduleResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        public object SetInstrumentSchedule([System.Xml.Serialization.XmlArrayAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] [System.Xml.Serialization.XmlArrayItemAttribute("ScheduleEntry", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)] InstrumentScheduleEntryType[] InstrumentSchedule) {
            // XmlArray wraps the entries in one element named after the parameter,
            // InstrumentSchedule, in the GC7890 namespace. Each array item is written as an
            // unqualified ScheduleEntry element inside it, and an empty array yields an empty
            // wrapper. Renaming the parameter changes the element name on the wire.
            object[] results = this.Invoke("SetInstrumentSchedule", new object[] {
                        InstrumentSchedule});
            // Only a return value comes back, in index 0, and it is typed as object.
            return ((object)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSetInstrumentSchedule(InstrumentScheduleEntryType[] InstrumentSchedule, System.AsyncCallback callback, object asyncState) {
            // Begins the same schedule upload. The array is passed as one argument, not spread, so
            // the wrapper element is built exactly as in the blocking form.
            return this.BeginInvoke("SetInstrumentSchedule", new object[] {
                        InstrumentSchedule}, callback, asyncState);
        }
        
        /// <remarks/>
        public object EndSetInstrumentSchedule(System.IAsyncResult asyncResult) {
            // Pairs with BeginSetInstrumentSchedule. It blocks until done and rethrows any error
            // from the request.
            object[] results = this.EndInvoke(asyncResult);
            return ((object)(results[0]));
        }
        
        /// <remarks/>
        public void SetInstrumentScheduleAsync(InstrumentScheduleEntryType[] InstrumentSchedule) {
            // Delegates with a null userState.
            this.SetInstrumentScheduleAsync(InstrumentSchedule, null);
        }
        
        /// <remarks/>
        public void SetInstrumentScheduleAsync(InstrumentScheduleEntryType[] InstrumentSchedule, object userState) {
            // One completion delegate per client instance for this operation, created on first
            // use.
            if ((this.SetInstrumentScheduleOperationCompleted == null)) {
                this.SetInstrumentScheduleOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetInstrumentScheduleOperationCompleted);
            }
            // The array is wrapped in a one-element object array so the base class sees a single
            // Bare body argument.
            this.InvokeAsync("SetInstrumentSchedule", new object[] {
                        InstrumentSchedule}, this.SetInstrumentScheduleOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for SetInstrumentScheduleAsync.
        /// </summary>
        private void OnSetInstrumentScheduleOperationCompleted(object arg) {
            // No subscriber on SetInstrumentScheduleCompleted means the outcome is discarded.
            if ((this.SetInstrumentScheduleCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Error, Cancelled and UserState are forwarded unchanged alongside the results.
                this.SetInstrumentScheduleCompleted(this, new SetInstrumentScheduleCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#SetKeyboardLock", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("SetKeyboardLockResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        public object SetKeyboardLock([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] KeyboardLockModeEnum SetKeyboardLockRequest) {
            // The enum value is boxed into the argument array, and XmlSerializer writes its member
            // name, or its XmlEnum name if one is declared, as the element text of
            // SetKeyboardLockRequest.
            object[] results = this.Invoke("SetKeyboardLock", new object[] {
                        SetKeyboardLockRequest});
            // The reply carries no typed value, and the object in slot 0 is returned as is.
            return ((object)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSetKeyboardLock(KeyboardLockModeEnum SetKeyboardLockRequest, System.AsyncCallback callback, object asyncState) {
            // Non-blocking form of SetKeyboardLock, using the same enum serialization.
            return this.BeginInvoke("SetKeyboardLock", new object[] {
                        SetKeyboardLockRequest}, callback, asyncState);
        }
        
        /// <remarks/>
        public object EndSetKeyboardLock(System.IAsyncResult asyncResult) {
            // Completes a BeginSetKeyboardLock call, waiting if needed and rethrowing request
            // errors.
            object[] results = this.EndInvoke(asyncResult);
            return ((object)(results[0]));
        }
        
        /// <remarks/>
        public void SetKeyboardLockAsync(KeyboardLockModeEnum SetKeyboardLockRequest) {
            // Null userState overload.
            this.SetKeyboardLockAsync(SetKeyboardLockRequest, null);
        }
        
        /// <remarks/>
        public void SetKeyboardLockAsync(KeyboardLockModeEnum SetKeyboardLockRequest, object userState) {
            // Lazily creates and caches the completion delegate for this operation.
            if ((this.SetKeyboardLockOperationCompleted == null)) {
                this.SetKeyboardLockOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetKeyboardLockOperationCompleted);
            }
            // Sends the keyboard lock request and returns without waiting.
            this.InvokeAsync("SetKeyboardLock", new object[] {
                        SetKeyboardLockRequest}, this.SetKeyboardLockOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for SetKeyboardLockAsync.
        /// </summary>
        private void OnSetKeyboardLockOperationCompleted(object arg) {
            // Skips raising when SetKeyboardLockCompleted has no handlers.
            if ((this.SetKeyboardLockCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Forwards the base completion data into SetKeyboardLockCompletedEventArgs.
                this.SetKeyboardLockCompleted(this, new SetKeyboardLockCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#SetLinerInfo", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("SetLinerInfoResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        public object SetLinerInfo([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] LinerBarcodeData SetLinerInfoRequest) {
            // A LinerBarcodeData instance becomes the body element, named after the parameter, in
            // the GC7890 namespace.
            object[] results = this.Invoke("SetLinerInfo", new object[] {
                        SetLinerInfoRequest});
            // Returns slot 0 untyped. No out parameters exist to follow it.
            return ((object)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSetLinerInfo(LinerBarcodeData SetLinerInfoRequest, System.AsyncCallback callback, object asyncState) {
            // APM form of SetLinerInfo. asyncState is opaque to this class and only handed back
            // through IAsyncResult.
            return this.BeginInvoke("SetLinerInfo", new object[] {
                        SetLinerInfoRequest}, callback, asyncState);
        }
        
        /// <remarks/>
        public object EndSetLinerInfo(System.IAsyncResult asyncResult) {
            // Ends a BeginSetLinerInfo call, and any error from the request is thrown here.
            object[] results = this.EndInvoke(asyncResult);
            return ((object)(results[0]));
        }
        
        /// <remarks/>
        public void SetLinerInfoAsync(LinerBarcodeData SetLinerInfoRequest) {
            // Null userState overload.
            this.SetLinerInfoAsync(SetLinerInfoRequest, null);
        }
        
        /// <remarks/>
        public void SetLinerInfoAsync(LinerBarcodeData SetLinerInfoRequest, object userState) {
            // Caches the completion delegate on first use.
            if ((this.SetLinerInfoOperationCompleted == null)) {
                this.SetLinerInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetLinerInfoOperationCompleted);
            }
            // Fire-and-notify: the outcome arrives only through SetLinerInfoCompleted.
            this.InvokeAsync("SetLinerInfo", new object[] {
                        SetLinerInfoRequest}, this.SetLinerInfoOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for SetLinerInfoAsync.
        /// </summary>
        private void OnSetLinerInfoOperationCompleted(object arg) {
            // Drops the outcome when nothing is subscribed.
            if ((this.SetLinerInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps the base args in the liner-specific type and raises the event with this
                // client as sender.
                this.SetLinerInfoCompleted(this, new SetLinerInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#SetLocalClock", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("SetClockResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        public object SetLocalClock([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] LocalClockType SetLocalClockRequest) {
            // The request element is SetLocalClockRequest, but the reply is read from an element
            // named SetClockResponse, as the return attribute declares. The deserializer matches
            // that exact name, so the two names are not interchangeable.
            object[] results = this.Invoke("SetLocalClock", new object[] {
                        SetLocalClockRequest});
            // Untyped result from slot 0.
            return ((object)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSetLocalClock(LocalClockType SetLocalClockRequest, System.AsyncCallback callback, object asyncState) {
            // Begins the clock update without blocking. The same request and response element
            // names apply.
            return this.BeginInvoke("SetLocalClock", new object[] {
                        SetLocalClockRequest}, callback, asyncState);
        }
        
        /// <remarks/>
        public object EndSetLocalClock(System.IAsyncResult asyncResult) {
            // Ends a BeginSetLocalClock call and rethrows any request failure.
            object[] results = this.EndInvoke(asyncResult);
            return ((object)(results[0]));
        }
        
        /// <remarks/>
        public void SetLocalClockAsync(LocalClockType SetLocalClockRequest) {
            // Null userState overload.
            this.SetLocalClockAsync(SetLocalClockRequest, null);
        }
        
        /// <remarks/>
        public void SetLocalClockAsync(LocalClockType SetLocalClockRequest, object userState) {
            // Caches the completion delegate for SetLocalClockAsync.
            if ((this.SetLocalClockOperationCompleted == null)) {
                this.SetLocalClockOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetLocalClockOperationCompleted);
            }
            // Returns immediately. Completion is reported through SetLocalClockCompleted.
            this.InvokeAsync("SetLocalClock", new object[] {
                        SetLocalClockRequest}, this.SetLocalClockOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for SetLocalClockAsync.
        /// </summary>
        private void OnSetLocalClockOperationCompleted(object arg) {
            // Without subscribers the result and any error are lost.
            if ((this.SetLocalClockCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Forwards results, error, cancellation flag and state into
                // SetLocalClockCompletedEventArgs.
                this.SetLocalClockCompleted(this, new SetLocalClockCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#SetMethod", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("SetMethodResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        public object SetMethod([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] Method SetMethodRequest) {
            // Sends a whole Method object as the body element. Whatever its object graph holds is
            // serialized by XmlSerializer in one message.
            object[] results = this.Invoke("SetMethod", new object[] {
                        SetMethodRequest});
            // Slot 0 holds the only returned value, typed as object.
            return ((object)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSetMethod(Method SetMethodRequest, System.AsyncCallback callback, object asyncState) {
            // Starts the method upload asynchronously under the APM pattern.
            return this.BeginInvoke("SetMethod", new object[] {
                        SetMethodRequest}, callback, asyncState);
        }
        
        /// <remarks/>
        public object EndSetMethod(System.IAsyncResult asyncResult) {
            // Completes BeginSetMethod, blocking until the reply arrives and rethrowing errors.
            object[] results = this.EndInvoke(asyncResult);
            return ((object)(results[0]));
        }
        
        /// <remarks/>
        public void SetMethodAsync(Method SetMethodRequest) {
            // Null userState overload.
            this.SetMethodAsync(SetMethodRequest, null);
        }
        
        /// <remarks/>
        public void SetMethodAsync(Method SetMethodRequest, object userState) {
            // Caches the completion delegate for SetMethodAsync.
            if ((this.SetMethodOperationCompleted == null)) {
                this.SetMethodOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetMethodOperationCompleted);
            }
            // Posts the method upload. The result comes back through SetMethodCompleted.
            this.InvokeAsync("SetMethod", new object[] {
                        SetMethodRequest}, this.SetMethodOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for SetMethodAsync.
        /// </summary>
        private void OnSetMethodOperationCompleted(object arg) {
            // Discards the outcome when SetMethodCompleted has no handlers.
            if ((this.SetMethodCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises SetMethodCompleted with the wrapped base completion data.
                this.SetMethodCompleted(this, new SetMethodCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#SetMethodPlus", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("SetMethodPlusResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        public object SetMethodPlus([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] SetMethodPlusParameters SetMethodPlusParametersType) {
            // The parameter name, SetMethodPlusParametersType, also names the body element sent on
            // the wire, so renaming it changes the message even though callers compile unchanged.
            object[] results = this.Invoke("SetMethodPlus", new object[] {
                        SetMethodPlusParametersType});
            // Untyped single return value at index 0.
            return ((object)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSetMethodPlus(SetMethodPlusParameters SetMethodPlusParametersType, System.AsyncCallback callback, object asyncState) {
            // APM start for SetMethodPlus, with the same body element naming.
            return this.BeginInvoke("SetMethodPlus", new object[] {
                        SetMethodPlusParametersType}, callback, asyncState);
        }
        
        /// <remarks/>
        public object EndSetMethodPlus(System.IAsyncResult asyncResult) {
            // Ends BeginSetMethodPlus and rethrows any error from the request.
            object[] results = this.EndInvoke(asyncResult);
            return ((object)(results[0]));
        }
        
        /// <remarks/>
        public void SetMethodPlusAsync(SetMethodPlusParameters SetMethodPlusParametersType) {
            // Null userState overload.
            this.SetMethodPlusAsync(SetMethodPlusParametersType, null);
        }
        
        /// <remarks/>
        public void SetMethodPlusAsync(SetMethodPlusParameters SetMethodPlusParametersType, object userState) {
            // Creates this operation's completion delegate once.
            if ((this.SetMethodPlusOperationCompleted == null)) {
                this.SetMethodPlusOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetMethodPlusOperationCompleted);
            }
            // Sends without waiting. Completion goes to the handler below.
            this.InvokeAsync("SetMethodPlus", new object[] {
                        SetMethodPlusParametersType}, this.SetMethodPlusOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for SetMethodPlusAsync.
        /// </summary>
        private void OnSetMethodPlusOperationCompleted(object arg) {
            // No subscribers means nothing is reported.
            if ((this.SetMethodPlusCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps and raises SetMethodPlusCompleted on the captured context.
                this.SetMethodPlusCompleted(this, new SetMethodPlusCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#SetMSD", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("SetMSDResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        public object SetMSD([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] MSDConfiguration SetMSDRequest) {
            // Serializes an MSDConfiguration as the SetMSDRequest body element.
            object[] results = this.Invoke("SetMSD", new object[] {
                        SetMSDRequest});
            // Returns slot 0 without conversion.
            return ((object)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSetMSD(MSDConfiguration SetMSDRequest, System.AsyncCallback callback, object asyncState) {
            // Begins the SetMSD call without blocking.
            return this.BeginInvoke("SetMSD", new object[] {
                        SetMSDRequest}, callback, asyncState);
        }
        
        /// <remarks/>
        public object EndSetMSD(System.IAsyncResult asyncResult) {
            // Completes BeginSetMSD and rethrows request errors.
            object[] results = this.EndInvoke(asyncResult);
            return ((object)(results[0]));
        }
        
        /// <remarks/>
        public void SetMSDAsync(MSDConfiguration SetMSDRequest) {
            // Null userState overload.
            this.SetMSDAsync(SetMSDRequest, null);
        }
        
        /// <remarks/>
        public void SetMSDAsync(MSDConfiguration SetMSDRequest, object userState) {
            // Caches the SetMSD completion delegate on first use.
            if ((this.SetMSDOperationCompleted == null)) {
                this.SetMSDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetMSDOperationCompleted);
            }
            // Asynchronous send. The result arrives via SetMSDCompleted.
            this.InvokeAsync("SetMSD", new object[] {
                        SetMSDRequest}, this.SetMSDOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for SetMSDAsync.
        /// </summary>
        private void OnSetMSDOperationCompleted(object arg) {
            // Skips raising when SetMSDCompleted is unsubscribed.
            if ((this.SetMSDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Forwards the base completion data into SetMSDCompletedEventArgs.
                this.SetMSDCompleted(this, new SetMSDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#SetNetworkHostName", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("SetNetworkHostNameResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        public object SetNetworkHostName([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] string SetNetworkHostNameRequest) {
            // A plain string becomes the text content of the SetNetworkHostNameRequest element.
            object[] results = this.Invoke("SetNetworkHostName", new object[] {
                        SetNetworkHostNameRequest});
            // Untyped result from slot 0.
            return ((object)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSetNetworkHostName(string SetNetworkHostNameRequest, System.AsyncCallback callback, object asyncState) {
            // APM start for SetNetworkHostName.
            return this.BeginInvoke("SetNetworkHostName", new object[] {
                        SetNetworkHostNameRequest}, callback, asyncState);
        }
        
        /// <remarks/>
        public object EndSetNetworkHostName(System.IAsyncResult asyncResult) {
            // Ends BeginSetNetworkHostName, waiting if needed and rethrowing errors.
            object[] results = this.EndInvoke(asyncResult);
            return ((object)(results[0]));
        }
        
        /// <remarks/>
        public void SetNetworkHostNameAsync(string SetNetworkHostNameRequest) {
            // Null userState overload.
            this.SetNetworkHostNameAsync(SetNetworkHostNameRequest, null);
        }
        
        /// <remarks/>
        public void SetNetworkHostNameAsync(string SetNetworkHostNameRequest, object userState) {
            // Caches the completion delegate for this operation.
            if ((this.SetNetworkHostNameOperationCompleted == null)) {
                this.SetNetworkHostNameOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetNetworkHostNameOperationCompleted);
            }
            // Sends the host name without blocking.
            this.InvokeAsync("SetNetworkHostName", new object[] {
                        SetNetworkHostNameRequest}, this.SetNetworkHostNameOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for SetNetworkHostNameAsync.
        /// </summary>
        private void OnSetNetworkHostNameOperationCompleted(object arg) {
            // The outcome is dropped if no handler is attached.
            if ((this.SetNetworkHostNameCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises SetNetworkHostNameCompleted with the wrapped completion data.
                this.SetNetworkHostNameCompleted(this, new SetNetworkHostNameCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#SetSleepHold", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("SetSleepHoldResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        public object SetSleepHold([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] bool SetSleepHoldRequest) {
            // The bool is boxed into the argument array and written as xsd:boolean text, true or
            // false, in SetSleepHoldRequest.
            object[] results = this.Invoke("SetSleepHold", new object[] {
                        SetSleepHoldRequest});
            // Untyped return from slot 0.
            return ((object)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSetSleepHold(bool SetSleepHoldRequest, System.AsyncCallback callback, object asyncState) {
            // Begins SetSleepHold asynchronously with the same boolean body.
            return this.BeginInvoke("SetSleepHold", new object[] {
                        SetSleepHoldRequest}, callback, asyncState);
        }
        
        /// <remarks/>
        public object EndSetSleepHold(System.IAsyncResult asyncResult) {
            // Completes BeginSetSleepHold and rethrows any failure.
            object[] results = this.EndInvoke(asyncResult);
            return ((object)(results[0]));
        }
        
        /// <remarks/>
        public void SetSleepHoldAsync(bool SetSleepHoldRequest) {
            // Null userState overload.
            this.SetSleepHoldAsync(SetSleepHoldRequest, null);
        }
        
        /// <remarks/>
        public void SetSleepHoldAsync(bool SetSleepHoldRequest, object userState) {
            // Caches the SetSleepHold completion delegate.
            if ((this.SetSleepHoldOperationCompleted == null)) {
                this.SetSleepHoldOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetSleepHoldOperationCompleted);
            }
            // Sends without waiting. The reply is reported via SetSleepHoldCompleted.
            this.InvokeAsync("SetSleepHold", new object[] {
                        SetSleepHoldRequest}, this.SetSleepHoldOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for SetSleepHoldAsync.
        /// </summary>
        private void OnSetSleepHoldOperationCompleted(object arg) {
            // Nothing is raised when SetSleepHoldCompleted has no subscribers.
            if ((this.SetSleepHoldCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps the base args and raises the event with this client as sender.
                this.SetSleepHoldCompleted(this, new SetSleepHoldCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#SetSyringeInfo", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("SetSyringeInfoResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        public object SetSyringeInfo([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] SyringeBarcodeData SetSyringeInfoRequest) {
            // Serializes SyringeBarcodeData as the body element, sent with the RequestHeaderValue
            // header like every setter here.
            object[] results = this.Invoke("SetSyringeInfo", new object[] {
                        SetSyringeInfoRequest});
            // Returns the single untyped value at index 0.
            return ((object)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSetSyringeInfo(SyringeBarcodeData SetSyringeInfoRequest, System.AsyncCallback callback, object asyncState) {
            // APM start for SetSyringeInfo.
            return this.BeginInvoke("SetSyringeInfo", new object[] {
                        SetSyringeInfoRequest}, callback, asyncState);
        }
        
        /// <remarks/>
        public object EndSetSyringeInfo(System.IAsyncResult asyncResult) {
            // Ends BeginSetSyringeInfo and rethrows request errors.
            object[] results = this.EndInvoke(asyncResult);
            return ((object)(results[0]));
        }
        
        /// <remarks/>
        public void SetSyringeInfoAsync(SyringeBarcodeData SetSyringeInfoRequest) {
            // Null userState overload.
            this.SetSyringeInfoAsync(SetSyringeInfoRequest, null);
        }
        
        /// <remarks/>
        public void SetSyringeInfoAsync(SyringeBarcodeData SetSyringeInfoRequest, object userState) {
            // Creates the SetSyringeInfo completion delegate on first use and reuses it
            // afterwards.
            if ((this.SetSyringeInfoOperationCompleted == null)) {
                this.SetSyringeInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetSyringeInfoOperationCompleted);
            }
            // Posts the syringe data and returns. Completion is routed through the cached
            // delegate.
            this.InvokeAsync("SetSyringeInfo", new object[] {
                        SetSyringeInfoRequest}, this.SetSyringeInfoOperationCompleted, userState);
        }
    }
}
