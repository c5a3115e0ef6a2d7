/*
 * Sends request/response SOAP calls to a GC instrument web service and returns typed results such
 * as hydrogen sensor calibration data, instrument identity, schedule entries, liner barcode data,
 * the local clock, log, metadata, methods, MSD configuration and status. Each operation comes in
 * up to three forms, and all of them go through the SoapHttpClientProtocol base class. The
 * blocking form uses Invoke. The Begin/End pair uses BeginInvoke and EndInvoke. The event-based
 * form uses InvokeAsync, whose completion passes through a cached SendOrPostCallback to a private
 * handler that raises the public Completed event. The attributed operations send one request
 * object as the bare SOAP body with RequestHeaderValue as a header, and they read the result from
 * index 0 of the returned array.
 */
namespace Agilent.Analytical.WS7890.Client
{
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    
    
    public partial class GCDevice : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Starts the event-based GetHydrogenSensorInfo call and returns at once. The outcome
        /// arrives later through GetHydrogenSensorInfoCompleted, and userState is handed back
        /// unchanged in the event args so a handler can match the reply to this call. The base
        /// class finds the SOAP metadata for the operation by the name string, so that string must
        /// match a method of this class marked as a SOAP operation.
        /// </summary>
        public void GetHydrogenSensorInfoAsync(object GetHydrogenSensorInfoRequest, object userState) {
            // The completion delegate is created on first use and stored in the field, so later
            // calls reuse the same instance rather than building a new one each time.
            if ((this.GetHydrogenSensorInfoOperationCompleted == null)) {
                this.GetHydrogenSensorInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetHydrogenSensorInfoOperationCompleted);
            }
            // The single request object is wrapped in a one-element array because the base class
            // takes parameters positionally. The stored callback is posted back to the
            // synchronization context current at this call, such as a UI thread, when one exists.
            this.InvokeAsync("GetHydrogenSensorInfo", new object[] {
                        GetHydrogenSensorInfoRequest}, this.GetHydrogenSensorInfoOperationCompleted, userState);
        }
        
        /// <summary>
        /// Receives the completion that InvokeAsync posts through the SendOrPostCallback. arg is
        /// the base class's InvokeCompletedEventArgs, carrying the raw results array, any error,
        /// the cancelled flag and the caller's userState.
        /// </summary>
        private void OnGetHydrogenSensorInfoOperationCompleted(object arg) {
            // With no subscriber the completion is dropped, along with any error it carried, so
            // handlers must be attached before the reply arrives.
            if ((this.GetHydrogenSensorInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Error, cancellation and state are copied unchanged into the typed event args, so
                // a handler sees the same four values the base class reported, with the results
                // array passed on as is.
                this.GetHydrogenSensorInfoCompleted(this, new GetHydrogenSensorInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Blocking form of GetHydrogenSensorCalibrationInfo. The SoapHeader attribute makes the
        /// base class send the value of the RequestHeaderValue member as a header, and that value
        /// is read at call time, so it must be set beforehand. The SOAPAction sent is
        /// urn:#GetHydrogenSensorCalibrationInfo. With Literal use and Bare style, the request
        /// object itself becomes the body element rather than being wrapped in an operation
        /// element. The response is read from the GetHydrogenSensorCalibrationInfoResponse element
        /// in the schema namespace shown.
        /// </summary>
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#GetHydrogenSensorCalibrationInfo", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("GetHydrogenSensorCalibrationInfoResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        public HydrogenSensorCalibrationInfo GetHydrogenSensorCalibrationInfo([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] object GetHydrogenSensorCalibrationInfoRequest) {
            // Invoke serializes the request, sends it and blocks until the reply arrives. A SOAP
            // fault from the server surfaces as a SoapException thrown here instead of a returned
            // value.
            object[] results = this.Invoke("GetHydrogenSensorCalibrationInfo", new object[] {
                        GetHydrogenSensorCalibrationInfoRequest});
            // The operation has no out or ref parameters, so the results array holds only the
            // return value, and index 0 is the deserialized response.
            return ((HydrogenSensorCalibrationInfo)(results[0]));
        }
        
        /// <summary>
        /// Begin half of the IAsyncResult pattern. It returns immediately, calls callback when the
        /// reply arrives if one is given, and exposes asyncState through IAsyncResult.AsyncState.
        /// </summary>
        public System.IAsyncResult BeginGetHydrogenSensorCalibrationInfo(object GetHydrogenSensorCalibrationInfoRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetHydrogenSensorCalibrationInfo", new object[] {
                        GetHydrogenSensorCalibrationInfoRequest}, callback, asyncState);
        }
        
        /// <summary>
        /// Must receive the IAsyncResult returned by BeginGetHydrogenSensorCalibrationInfo. It
        /// blocks until that call finishes, and failures during the exchange are thrown from here
        /// rather than from the Begin call.
        /// </summary>
        public HydrogenSensorCalibrationInfo EndGetHydrogenSensorCalibrationInfo(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((HydrogenSensorCalibrationInfo)(results[0]));
        }
        
        /// <summary>
        /// Passes a null userState, so the Completed handler receives null as UserState and cannot
        /// tell this call apart from others of the same operation by its state.
        /// </summary>
        public void GetHydrogenSensorCalibrationInfoAsync(object GetHydrogenSensorCalibrationInfoRequest) {
            this.GetHydrogenSensorCalibrationInfoAsync(GetHydrogenSensorCalibrationInfoRequest, null);
        }
        
        /// <summary>
        /// Follows the same event-based flow as the hydrogen sensor info call, using this
        /// operation's own callback field and Completed event. The name string passed to
        /// InvokeAsync must stay in step with the method name GetHydrogenSensorCalibrationInfo,
        /// because the attributes above are found through it.
        /// </summary>
        public void GetHydrogenSensorCalibrationInfoAsync(object GetHydrogenSensorCalibrationInfoRequest, object userState) {
            if ((this.GetHydrogenSensorCalibrationInfoOperationCompleted == null)) {
                this.GetHydrogenSensorCalibrationInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetHydrogenSensorCalibrationInfoOperationCompleted);
            }
            this.InvokeAsync("GetHydrogenSensorCalibrationInfo", new object[] {
                        GetHydrogenSensorCalibrationInfoRequest}, this.GetHydrogenSensorCalibrationInfoOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetHydrogenSensorCalibrationInfoCompleted on the captured context. An error or
        /// cancellation still raises the event, and only the args carry it.
        /// </summary>
        private void OnGetHydrogenSensorCalibrationInfoOperationCompleted(object arg) {
            if ((this.GetHydrogenSensorCalibrationInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetHydrogenSensorCalibrationInfoCompleted(this, new GetHydrogenSensorCalibrationInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Blocking form of GetID, sent with SOAPAction urn:#GetID. The request is typed as object,
        /// so the compiler checks nothing about its shape, and whatever is passed is serialized as
        /// the bare body element in the schema namespace.
        /// </summary>
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#GetID", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("GetIDResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        public InstrumentID GetID([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] object GetIDRequest) {
            object[] results = this.Invoke("GetID", new object[] {
                        GetIDRequest});
            // The single return value comes back at index 0 and is cast to InstrumentID.
            return ((InstrumentID)(results[0]));
        }
        
        /// <summary>
        /// The callback may run on a thread-pool thread rather than the caller's thread, unlike the
        /// event-based form, which posts to the captured context.
        /// </summary>
        public System.IAsyncResult BeginGetID(object GetIDRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetID", new object[] {
                        GetIDRequest}, callback, asyncState);
        }
        
        /// <summary>
        /// Each IAsyncResult from BeginGetID should be ended exactly once, and ending it retrieves
        /// the InstrumentID or throws the failure from the call.
        /// </summary>
        public InstrumentID EndGetID(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((InstrumentID)(results[0]));
        }
        
        public void GetIDAsync(object GetIDRequest) {
            this.GetIDAsync(GetIDRequest, null);
        }
        
        /// <summary>
        /// Starts GetID without blocking. The request array, callback field and operation name all
        /// belong to GetID, so replies are never routed to another operation's event.
        /// </summary>
        public void GetIDAsync(object GetIDRequest, object userState) {
            if ((this.GetIDOperationCompleted == null)) {
                this.GetIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetIDOperationCompleted);
            }
            this.InvokeAsync("GetID", new object[] {
                        GetIDRequest}, this.GetIDOperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards the base class's completion to GetIDCompleted subscribers, with the sender set
        /// to this client.
        /// </summary>
        private void OnGetIDOperationCompleted(object arg) {
            if ((this.GetIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetIDCompleted(this, new GetIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Blocking form of GetInstrumentSchedule. Its response is a list rather than a single
        /// element. The XmlArray attribute names the wrapping InstrumentSchedule element in the
        /// schema namespace, and each item is a ScheduleEntry element written without a namespace
        /// qualifier because of the Unqualified form. IsNullable false means entries are not
        /// written with xsi:nil.
        /// </summary>
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#GetInstrumentSchedule", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlArrayAttribute("InstrumentSchedule", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("ScheduleEntry", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public InstrumentScheduleEntryType[] GetInstrumentSchedule([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] object GetInstrumentScheduleParameterType) {
            object[] results = this.Invoke("GetInstrumentSchedule", new object[] {
                        GetInstrumentScheduleParameterType});
            // Index 0 holds the deserialized array of schedule entries, one element per
            // ScheduleEntry in the reply, in document order.
            return ((InstrumentScheduleEntryType[])(results[0]));
        }
        
        /// <summary>
        /// Begin half for the schedule query; the array result is only available from
        /// EndGetInstrumentSchedule.
        /// </summary>
        public System.IAsyncResult BeginGetInstrumentSchedule(object GetInstrumentScheduleParameterType, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetInstrumentSchedule", new object[] {
                        GetInstrumentScheduleParameterType}, callback, asyncState);
        }
        
        /// <summary>
        /// Blocks until the schedule reply is in, then casts the first result to the entry array
        /// type.
        /// </summary>
        public InstrumentScheduleEntryType[] EndGetInstrumentSchedule(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((InstrumentScheduleEntryType[])(results[0]));
        }
        
        public void GetInstrumentScheduleAsync(object GetInstrumentScheduleParameterType) {
            this.GetInstrumentScheduleAsync(GetInstrumentScheduleParameterType, null);
        }
        
        /// <summary>
        /// Event-based schedule query. The same XmlArray mapping on the blocking method governs how
        /// the reply is read here, because the base class uses that method's metadata.
        /// </summary>
        public void GetInstrumentScheduleAsync(object GetInstrumentScheduleParameterType, object userState) {
            if ((this.GetInstrumentScheduleOperationCompleted == null)) {
                this.GetInstrumentScheduleOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetInstrumentScheduleOperationCompleted);
            }
            this.InvokeAsync("GetInstrumentSchedule", new object[] {
                        GetInstrumentScheduleParameterType}, this.GetInstrumentScheduleOperationCompleted, userState);
        }
        
        /// <summary>
        /// Passes the raw results to GetInstrumentScheduleCompletedEventArgs, which is where the
        /// array result is exposed to handlers.
        /// </summary>
        private void OnGetInstrumentScheduleOperationCompleted(object arg) {
            if ((this.GetInstrumentScheduleCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetInstrumentScheduleCompleted(this, new GetInstrumentScheduleCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Blocking form of GetLinerInfo. Unlike most operations here, the request parameter is
        /// strongly typed as LinerInfoRequest, so the serializer writes that type's schema shape as
        /// the body element. The reply is read from GetLinerInfoResponse as LinerBarcodeData.
        /// </summary>
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#GetLinerInfo", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("GetLinerInfoResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        public LinerBarcodeData GetLinerInfo([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] LinerInfoRequest GetLinerInfoRequest) {
            object[] results = this.Invoke("GetLinerInfo", new object[] {
                        GetLinerInfoRequest});
            // The cast to LinerBarcodeData matches the return mapping declared in the attribute
            // above.
            return ((LinerBarcodeData)(results[0]));
        }
        
        /// <summary>
        /// The Begin signature keeps the LinerInfoRequest type, so callers of all three forms pass
        /// the same request class.
        /// </summary>
        public System.IAsyncResult BeginGetLinerInfo(LinerInfoRequest GetLinerInfoRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetLinerInfo", new object[] {
                        GetLinerInfoRequest}, callback, asyncState);
        }
        
        /// <summary>
        /// Completes a BeginGetLinerInfo call and yields the liner barcode data from the first
        /// result slot.
        /// </summary>
        public LinerBarcodeData EndGetLinerInfo(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((LinerBarcodeData)(results[0]));
        }
        
        public void GetLinerInfoAsync(LinerInfoRequest GetLinerInfoRequest) {
            this.GetLinerInfoAsync(GetLinerInfoRequest, null);
        }
        
        /// <summary>
        /// Event-based liner query; it reuses one cached delegate across calls and hands userState
        /// back in GetLinerInfoCompletedEventArgs.
        /// </summary>
        public void GetLinerInfoAsync(LinerInfoRequest GetLinerInfoRequest, object userState) {
            if ((this.GetLinerInfoOperationCompleted == null)) {
                this.GetLinerInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetLinerInfoOperationCompleted);
            }
            this.InvokeAsync("GetLinerInfo", new object[] {
                        GetLinerInfoRequest}, this.GetLinerInfoOperationCompleted, userState);
        }
        
        /// <summary>
        /// Only runs when InvokeAsync finishes the GetLinerInfo exchange, whether it succeeded,
        /// failed or was cancelled.
        /// </summary>
        private void OnGetLinerInfoOperationCompleted(object arg) {
            if ((this.GetLinerInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetLinerInfoCompleted(this, new GetLinerInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Blocking form of GetLocalClock, sent with SOAPAction urn:#GetLocalClock. The reply
        /// element GetLocalClockResponse is deserialized into LocalClockType.
        /// </summary>
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#GetLocalClock", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("GetLocalClockResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        public LocalClockType GetLocalClock([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] object GetLocalClockRequest) {
            object[] results = this.Invoke("GetLocalClock", new object[] {
                        GetLocalClockRequest});
            // The first and only result is cast to LocalClockType.
            return ((LocalClockType)(results[0]));
        }

        /// <summary>
        /// Begin half for the clock query; asyncState is available to the callback through the
        /// returned IAsyncResult.
        /// </summary>
        public System.IAsyncResult BeginGetLocalClock(object GetLocalClockRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetLocalClock", new object[] {
                        GetLocalClockRequest}, callback, asyncState);
        }
        
        public LocalClockType EndGetLocalClock(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((LocalClockType)(results[0]));
        }
        
        public void GetLocalClockAsync(object GetLocalClockRequest) {
            this.GetLocalClockAsync(GetLocalClockRequest, null);
        }
        
        /// <summary>
        /// Event-based clock query; its completion goes only to GetLocalClockCompleted.
        /// </summary>
        public void GetLocalClockAsync(object GetLocalClockRequest, object userState) {
            if ((this.GetLocalClockOperationCompleted == null)) {
                this.GetLocalClockOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetLocalClockOperationCompleted);
            }
            this.InvokeAsync("GetLocalClock", new object[] {
                        GetLocalClockRequest}, this.GetLocalClockOperationCompleted, userState);
        }
        
        /// <summary>
        /// Wraps the base class result in GetLocalClockCompletedEventArgs before raising the event.
        /// </summary>
        private void OnGetLocalClockOperationCompleted(object arg) {
            if ((this.GetLocalClockCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetLocalClockCompleted(this, new GetLocalClockCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Blocking form of GetLog. It takes a typed LogRequest as the bare body and returns the
        /// whole GetLogResponse object, not an unwrapped inner value.
        /// </summary>
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#GetLog", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("GetLogResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        public GetLogResponse GetLog([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] LogRequest GetLogRequest) {
            object[] results = this.Invoke("GetLog", new object[] {
                        GetLogRequest});
            // Index 0 is the entire GetLogResponse as deserialized from the reply element of the
            // same name.
            return ((GetLogResponse)(results[0]));
        }
        
        /// <summary>
        /// The Begin form accepts the same LogRequest type as the blocking form.
        /// </summary>
        public System.IAsyncResult BeginGetLog(LogRequest GetLogRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetLog", new object[] {
                        GetLogRequest}, callback, asyncState);
        }
        
        /// <summary>
        /// Retrieves the GetLogResponse for a finished BeginGetLog call, or throws the error it
        /// ended with.
        /// </summary>
        public GetLogResponse EndGetLog(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((GetLogResponse)(results[0]));
        }
        
        public void GetLogAsync(LogRequest GetLogRequest) {
            this.GetLogAsync(GetLogRequest, null);
        }
        
        /// <summary>
        /// Event-based log query; the LogRequest goes into the one-element parameter array exactly
        /// as in the blocking form.
        /// </summary>
        public void GetLogAsync(LogRequest GetLogRequest, object userState) {
            if ((this.GetLogOperationCompleted == null)) {
                this.GetLogOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetLogOperationCompleted);
            }
            this.InvokeAsync("GetLog", new object[] {
                        GetLogRequest}, this.GetLogOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetLogCompleted with the results, error, cancelled flag and userState reported by
        /// the base class.
        /// </summary>
        private void OnGetLogOperationCompleted(object arg) {
            if ((this.GetLogCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetLogCompleted(this, new GetLogCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Blocking form of GetMetadata, with an object-typed request and a Metadata result read
        /// from GetMetadataResponse.
        /// </summary>
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#GetMetadata", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("GetMetadataResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        public Metadata GetMetadata([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] object GetMetadataRequest) {
            object[] results = this.Invoke("GetMetadata", new object[] {
                        GetMetadataRequest});
            // The single result is cast to Metadata.
            return ((Metadata)(results[0]));
        }
        
        /// <summary>
        /// Begin half for the metadata query.
        /// </summary>
        public System.IAsyncResult BeginGetMetadata(object GetMetadataRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetMetadata", new object[] {
                        GetMetadataRequest}, callback, asyncState);
        }
        
        public Metadata EndGetMetadata(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Metadata)(results[0]));
        }
        
        public void GetMetadataAsync(object GetMetadataRequest) {
            this.GetMetadataAsync(GetMetadataRequest, null);
        }
        
        /// <summary>
        /// Event-based metadata query using the lazily created GetMetadataOperationCompleted
        /// delegate.
        /// </summary>
        public void GetMetadataAsync(object GetMetadataRequest, object userState) {
            if ((this.GetMetadataOperationCompleted == null)) {
                this.GetMetadataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetMetadataOperationCompleted);
            }
            this.InvokeAsync("GetMetadata", new object[] {
                        GetMetadataRequest}, this.GetMetadataOperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards completion to GetMetadataCompleted subscribers if there are any.
        /// </summary>
        private void OnGetMetadataOperationCompleted(object arg) {
            if ((this.GetMetadataCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetMetadataCompleted(this, new GetMetadataCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Blocking form of GetMethod, with SOAPAction urn:#GetMethod. The response element
        /// GetMethodResponse maps to the Method type.
        /// </summary>
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#GetMethod", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("GetMethodResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        public Method GetMethod([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] object GetMethodRequest) {
            object[] results = this.Invoke("GetMethod", new object[] {
                        GetMethodRequest});
            // Index 0 holds the Method read from the reply.
            return ((Method)(results[0]));
        }
        
        public System.IAsyncResult BeginGetMethod(object GetMethodRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetMethod", new object[] {
                        GetMethodRequest}, callback, asyncState);
        }
        
        /// <summary>
        /// Ends a BeginGetMethod call and casts its first result to Method.
        /// </summary>
        public Method EndGetMethod(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Method)(results[0]));
        }
        
        public void GetMethodAsync(object GetMethodRequest) {
            this.GetMethodAsync(GetMethodRequest, null);
        }
        
        /// <summary>
        /// Event-based method query; the operation name string ties this call to the attributes on
        /// GetMethod.
        /// </summary>
        public void GetMethodAsync(object GetMethodRequest, object userState) {
            if ((this.GetMethodOperationCompleted == null)) {
                this.GetMethodOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetMethodOperationCompleted);
            }
            this.InvokeAsync("GetMethod", new object[] {
                        GetMethodRequest}, this.GetMethodOperationCompleted, userState);
        }
        
        /// <summary>
        /// Builds GetMethodCompletedEventArgs from the base class result and raises
        /// GetMethodCompleted.
        /// </summary>
        private void OnGetMethodOperationCompleted(object arg) {
            if ((this.GetMethodCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetMethodCompleted(this, new GetMethodCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Blocking form of GetMethodPlus. It takes typed GetMethodPlusParameters, and its reply
        /// element is named GetMethodPlusReturnType rather than following the Response suffix the
        /// other operations use. The serializer looks for that exact name in the schema namespace.
        /// </summary>
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#GetMethodPlus", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("GetMethodPlusReturnType", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        public MethodPlusType GetMethodPlus([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] GetMethodPlusParameters GetMethodPlusParametersType) {
            object[] results = this.Invoke("GetMethodPlus", new object[] {
                        GetMethodPlusParametersType});
            // The reply element is deserialized into MethodPlusType and returned from index 0.
            return ((MethodPlusType)(results[0]));
        }
        
        /// <summary>
        /// The Begin form keeps the GetMethodPlusParameters type for the request.
        /// </summary>
        public System.IAsyncResult BeginGetMethodPlus(GetMethodPlusParameters GetMethodPlusParametersType, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetMethodPlus", new object[] {
                        GetMethodPlusParametersType}, callback, asyncState);
        }
        
        /// <summary>
        /// Completes a BeginGetMethodPlus call and yields the MethodPlusType result.
        /// </summary>
        public MethodPlusType EndGetMethodPlus(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((MethodPlusType)(results[0]));
        }
        
        public void GetMethodPlusAsync(GetMethodPlusParameters GetMethodPlusParametersType) {
            this.GetMethodPlusAsync(GetMethodPlusParametersType, null);
        }
        
        /// <summary>
        /// Event-based method-plus query with its own cached delegate and Completed event.
        /// </summary>
        public void GetMethodPlusAsync(GetMethodPlusParameters GetMethodPlusParametersType, object userState) {
            if ((this.GetMethodPlusOperationCompleted == null)) {
                this.GetMethodPlusOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetMethodPlusOperationCompleted);
            }
            this.InvokeAsync("GetMethodPlus", new object[] {
                        GetMethodPlusParametersType}, this.GetMethodPlusOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetMethodPlusCompleted only when a handler is attached.
        /// </summary>
        private void OnGetMethodPlusOperationCompleted(object arg) {
            if ((this.GetMethodPlusCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetMethodPlusCompleted(this, new GetMethodPlusCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Blocking form of GetMSD, with an object-typed request and an MSDConfiguration result
        /// read from GetMSDResponse.
        /// </summary>
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#GetMSD", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("GetMSDResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        public MSDConfiguration GetMSD([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] object GetMSDRequest) {
            object[] results = this.Invoke("GetMSD", new object[] {
                        GetMSDRequest});
            // The first result slot is cast to MSDConfiguration.
            return ((MSDConfiguration)(results[0]));
        }

        public System.IAsyncResult BeginGetMSD(object GetMSDRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetMSD", new object[] {
                        GetMSDRequest}, callback, asyncState);
        }
        
        /// <summary>
        /// Ends a BeginGetMSD call and returns its configuration result.
        /// </summary>
        public MSDConfiguration EndGetMSD(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((MSDConfiguration)(results[0]));
        }
        
        public void GetMSDAsync(object GetMSDRequest) {
            this.GetMSDAsync(GetMSDRequest, null);
        }
        
        /// <summary>
        /// Event-based MSD query; its completion is delivered through GetMSDCompleted.
        /// </summary>
        public void GetMSDAsync(object GetMSDRequest, object userState) {
            if ((this.GetMSDOperationCompleted == null)) {
                this.GetMSDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetMSDOperationCompleted);
            }
            this.InvokeAsync("GetMSD", new object[] {
                        GetMSDRequest}, this.GetMSDOperationCompleted, userState);
        }
        
        /// <summary>
        /// Passes the base class completion data into GetMSDCompletedEventArgs.
        /// </summary>
        private void OnGetMSDOperationCompleted(object arg) {
            if ((this.GetMSDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetMSDCompleted(this, new GetMSDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Blocking form of GetStatus, sent with SOAPAction urn:#GetStatus and read from the
        /// GetStatusResponse element into Status.
        /// </summary>
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#GetStatus", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("GetStatusResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        public Status GetStatus([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] object GetStatusRequest) {
            object[] results = this.Invoke("GetStatus", new object[] {
                        GetStatusRequest});
            // Index 0 holds the Status from the reply.
            return ((Status)(results[0]));
        }
        
        public System.IAsyncResult BeginGetStatus(object GetStatusRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetStatus", new object[] {
                        GetStatusRequest}, callback, asyncState);
        }
        
        /// <summary>
        /// Completes a BeginGetStatus call; failures from the exchange are thrown here.
        /// </summary>
        public Status EndGetStatus(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Status)(results[0]));
        }
        
        public void GetStatusAsync(object GetStatusRequest) {
            this.GetStatusAsync(GetStatusRequest, null);
        }
        
        /// <summary>
        /// Event-based status query, kept separate from GetStatusA by its own delegate field and
        /// event.
        /// </summary>
        public void GetStatusAsync(object GetStatusRequest, object userState) {
            if ((this.GetStatusOperationCompleted == null)) {
                this.GetStatusOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetStatusOperationCompleted);
            }
            this.InvokeAsync("GetStatus", new object[] {
                        GetStatusRequest}, this.GetStatusOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetStatusCompleted; replies to GetStatusA never reach this handler.
        /// </summary>
        private void OnGetStatusOperationCompleted(object arg) {
            if ((this.GetStatusCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetStatusCompleted(this, new GetStatusCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Blocking form of GetStatusA. It returns the same Status type as GetStatus but is a
        /// distinct operation, with SOAPAction urn:#GetStatusA and the reply element
        /// GetStatusAResponse, so the two cannot be swapped by changing only the name string.
        /// </summary>
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#GetStatusA", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("GetStatusAResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        public Status GetStatusA([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] object GetStatusARequest) {
            object[] results = this.Invoke("GetStatusA", new object[] {
                        GetStatusARequest});
            // The GetStatusAResponse element is deserialized into Status and returned from index
            // 0.
            return ((Status)(results[0]));
        }
        
        public System.IAsyncResult BeginGetStatusA(object GetStatusARequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetStatusA", new object[] {
                        GetStatusARequest}, callback, asyncState);
        }
        
        /// <summary>
        /// Ends a BeginGetStatusA call and casts its first result to Status.
        /// </summary>
        public Status EndGetStatusA(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Status)(results[0]));
        }
        
        public void GetStatusAAsync(object GetStatusARequest) {
            this.GetStatusAAsync(GetStatusARequest, null);
        }
        
        /// <summary>
        /// Event-based form of GetStatusA with its own cached callback, so it can run alongside a
        /// GetStatus call without mixing up their completions.
        /// </summary>
        public void GetStatusAAsync(object GetStatusARequest, object userState) {
            if ((this.GetStatusAOperationCompleted == null)) {
                this.GetStatusAOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetStatusAOperationCompleted);
            }
            this.InvokeAsync("GetStatusA", new object[] {
                        GetStatusARequest}, this.GetStatusAOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetStatusACompleted with GetStatusACompletedEventArgs built from the base class's
        /// four completion values.
        /// </summary>
        private void OnGetStatusAOperationCompleted(object arg) {
            if ((this.GetStatusACompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetStatusACompleted(this, new GetStatusACompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}
