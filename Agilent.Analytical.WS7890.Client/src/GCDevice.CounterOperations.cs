/*
 * Exposes operations of the GC7890 SOAP web service as client methods on the GCDevice proxy, with
 * each call serialized by the SoapHttpClientProtocol base class as a document-literal message
 * whose single parameter is the whole body element. Most operations come in three calling styles:
 * a blocking method over Invoke, a Begin/End pair over BeginInvoke and EndInvoke, and an
 * event-based pair of Async overloads over InvokeAsync. The event-based path keeps one cached
 * SendOrPostCallback per operation, created on first use. A private completion handler repackages
 * the base class's InvokeCompletedEventArgs into an operation-specific argument and raises the
 * matching Completed event. The operation name string handed to the base class must equal the C#
 * method carrying the SOAP attributes, because the base class finds the message shape by that
 * name.
 */
namespace Agilent.Analytical.WS7890.Client {
        public partial class GCDevice : System.Web.Services.Protocols.SoapHttpClientProtocol {
            /// <summary>
            /// Overload with a null user state. The outcome reaches the caller only through
            /// GetAlsLogCompleted, so without a subscriber neither the result nor any error is
            /// seen.
            /// </summary>
            public void GetAlsLogAsync(AlsLogRequest GetAlsLogRequest) {
                this.GetAlsLogAsync(GetAlsLogRequest, null);
            }
            
            /// <summary>
            /// Returns at once without waiting for the reply. userState travels unchanged into the
            /// completion event args, which lets a caller tell apart several overlapping GetAlsLog
            /// calls made on the same proxy.
            /// </summary>
            public void GetAlsLogAsync(AlsLogRequest GetAlsLogRequest, object userState) {
                // The callback delegate is built once per proxy instance and cached in this field,
                // so later calls reuse it instead of allocating a new delegate each time.
                if ((this.GetAlsLogOperationCompleted == null)) {
                    this.GetAlsLogOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAlsLogOperationCompleted);
                }
                // InvokeAsync sends the single request object as the bare body. When the reply or
                // a failure arrives, it posts the cached callback to the synchronization context
                // that was current when this method ran, such as a UI thread.
                this.InvokeAsync("GetAlsLog", new object[] {
                            GetAlsLogRequest}, this.GetAlsLogOperationCompleted, userState);
            }
            
            /// <summary>
            /// Runs once for each finished GetAlsLogAsync call. arg is the InvokeCompletedEventArgs
            /// built by the base class, and its four parts are copied into the operation-specific
            /// event args without change.
            /// </summary>
            private void OnGetAlsLogOperationCompleted(object arg) {
                // With no subscriber the outcome is dropped here, including any exception held in
                // Error; nothing is rethrown.
                if ((this.GetAlsLogCompleted != null)) {
                    System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                    this.GetAlsLogCompleted(this, new GetAlsLogCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
                }
            }
            
            /// <summary>
            /// Blocking ReadBarcode call. The SoapHeader attribute sends the value of the
            /// RequestHeaderValue member as a SOAP header. The bare, literal style makes the
            /// request object itself the body element in the GC7890 schema namespace, with no
            /// wrapper named after the operation.
            /// </summary>
            [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
            [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#ReadBarcode", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
            [return: System.Xml.Serialization.XmlElementAttribute("ReadBarcodeResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
            public string ReadBarcode([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] ReadBarcodeRequest ReadBarcodeRequest) {
                // Invoke blocks the calling thread until the response arrives. A SOAP fault or
                // transport failure surfaces as an exception thrown from this line, not as a
                // return value.
                object[] results = this.Invoke("ReadBarcode", new object[] {
                            ReadBarcodeRequest});
                // Invoke returns the deserialized return value at index 0. A null entry passes
                // through the cast as null, and a non-string entry would throw
                // InvalidCastException.
                return ((string)(results[0]));
            }
            
            /// <summary>
            /// Starts ReadBarcode on the Begin/End pattern. callback fires when the call finishes,
            /// and the IAsyncResult returned here must later be handed to EndReadBarcode on this
            /// same proxy to get the barcode string.
            /// </summary>
            public System.IAsyncResult BeginReadBarcode(ReadBarcodeRequest ReadBarcodeRequest, System.AsyncCallback callback, object asyncState) {
                return this.BeginInvoke("ReadBarcode", new object[] {
                            ReadBarcodeRequest}, callback, asyncState);
            }
            
            public string EndReadBarcode(System.IAsyncResult asyncResult) {
                // EndInvoke waits if the call is still running and rethrows any failure from the
                // call, so error handling for the Begin path belongs around the End call.
                object[] results = this.EndInvoke(asyncResult);
                return ((string)(results[0]));
            }
            
            /// <summary>
            /// Same as the two-argument overload with a null user state. Results arrive only
            /// through ReadBarcodeCompleted.
            /// </summary>
            public void ReadBarcodeAsync(ReadBarcodeRequest ReadBarcodeRequest) {
                this.ReadBarcodeAsync(ReadBarcodeRequest, null);
            }
            
            public void ReadBarcodeAsync(ReadBarcodeRequest ReadBarcodeRequest, object userState) {
                // Lazy creation is done with a plain null check. Two threads racing here would at
                // worst each build an equivalent delegate to the same handler, and one would
                // overwrite the other.
                if ((this.ReadBarcodeOperationCompleted == null)) {
                    this.ReadBarcodeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnReadBarcodeOperationCompleted);
                }
                // The string passed here must stay equal to the name of the blocking ReadBarcode
                // method, because the base class reads that method's SOAP attributes to build the
                // message.
                this.InvokeAsync("ReadBarcode", new object[] {
                            ReadBarcodeRequest}, this.ReadBarcodeOperationCompleted, userState);
            }
            
            /// <summary>
            /// ReadBarcodeCompletedEventArgs is given the raw results array. The barcode string
            /// sits at its index 0, the same slot the blocking ReadBarcode reads.
            /// </summary>
            private void OnReadBarcodeOperationCompleted(object arg) {
                if ((this.ReadBarcodeCompleted != null)) {
                    // The cast assumes the base class always passes InvokeCompletedEventArgs to
                    // callbacks registered through InvokeAsync.
                    System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                    this.ReadBarcodeCompleted(this, new ReadBarcodeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
                }
            }
            
            /// <summary>
            /// Returns a list. XmlArray names the wrapper element GetColCompInfoResponse, and
            /// XmlArrayItem makes each child an unqualified ColCompEntry element that may not be
            /// nil. The request is typed object, so the compiler does not check what is written
            /// into the body.
            /// </summary>
            [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
            [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#GetColCompInfo", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
            [return: System.Xml.Serialization.XmlArrayItemAttribute("ColCompEntry", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
            [return: System.Xml.Serialization.XmlArrayAttribute("GetColCompInfoResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
            public ColCompInfoEntryColCompEntry[] GetColCompInfo([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] object GetColCompRequest) {
                // The request is wrapped in a one-element array because Invoke takes parameters
                // positionally, and a bare method has exactly one parameter.
                object[] results = this.Invoke("GetColCompInfo", new object[] {
                            GetColCompRequest});
                // The cast lets a null entry through, so callers should check the array for null
                // before indexing or iterating it.
                return ((ColCompInfoEntryColCompEntry[])(results[0]));
            }
            
            /// <summary>
            /// Begin half for GetColCompInfo; asyncState is returned unchanged on the IAsyncResult
            /// for use inside callback.
            /// </summary>
            public System.IAsyncResult BeginGetColCompInfo(object GetColCompRequest, System.AsyncCallback callback, object asyncState) {
                return this.BeginInvoke("GetColCompInfo", new object[] {
                            GetColCompRequest}, callback, asyncState);
            }
            
            /// <summary>
            /// Pass only the IAsyncResult from BeginGetColCompInfo on this proxy. The array comes
            /// back at index 0, as in the blocking form.
            /// </summary>
            public ColCompInfoEntryColCompEntry[] EndGetColCompInfo(System.IAsyncResult asyncResult) {
                object[] results = this.EndInvoke(asyncResult);
                return ((ColCompInfoEntryColCompEntry[])(results[0]));
            }
            
            public void GetColCompInfoAsync(object GetColCompRequest) {
                this.GetColCompInfoAsync(GetColCompRequest, null);
            }
            
            /// <summary>
            /// Event-based GetColCompInfo. Overlapping calls each raise GetColCompInfoCompleted
            /// once, and userState is the only way to match an event to its call.
            /// </summary>
            public void GetColCompInfoAsync(object GetColCompRequest, object userState) {
                if ((this.GetColCompInfoOperationCompleted == null)) {
                    this.GetColCompInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetColCompInfoOperationCompleted);
                }
                this.InvokeAsync("GetColCompInfo", new object[] {
                            GetColCompRequest}, this.GetColCompInfoOperationCompleted, userState);
            }
            
            /// <summary>
            /// Converts the generic completion data into GetColCompInfoCompletedEventArgs, which
            /// holds the ColCompEntry array at index 0 of its results.
            /// </summary>
            private void OnGetColCompInfoOperationCompleted(object arg) {
                if ((this.GetColCompInfoCompleted != null)) {
                    System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                    this.GetColCompInfoCompleted(this, new GetColCompInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
                }
            }
            
            /// <summary>
            /// Reads counter settings as an array of CounterInfo. Each item is an unqualified
            /// element named Counter inside a GetCounterConfigurationResponse wrapper in the GC7890
            /// namespace.
            /// </summary>
            [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#GetCounterConfiguration", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
            [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
            [return: System.Xml.Serialization.XmlArrayItemAttribute("Counter", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
            [return: System.Xml.Serialization.XmlArrayAttribute("GetCounterConfigurationResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
            public CounterInfo[] GetCounterConfiguration([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] object GetCounterConfigurationRequest) {
                // Blocks until the device replies. Faults are thrown from here, so a failed read
                // never returns an empty array in place of an error.
                object[] results = this.Invoke("GetCounterConfiguration", new object[] {
                            GetCounterConfigurationRequest});
                // A null entry at index 0 yields a null array rather than an empty one.
                return ((CounterInfo[])(results[0]));
            }
            
            /// <summary>
            /// Begin half of the counter configuration read. It must be paired with
            /// EndGetCounterConfiguration on the same proxy.
            /// </summary>
            public System.IAsyncResult BeginGetCounterConfiguration(object GetCounterConfigurationRequest, System.AsyncCallback callback, object asyncState) {
                return this.BeginInvoke("GetCounterConfiguration", new object[] {
                            GetCounterConfigurationRequest}, callback, asyncState);
            }
            
            /// <summary>
            /// Returns the CounterInfo array at index 0 of the results, or rethrows the failure the
            /// call ended with.
            /// </summary>
            public CounterInfo[] EndGetCounterConfiguration(System.IAsyncResult asyncResult) {
                object[] results = this.EndInvoke(asyncResult);
                return ((CounterInfo[])(results[0]));
            }
            
            public void GetCounterConfigurationAsync(object GetCounterConfigurationRequest) {
                this.GetCounterConfigurationAsync(GetCounterConfigurationRequest, null);
            }
            
            /// <summary>
            /// Event-based counter configuration read. The cached callback field is shared by every
            /// call of this operation on the proxy instance.
            /// </summary>
            public void GetCounterConfigurationAsync(object GetCounterConfigurationRequest, object userState) {
                if ((this.GetCounterConfigurationOperationCompleted == null)) {
                    this.GetCounterConfigurationOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetCounterConfigurationOperationCompleted);
                }
                this.InvokeAsync("GetCounterConfiguration", new object[] {
                            GetCounterConfigurationRequest}, this.GetCounterConfigurationOperationCompleted, userState);
            }
            
            /// <summary>
            /// Raises GetCounterConfigurationCompleted with the base class's results, error, cancel
            /// flag and user state.
            /// </summary>
            private void OnGetCounterConfigurationOperationCompleted(object arg) {
                if ((this.GetCounterConfigurationCompleted != null)) {
                    System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                    this.GetCounterConfigurationCompleted(this, new GetCounterConfigurationCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
                }
            }
            
            /// <summary>
            /// Writes counter settings. The request item type CounterInfo and item name Counter
            /// match what GetCounterConfiguration returns, so an array read there can be edited and
            /// sent back here. The reply element is typed object and returned untouched.
            /// </summary>
            [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#SetCounterConfiguration", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
            [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
            [return: System.Xml.Serialization.XmlElementAttribute("SetCounterConfigurationResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
            public object SetCounterConfiguration([System.Xml.Serialization.XmlArrayAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] [System.Xml.Serialization.XmlArrayItemAttribute("Counter", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)] CounterInfo[] SetCounterConfigurationRequest) {
                // The whole array becomes one positional parameter. The XmlArray and XmlArrayItem
                // attributes on the parameter produce the wrapper and its Counter children in the
                // body.
                object[] results = this.Invoke("SetCounterConfiguration", new object[] {
                            SetCounterConfigurationRequest});
                // Returns the deserialized reply element as is, with no cast. Callers that only
                // need success can ignore it, since failures arrive as exceptions.
                return results[0];
            }
            
            /// <summary>
            /// Begin half of the counter configuration write. The CounterInfo array is serialized
            /// when the base class builds the request message.
            /// </summary>
            public System.IAsyncResult BeginSetCounterConfiguration(CounterInfo[] SetCounterConfigurationRequest, System.AsyncCallback callback, object asyncState) {
                return this.BeginInvoke("SetCounterConfiguration", new object[] {
                            SetCounterConfigurationRequest}, callback, asyncState);
            }
            
            /// <summary>
            /// The cast to object is a no-op. The reply element is handed back exactly as
            /// deserialized.
            /// </summary>
            public object EndSetCounterConfiguration(System.IAsyncResult asyncResult) {
                object[] results = this.EndInvoke(asyncResult);
                return ((object)(results[0]));
            }
            
            public void SetCounterConfigurationAsync(CounterInfo[] SetCounterConfigurationRequest) {
                this.SetCounterConfigurationAsync(SetCounterConfigurationRequest, null);
            }
            
            /// <summary>
            /// Event-based counter configuration write. Success or failure is reported only through
            /// SetCounterConfigurationCompleted, whose Error property carries any exception.
            /// </summary>
            public void SetCounterConfigurationAsync(CounterInfo[] SetCounterConfigurationRequest, object userState) {
                if ((this.SetCounterConfigurationOperationCompleted == null)) {
                    this.SetCounterConfigurationOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetCounterConfigurationOperationCompleted);
                }
                this.InvokeAsync("SetCounterConfiguration", new object[] {
                            SetCounterConfigurationRequest}, this.SetCounterConfigurationOperationCompleted, userState);
            }
            
            /// <summary>
            /// Forwards completion of a SetCounterConfigurationAsync call. With no subscriber, a
            /// failed write goes unnoticed.
            /// </summary>
            private void OnSetCounterConfigurationOperationCompleted(object arg) {
                if ((this.SetCounterConfigurationCompleted != null)) {
                    System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                    this.SetCounterConfigurationCompleted(this, new SetCounterConfigurationCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
                }
            }
            
            /// <summary>
            /// Reads the current state of each counter as an array of CounterStatus, with items
            /// named Counter. The element type differs from both CounterInfo and CounterEnable, so
            /// the result cannot be passed directly to SetCounterStatus.
            /// </summary>
            [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#GetCounterStatus", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
            [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
            [return: System.Xml.Serialization.XmlArrayItemAttribute("Counter", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
            [return: System.Xml.Serialization.XmlArrayAttribute("GetCounterStatusResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
            public CounterStatus[] GetCounterStatus([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] object GetCounterStatusRequest) {
                // Synchronous status read; the single request object is passed positionally as the
                // bare body.
                object[] results = this.Invoke("GetCounterStatus", new object[] {
                            GetCounterStatusRequest});
                // The cast yields a null array when index 0 is null.
                return ((CounterStatus[])(results[0]));
            }
            
            /// <summary>
            /// Begin half of the status read. asyncState is returned on the IAsyncResult for the
            /// callback to use.
            /// </summary>
            public System.IAsyncResult BeginGetCounterStatus(object GetCounterStatusRequest, System.AsyncCallback callback, object asyncState) {
                return this.BeginInvoke("GetCounterStatus", new object[] {
                            GetCounterStatusRequest}, callback, asyncState);
            }
            
            /// <summary>
            /// Completes the status read begun by BeginGetCounterStatus and returns its
            /// CounterStatus array.
            /// </summary>
            public CounterStatus[] EndGetCounterStatus(System.IAsyncResult asyncResult) {
                object[] results = this.EndInvoke(asyncResult);
                return ((CounterStatus[])(results[0]));
            }
            
            public void GetCounterStatusAsync(object GetCounterStatusRequest) {
                this.GetCounterStatusAsync(GetCounterStatusRequest, null);
            }
            
            /// <summary>
            /// Event-based status read. The delegate is created once and reused for later
            /// GetCounterStatus calls.
            /// </summary>
            public void GetCounterStatusAsync(object GetCounterStatusRequest, object userState) {
                if ((this.GetCounterStatusOperationCompleted == null)) {
                    this.GetCounterStatusOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetCounterStatusOperationCompleted);
                }
                this.InvokeAsync("GetCounterStatus", new object[] {
                            GetCounterStatusRequest}, this.GetCounterStatusOperationCompleted, userState);
            }
            
            /// <summary>
            /// Wraps the outcome in GetCounterStatusCompletedEventArgs and raises
            /// GetCounterStatusCompleted on the context captured when the call started.
            /// </summary>
            private void OnGetCounterStatusOperationCompleted(object arg) {
                if ((this.GetCounterStatusCompleted != null)) {
                    System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                    this.GetCounterStatusCompleted(this, new GetCounterStatusCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
                }
            }
            
            /// <summary>
            /// Switches counters on or off. It takes a CounterEnable array whose items are
            /// unqualified Counter elements, and returns the reply element as an untyped object.
            /// </summary>
            [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
            [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#SetCounterStatus", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
            [return: System.Xml.Serialization.XmlElementAttribute("SetCounterStatusResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
            public object SetCounterStatus([System.Xml.Serialization.XmlArrayAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] [System.Xml.Serialization.XmlArrayItemAttribute("Counter", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)] CounterEnable[] SetCounterStatusRequest) {
                // Sends the CounterEnable array as the bare body. A device-side rejection comes
                // back as a SOAP fault and is thrown from here.
                object[] results = this.Invoke("SetCounterStatus", new object[] {
                            SetCounterStatusRequest});
                return results[0];
            }
            
            /// <summary>
            /// Begin half of SetCounterStatus. Completion must be collected with
            /// EndSetCounterStatus.
            /// </summary>
            public System.IAsyncResult BeginSetCounterStatus(CounterEnable[] SetCounterStatusRequest, System.AsyncCallback callback, object asyncState) {
                return this.BeginInvoke("SetCounterStatus", new object[] {
                            SetCounterStatusRequest}, callback, asyncState);
            }
            
            /// <summary>
            /// Rethrows any call failure. Otherwise it returns the reply element unchanged.
            /// </summary>
            public object EndSetCounterStatus(System.IAsyncResult asyncResult) {
                object[] results = this.EndInvoke(asyncResult);
                return ((object)(results[0]));
            }
            
            public void SetCounterStatusAsync(CounterEnable[] SetCounterStatusRequest) {
                this.SetCounterStatusAsync(SetCounterStatusRequest, null);
            }
            
            /// <summary>
            /// Event-based SetCounterStatus. userState lets a caller match each completion to the
            /// CounterEnable array it sent.
            /// </summary>
            public void SetCounterStatusAsync(CounterEnable[] SetCounterStatusRequest, object userState) {
                if ((this.SetCounterStatusOperationCompleted == null)) {
                    this.SetCounterStatusOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetCounterStatusOperationCompleted);
                }
                this.InvokeAsync("SetCounterStatus", new object[] {
                            SetCounterStatusRequest}, this.SetCounterStatusOperationCompleted, userState);
            }
            
            /// <summary>
            /// Raises SetCounterStatusCompleted. Any failure is available only through the event
            /// args' Error, not as an exception.
            /// </summary>
            private void OnSetCounterStatusOperationCompleted(object arg) {
                if ((this.SetCounterStatusCompleted != null)) {
                    System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                    this.SetCounterStatusCompleted(this, new SetCounterStatusCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
                }
            }
            
            /// <summary>
            /// Resets the counters listed in a ResetCounterRequestCounter array, with items named
            /// Counter. The reply element is returned untyped.
            /// </summary>
            [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#ResetCounter", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
            [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
            [return: System.Xml.Serialization.XmlElementAttribute("ResetCounterResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
            public object ResetCounter([System.Xml.Serialization.XmlArrayAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] [System.Xml.Serialization.XmlArrayItemAttribute("Counter", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)] ResetCounterRequestCounter[] ResetCounterRequest) {
                // Blocks until the reset reply or a fault arrives.
                object[] results = this.Invoke("ResetCounter", new object[] {
                            ResetCounterRequest});
                return results[0];
            }
            
            /// <summary>
            /// Begin half of ResetCounter; pair it with EndResetCounter on this proxy.
            /// </summary>
            public System.IAsyncResult BeginResetCounter(ResetCounterRequestCounter[] ResetCounterRequest, System.AsyncCallback callback, object asyncState) {
                return this.BeginInvoke("ResetCounter", new object[] {
                            ResetCounterRequest}, callback, asyncState);
            }
            
            /// <summary>
            /// The first result entry is returned without conversion.
            /// </summary>
            public object EndResetCounter(System.IAsyncResult asyncResult) {
                object[] results = this.EndInvoke(asyncResult);
                return ((object)(results[0]));
            }
            
            public void ResetCounterAsync(ResetCounterRequestCounter[] ResetCounterRequest) {
                this.ResetCounterAsync(ResetCounterRequest, null);
            }
            
            /// <summary>
            /// Event-based ResetCounter. The callback delegate is cached in
            /// ResetCounterOperationCompleted after the first call.
            /// </summary>
            public void ResetCounterAsync(ResetCounterRequestCounter[] ResetCounterRequest, object userState) {
                if ((this.ResetCounterOperationCompleted == null)) {
                    this.ResetCounterOperationCompleted = new System.Threading.SendOrPostCallback(this.OnResetCounterOperationCompleted);
                }
                this.InvokeAsync("ResetCounter", new object[] {
                            ResetCounterRequest}, this.ResetCounterOperationCompleted, userState);
            }
            
            /// <summary>
            /// Forwards the base class's completion data for ResetCounterAsync to
            /// ResetCounterCompleted subscribers.
            /// </summary>
            private void OnResetCounterOperationCompleted(object arg) {
                if ((this.ResetCounterCompleted != null)) {
                    System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                    this.ResetCounterCompleted(this, new ResetCounterCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
                }
            }
            
            /// <summary>
            /// Returns a DataSample array inside a GetServiceStateResponse wrapper. XmlArrayItem
            /// gives no element name here, so the serializer expects each item element to carry the
            /// default name derived from the DataSample type.
            /// </summary>
            [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
            [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#GetServiceState", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
            [return: System.Xml.Serialization.XmlArrayItemAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
            [return: System.Xml.Serialization.XmlArrayAttribute("GetServiceStateResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
            public DataSample[] GetServiceState([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] object GetServiceStateRequest) {
                // Synchronous service-state read with a single untyped request body.
                object[] results = this.Invoke("GetServiceState", new object[] {
                            GetServiceStateRequest});
                // A null entry at index 0 yields a null array.
                return ((DataSample[])(results[0]));
            }
            
            /// <summary>
            /// Begin half of the service-state read; callback runs when the reply is in.
            /// </summary>
            public System.IAsyncResult BeginGetServiceState(object GetServiceStateRequest, System.AsyncCallback callback, object asyncState) {
                return this.BeginInvoke("GetServiceState", new object[] {
                            GetServiceStateRequest}, callback, asyncState);
            }
            
            /// <summary>
            /// Returns the DataSample array from index 0, or rethrows the call's failure.
            /// </summary>
            public DataSample[] EndGetServiceState(System.IAsyncResult asyncResult) {
                object[] results = this.EndInvoke(asyncResult);
                return ((DataSample[])(results[0]));
            }
            
            public void GetServiceStateAsync(object GetServiceStateRequest) {
                this.GetServiceStateAsync(GetServiceStateRequest, null);
            }
            
            /// <summary>
            /// Event-based service-state read, sharing the cached GetServiceStateOperationCompleted
            /// delegate across calls.
            /// </summary>
            public void GetServiceStateAsync(object GetServiceStateRequest, object userState) {
                if ((this.GetServiceStateOperationCompleted == null)) {
                    this.GetServiceStateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetServiceStateOperationCompleted);
                }
                this.InvokeAsync("GetServiceState", new object[] {
                            GetServiceStateRequest}, this.GetServiceStateOperationCompleted, userState);
            }
            
            /// <summary>
            /// Raises GetServiceStateCompleted with the results array, whose index 0 holds the
            /// DataSample array.
            /// </summary>
            private void OnGetServiceStateOperationCompleted(object arg) {
                if ((this.GetServiceStateCompleted != null)) {
                    System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                    this.GetServiceStateCompleted(this, new GetServiceStateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
                }
            }
            
            /// <summary>
            /// Fetches status events as an EventUnion array. Each item is an unqualified Event
            /// element inside the GetStatusEventsResponse wrapper.
            /// </summary>
            [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
            [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#GetStatusEvents", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
            [return: System.Xml.Serialization.XmlArrayItemAttribute("Event", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
            [return: System.Xml.Serialization.XmlArrayAttribute("GetStatusEventsResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
            public EventUnion[] GetStatusEvents([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] object GetStatusEventsRequest) {
                // Blocks until the event list arrives; faults are thrown here.
                object[] results = this.Invoke("GetStatusEvents", new object[] {
                            GetStatusEventsRequest});
                // Callers should allow for a null array as well as an empty one before looping
                // over events.
                return ((EventUnion[])(results[0]));
            }
            
            /// <summary>
            /// Begin half of the event fetch; pair it with EndGetStatusEvents.
            /// </summary>
            public System.IAsyncResult BeginGetStatusEvents(object GetStatusEventsRequest, System.AsyncCallback callback, object asyncState) {
                return this.BeginInvoke("GetStatusEvents", new object[] {
                            GetStatusEventsRequest}, callback, asyncState);
            }
            
            /// <summary>
            /// Returns the EventUnion array at index 0 once the call has finished.
            /// </summary>
            public EventUnion[] EndGetStatusEvents(System.IAsyncResult asyncResult) {
                object[] results = this.EndInvoke(asyncResult);
                return ((EventUnion[])(results[0]));
            }
            
            public void GetStatusEventsAsync(object GetStatusEventsRequest) {
                this.GetStatusEventsAsync(GetStatusEventsRequest, null);
            }
            
            /// <summary>
            /// Event-based event fetch; results arrive through GetStatusEventsCompleted on the
            /// captured context.
            /// </summary>
            public void GetStatusEventsAsync(object GetStatusEventsRequest, object userState) {
                if ((this.GetStatusEventsOperationCompleted == null)) {
                    this.GetStatusEventsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetStatusEventsOperationCompleted);
                }
                this.InvokeAsync("GetStatusEvents", new object[] {
                            GetStatusEventsRequest}, this.GetStatusEventsOperationCompleted, userState);
            }
            
            /// <summary>
            /// Copies the four completion values into GetStatusEventsCompletedEventArgs before
            /// raising the event.
            /// </summary>
            private void OnGetStatusEventsOperationCompleted(object arg) {
                if ((this.GetStatusEventsCompleted != null)) {
                    System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                    this.GetStatusEventsCompleted(this, new GetStatusEventsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
                }
            }
            
            /// <summary>
            /// Sends a typed SubscribeToDisplayRequest as the bare body and returns the reply
            /// element as an untyped object.
            /// </summary>
            [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#SubscribeToDisplay", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
            [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
            [return: System.Xml.Serialization.XmlElementAttribute("SubscribeToDisplayResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
            public object SubscribeToDisplay([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] SubscribeToDisplayRequest SubscribeToDisplayRequest) {
                // Blocks until the subscription reply or a fault arrives.
                object[] results = this.Invoke("SubscribeToDisplay", new object[] {
                            SubscribeToDisplayRequest});
                return results[0];
            }
            
            /// <summary>
            /// Begin half of SubscribeToDisplay; complete it with EndSubscribeToDisplay.
            /// </summary>
            public System.IAsyncResult BeginSubscribeToDisplay(SubscribeToDisplayRequest SubscribeToDisplayRequest, System.AsyncCallback callback, object asyncState) {
                return this.BeginInvoke("SubscribeToDisplay", new object[] {
                            SubscribeToDisplayRequest}, callback, asyncState);
            }
            
            /// <summary>
            /// Returns the untyped reply element exactly as deserialized.
            /// </summary>
            public object EndSubscribeToDisplay(System.IAsyncResult asyncResult) {
                object[] results = this.EndInvoke(asyncResult);
                return ((object)(results[0]));
            }
            
            public void SubscribeToDisplayAsync(SubscribeToDisplayRequest SubscribeToDisplayRequest) {
                this.SubscribeToDisplayAsync(SubscribeToDisplayRequest, null);
            }
            
            /// <summary>
            /// Event-based SubscribeToDisplay; the completion delegate is created on first use.
            /// </summary>
            public void SubscribeToDisplayAsync(SubscribeToDisplayRequest SubscribeToDisplayRequest, object userState) {
                if ((this.SubscribeToDisplayOperationCompleted == null)) {
                    this.SubscribeToDisplayOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSubscribeToDisplayOperationCompleted);
                }
                this.InvokeAsync("SubscribeToDisplay", new object[] {
                            SubscribeToDisplayRequest}, this.SubscribeToDisplayOperationCompleted, userState);
            }
            
            /// <summary>
            /// Raises SubscribeToDisplayCompleted with the outcome; with no subscriber any error is
            /// lost.
            /// </summary>
            private void OnSubscribeToDisplayOperationCompleted(object arg) {
                if ((this.SubscribeToDisplayCompleted != null)) {
                    System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                    this.SubscribeToDisplayCompleted(this, new SubscribeToDisplayCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
                }
            }
            
            /// <summary>
            /// Unlike the other subscribe call, this one returns a single typed Status element
            /// named SubscribeToStatusResponse, while its request body stays untyped.
            /// </summary>
            [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
            [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#SubscribeToStatus", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
            [return: System.Xml.Serialization.XmlElementAttribute("SubscribeToStatusResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
            public Status SubscribeToStatus([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] object SubscribeToStatusRequest) {
                // Blocking call; the lone request object is the whole body.
                object[] results = this.Invoke("SubscribeToStatus", new object[] {
                            SubscribeToStatusRequest});
                // A reply entry of another type would make this cast throw InvalidCastException; a
                // null entry returns null.
                return ((Status)(results[0]));
            }
            
            /// <summary>
            /// Begin half of SubscribeToStatus; collect the Status with EndSubscribeToStatus.
            /// </summary>
            public System.IAsyncResult BeginSubscribeToStatus(object SubscribeToStatusRequest, System.AsyncCallback callback, object asyncState) {
                return this.BeginInvoke("SubscribeToStatus", new object[] {
                            SubscribeToStatusRequest}, callback, asyncState);
            }
            
            /// <summary>
            /// Waits for the call if needed and casts the first result entry to Status.
            /// </summary>
            public Status EndSubscribeToStatus(System.IAsyncResult asyncResult) {
                object[] results = this.EndInvoke(asyncResult);
                return ((Status)(results[0]));
            }
            
            public void SubscribeToStatusAsync(object SubscribeToStatusRequest) {
                this.SubscribeToStatusAsync(SubscribeToStatusRequest, null);
            }
            
            /// <summary>
            /// Event-based SubscribeToStatus; userState flows through to
            /// SubscribeToStatusCompleted.
            /// </summary>
            public void SubscribeToStatusAsync(object SubscribeToStatusRequest, object userState) {
                if ((this.SubscribeToStatusOperationCompleted == null)) {
                    this.SubscribeToStatusOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSubscribeToStatusOperationCompleted);
                }
                this.InvokeAsync("SubscribeToStatus", new object[] {
                            SubscribeToStatusRequest}, this.SubscribeToStatusOperationCompleted, userState);
            }
            
            /// <summary>
            /// Raises SubscribeToStatusCompleted; the Status reply sits at index 0 of the results
            /// passed to the event args.
            /// </summary>
            private void OnSubscribeToStatusOperationCompleted(object arg) {
                if ((this.SubscribeToStatusCompleted != null)) {
                    System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                    this.SubscribeToStatusCompleted(this, new SubscribeToStatusCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
                }
            }
            
            /// <summary>
            /// Sends a bare integer as the StoreLocalMethod body element, serialized in the GC7890
            /// namespace, and returns the reply element untyped.
            /// </summary>
            [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#StoreLocalMethod", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
            [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
            [return: System.Xml.Serialization.XmlElementAttribute("StoreLocalMethodResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
            public object StoreLocalMethod([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] int StoreLocalMethodRequest) {
                // The int is boxed into the parameter array so Invoke can serialize it like any
                // other single parameter.
                object[] results = this.Invoke("StoreLocalMethod", new object[] {
                            StoreLocalMethodRequest});
                // Returns the reply element unchanged; a fault would already have been thrown by
                // Invoke.
                return results[0];
            }}
}
