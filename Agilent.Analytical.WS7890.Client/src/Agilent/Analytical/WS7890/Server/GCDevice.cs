namespace Agilent.Analytical.WS7890.Server
{
    using System.Xml.Serialization;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.Web.Services.WebServiceAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ThresholdCrossedEventInfoArgs))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MethodIndexParameter))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MethodandIndex))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ReadinessControl))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(LeaseTerms))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(KeyPressedEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(InletStatus))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EMF_ListType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EMF_DescriptionListArgs))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DeviceInfo))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DeviceControl))]
    [System.Web.Services.WebServiceBindingAttribute(Name="GCDevice", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    public abstract class GCDevice : System.Web.Services.WebService
    {
        
        private RequestHeader requestHeaderValueField;
        
        public RequestHeader RequestHeaderValue {
            get {
                return this.requestHeaderValueField;
            }
            set {
                this.requestHeaderValueField = value;
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#AddUserDefinedEMF", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [return: System.Xml.Serialization.XmlElementAttribute("EMF_Data", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        [System.Web.Services.WebMethodAttribute()]
        public abstract EMF AddUserDefinedEMF([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] UserDefinedEMF_ParameterArgs UserDefinedEMF_Parameter);
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#AlsAbort", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [return: System.Xml.Serialization.XmlElementAttribute("AlsAbortResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        [System.Web.Services.WebMethodAttribute()]
        public abstract System.Object AlsAbort([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] System.Object AlsAbortRequest);
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#AlsPrepBack", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [return: System.Xml.Serialization.XmlElementAttribute("AlsPrepBackResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        [System.Web.Services.WebMethodAttribute()]
        public abstract System.Object AlsPrepBack([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] System.String AlsPrepBackRequest);
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#AlsPrepFront", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [return: System.Xml.Serialization.XmlElementAttribute("AlsPrepFrontResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        [System.Web.Services.WebMethodAttribute()]
        public abstract System.Object AlsPrepFront([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] System.String AlsPrepFrontRequest);
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#AlsPrepTray", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [return: System.Xml.Serialization.XmlElementAttribute("AlsPrepTrayResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        [System.Web.Services.WebMethodAttribute()]
        public abstract System.Object AlsPrepTray([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] System.String AlsPrepTrayRequest);
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#AlsStop", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [return: System.Xml.Serialization.XmlElementAttribute("AlsStopResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        [System.Web.Services.WebMethodAttribute()]
        public abstract System.Object AlsStop([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] System.Object AlsStopRequest);
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#CalibrateHydrogenSensor", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [return: System.Xml.Serialization.XmlElementAttribute("CalibrateHydrogenSensorResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        [System.Web.Services.WebMethodAttribute()]
        public abstract System.Object CalibrateHydrogenSensor([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] System.Object CalibrateHydrogenSensorRequest);
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#ResumeInjection", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [return: System.Xml.Serialization.XmlElementAttribute("ContinueInjectionResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        [System.Web.Services.WebMethodAttribute()]
        public abstract System.Object ContinueInjection([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] ContinueInjectionRequest ContinueInjectionRequest);
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#Echo", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [return: System.Xml.Serialization.XmlElementAttribute("EchoResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        [System.Web.Services.WebMethodAttribute()]
        public abstract System.String Echo([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] System.String EchoRequest);
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#GetClock", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [return: System.Xml.Serialization.XmlElementAttribute("GetClockResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        [System.Web.Services.WebMethodAttribute()]
        public abstract GetClockResponse GetClock([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] System.Object GetClockRequest);
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#GetConnectionContext", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("GetConnectionContextResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        [System.Web.Services.WebMethodAttribute()]
        public abstract System.String GetConnectionContext([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] GetConnectionContextRequest GetConnectionContextRequest);
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#GetCPFLabel", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [return: System.Xml.Serialization.XmlElementAttribute("GetCPFLabelResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        [System.Web.Services.WebMethodAttribute()]
        public abstract GetCPFLabelResponse GetCPFLabel([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] GetCPFLabelRequest GetCPFLabelRequest);
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#GetEffectiveConfiguration", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [return: System.Xml.Serialization.XmlElementAttribute("GetEffectiveConfigurationResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        [System.Web.Services.WebMethodAttribute()]
        public abstract GC_Configuration GetEffectiveConfiguration([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] System.Object GetEffectiveConfigurationRequest);
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#GetEMF", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [return: System.Xml.Serialization.XmlElementAttribute("GetEMFResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        [System.Web.Services.WebMethodAttribute()]
        public abstract GetEMFResponse GetEMF([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] _EMF_ID_Type EMF_ID);
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#GetEMF_ErrorThreshold", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [return: System.Xml.Serialization.XmlArrayAttribute("EMF_ThresholdParameterList", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("EMF_Threshold", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        [System.Web.Services.WebMethodAttribute()]
        public abstract EMF_ThresholdParameterArgs[] GetEMF_ErrorThreshold([System.Xml.Serialization.XmlArrayAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] [System.Xml.Serialization.XmlArrayItemAttribute("ID", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)] _EMF_ID_Type[] GetEMF_ErrorThresholdRequest);
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#GetEMF_DescriptionList", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [return: System.Xml.Serialization.XmlArrayAttribute("EMF_MetaDataList", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("MetaData", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        [System.Web.Services.WebMethodAttribute()]
        public abstract _EMF_MetaData[] GetEMF_MetaData([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] GetEMF_MetaDataRequestType GetEMF_MetaDataRequest);
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#GetEMF_PrimaryCounters", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [return: System.Xml.Serialization.XmlArrayAttribute("GetEMF_PrimaryCountersResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("PrimaryCounters", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        [System.Web.Services.WebMethodAttribute()]
        public abstract _EMF_PrimaryCounter[] GetEMF_PrimaryCounters([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] System.Object GetEMF_PrimaryCountersRequest);
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#GetEMF_Status", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [return: System.Xml.Serialization.XmlArrayAttribute("GetEMF_StatusResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("EMF_List", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        [System.Web.Services.WebMethodAttribute()]
        public abstract EMF[] GetEMF_Status([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] GetEMF_StatusRequestType GetEMF_StatusRequest);
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#GetEMF_WarningThreshold", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [return: System.Xml.Serialization.XmlArrayAttribute("EMF_ThresholdParameterList", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("EMF_Threshold", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        [System.Web.Services.WebMethodAttribute()]
        public abstract EMF_ThresholdParameterArgs[] GetEMF_WarningThreshold([System.Xml.Serialization.XmlArrayAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] [System.Xml.Serialization.XmlArrayItemAttribute("ID", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)] _EMF_ID_Type[] GetEMF_WarningThresholdRequest);
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#GetHeadspace", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [return: System.Xml.Serialization.XmlElementAttribute("GetHeadspaceResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        [System.Web.Services.WebMethodAttribute()]
        public abstract HeadspaceConfiguration GetHeadspace([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] System.Object GetHeadspaceRequest);
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#GetHydrogenSensorInfo", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [return: System.Xml.Serialization.XmlElementAttribute("GetHydrogenSensorInfoResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        [System.Web.Services.WebMethodAttribute()]
        public abstract HydrogenSensorInfo GetHydrogenSensorInfo([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] System.Object GetHydrogenSensorInfoRequest);
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#GetHydrogenSensorCalibrationInfo", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [return: System.Xml.Serialization.XmlElementAttribute("GetHydrogenSensorCalibrationInfoResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        [System.Web.Services.WebMethodAttribute()]
        public abstract HydrogenSensorCalibrationInfo GetHydrogenSensorCalibrationInfo([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] System.Object GetHydrogenSensorCalibrationInfoRequest);
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#GetID", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [return: System.Xml.Serialization.XmlElementAttribute("GetIDResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        [System.Web.Services.WebMethodAttribute()]
        public abstract InstrumentID GetID([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] System.Object GetIDRequest);
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#GetInstrumentSchedule", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [return: System.Xml.Serialization.XmlArrayAttribute("InstrumentSchedule", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("ScheduleEntry", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        [System.Web.Services.WebMethodAttribute()]
        public abstract InstrumentScheduleEntryType[] GetInstrumentSchedule([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] System.Object GetInstrumentScheduleParameterType);
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#GetLinerInfo", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [return: System.Xml.Serialization.XmlElementAttribute("GetLinerInfoResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        [System.Web.Services.WebMethodAttribute()]
        public abstract LinerBarcodeData GetLinerInfo([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] LinerInfoRequest GetLinerInfoRequest);
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#GetLocalClock", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [return: System.Xml.Serialization.XmlElementAttribute("GetLocalClockResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        [System.Web.Services.WebMethodAttribute()]
        public abstract LocalClockType GetLocalClock([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] System.Object GetLocalClockRequest);
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#GetLog", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [return: System.Xml.Serialization.XmlElementAttribute("GetLogResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        [System.Web.Services.WebMethodAttribute()]
        public abstract GetLogResponse GetLog([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] LogRequest GetLogRequest);
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#GetMetadata", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [return: System.Xml.Serialization.XmlElementAttribute("GetMetadataResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        [System.Web.Services.WebMethodAttribute()]
        public abstract Metadata GetMetadata([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] System.Object GetMetadataRequest);
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#GetMethod", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [return: System.Xml.Serialization.XmlElementAttribute("GetMethodResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        [System.Web.Services.WebMethodAttribute()]
        public abstract Method GetMethod([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] System.Object GetMethodRequest);
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#GetMethodPlus", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [return: System.Xml.Serialization.XmlElementAttribute("GetMethodPlusReturnType", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        [System.Web.Services.WebMethodAttribute()]
        public abstract MethodPlusType GetMethodPlus([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] GetMethodPlusParameters GetMethodPlusParametersType);
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#GetMSD", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [return: System.Xml.Serialization.XmlElementAttribute("GetMSDResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        [System.Web.Services.WebMethodAttribute()]
        public abstract MSDConfiguration GetMSD([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] System.Object GetMSDRequest);
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#GetStatus", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [return: System.Xml.Serialization.XmlElementAttribute("GetStatusResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        [System.Web.Services.WebMethodAttribute()]
        public abstract Status GetStatus([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] System.Object GetStatusRequest);
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#GetStatusA", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [return: System.Xml.Serialization.XmlElementAttribute("GetStatusAResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        [System.Web.Services.WebMethodAttribute()]
        public abstract Status GetStatusA([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] System.Object GetStatusARequest);
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#GetSyringeInfo", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [return: System.Xml.Serialization.XmlElementAttribute("GetSyringeInfoResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        [System.Web.Services.WebMethodAttribute()]
        public abstract SyringeBarcodeData GetSyringeInfo([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] SyringeInfoRequest GetSyringeInfoRequest);
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#GetUserConfiguration", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [return: System.Xml.Serialization.XmlElementAttribute("GetUserConfigurationResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        [System.Web.Services.WebMethodAttribute()]
        public abstract VariableConfiguration GetUserConfiguration([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] System.Object GetUserConfigurationRequest);
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#GetWSDLVersion", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [return: System.Xml.Serialization.XmlElementAttribute("GetWSDLVersionResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        [System.Web.Services.WebMethodAttribute()]
        public abstract System.String GetWSDLVersion([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] System.Object GetWSDLVersionRequest);
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#MSDShutdown", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [return: System.Xml.Serialization.XmlElementAttribute("MSDShutdownResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        [System.Web.Services.WebMethodAttribute()]
        public abstract System.Object MSDShutdown([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] MSDShutdownArgs MSDShutdownRequest);
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#MSDVent", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [return: System.Xml.Serialization.XmlElementAttribute("MSDVentResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        [System.Web.Services.WebMethodAttribute()]
        public abstract System.Object MSDVent([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] MSDVentArgs MSDVentRequest);
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#Prepare", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [return: System.Xml.Serialization.XmlElementAttribute("PrepareResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        [System.Web.Services.WebMethodAttribute()]
        public abstract System.Object Prepare([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] System.Object PrepareRequest);
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#PrepareSamples", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [return: System.Xml.Serialization.XmlElementAttribute("PrepareSamplesResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        [System.Web.Services.WebMethodAttribute()]
        public abstract System.Object PrepareSamples([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] System.Object PrepareSamplesRequest);
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#ReadDisplay", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [return: System.Xml.Serialization.XmlElementAttribute("ReadDisplayResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        [System.Web.Services.WebMethodAttribute()]
        public abstract ReadDisplayResponse ReadDisplay([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] System.Object ReadDisplayRequest);
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#Reboot", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [return: System.Xml.Serialization.XmlElementAttribute("RebootResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        [System.Web.Services.WebMethodAttribute()]
        public abstract System.Object Reboot([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] RebootRequest RebootRequest);
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#ReleaseLicense", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [return: System.Xml.Serialization.XmlElementAttribute("ReleaseLicenseResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        [System.Web.Services.WebMethodAttribute()]
        public abstract System.Object ReleaseLicense([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] System.Object ReleaseLicenseRequest);
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#RemoveUserDefinedEMF", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [return: System.Xml.Serialization.XmlElementAttribute("BooleanDataType", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        [System.Web.Services.WebMethodAttribute()]
        public abstract bool RemoveUserDefinedEMF([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] _EMF_ID_Type RemoveUserDefinedEMF_Request);
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#RequestLicense", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [return: System.Xml.Serialization.XmlElementAttribute("RequestLicenseResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        [System.Web.Services.WebMethodAttribute()]
        public abstract RequestLicenseResponse RequestLicense([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] LicenseRequest LicenseRequest);
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#ResetEMF", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [return: System.Xml.Serialization.XmlElementAttribute("BooleanDataType", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        [System.Web.Services.WebMethodAttribute()]
        public abstract bool ResetEMF([System.Xml.Serialization.XmlArrayAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] [System.Xml.Serialization.XmlArrayItemAttribute("ID", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)] _EMF_ID_Type[] ResetEMF_Request);
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#SendKeystrokes", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [return: System.Xml.Serialization.XmlElementAttribute("SendKeystrokesResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        [System.Web.Services.WebMethodAttribute()]
        public abstract System.Object SendKeystrokes([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] System.String Keystrokes);
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#SetClock", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [return: System.Xml.Serialization.XmlElementAttribute("SetClockResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        [System.Web.Services.WebMethodAttribute()]
        public abstract System.Object SetClock([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] System.DateTime SetClockRequest);
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#SetColumnCalibration", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [return: System.Xml.Serialization.XmlElementAttribute("SetColumnCalibrationResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        [System.Web.Services.WebMethodAttribute()]
        public abstract System.Object SetColumnCalibration([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] CalibrationInfo SetColumnCalibrationRequest);
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#SetColumnInfo", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [return: System.Xml.Serialization.XmlElementAttribute("SetColumnInfoResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        [System.Web.Services.WebMethodAttribute()]
        public abstract System.Object SetColumnInfo([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] ColumnBarcodeData SetColumnInfoRequest);
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#SetCPFLabel", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [return: System.Xml.Serialization.XmlElementAttribute("SetCPFLabelResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        [System.Web.Services.WebMethodAttribute()]
        public abstract System.Object SetCPFLabel([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] SetCPFLabelRequest SetCPFLabelRequest);
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#SetDefaultThreshold", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [return: System.Xml.Serialization.XmlElementAttribute("BooleanDataType", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        [System.Web.Services.WebMethodAttribute()]
        public abstract bool SetDefaultThreshold([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] SetDefaultThresholdRequest SetDefaultThresholdRequest);
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#SetEMF", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [return: System.Xml.Serialization.XmlElementAttribute("BooleanDataType", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        [System.Web.Services.WebMethodAttribute()]
        public abstract bool SetEMF([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] EMF_ParameterArgs EMF_Parameter);
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#SetEMF_ErrorThreshold", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [return: System.Xml.Serialization.XmlElementAttribute("BooleanDataType", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        [System.Web.Services.WebMethodAttribute()]
        public abstract bool SetEMF_ErrorThreshold([System.Xml.Serialization.XmlArrayAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] [System.Xml.Serialization.XmlArrayItemAttribute("EMF_Threshold", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)] EMF_ThresholdParameterArgs[] SetEMF_ErrorThresholdRequest);
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#SetEMF_Status", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [return: System.Xml.Serialization.XmlElementAttribute("BooleanDataType", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        [System.Web.Services.WebMethodAttribute()]
        public abstract bool SetEMF_Status([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] EMF_Status SetEMF_StatusRequest);
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#SetWarningThreshold", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [return: System.Xml.Serialization.XmlElementAttribute("BooleanDataType", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        [System.Web.Services.WebMethodAttribute()]
        public abstract bool SetEMF_WarningThreshold([System.Xml.Serialization.XmlArrayAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] [System.Xml.Serialization.XmlArrayItemAttribute("EMF_Threshold", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)] EMF_ThresholdParameterArgs[] SetEMF_WarningThresholdRequest);
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#SetHeadspace", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [return: System.Xml.Serialization.XmlElementAttribute("SetHeadspaceResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        [System.Web.Services.WebMethodAttribute()]
        public abstract System.Object SetHeadspace([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] HeadspaceConfiguration SetHeadspaceRequest);
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#SetHostReadiness", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [return: System.Xml.Serialization.XmlElementAttribute("SetHostReadinessResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        [System.Web.Services.WebMethodAttribute()]
        public abstract System.Object SetHostReadiness([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] Readiness SetHostReadinessRequest);
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#SetHydrogenSensorInfo", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [return: System.Xml.Serialization.XmlElementAttribute("SetHydrogenSensorInfoResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        [System.Web.Services.WebMethodAttribute()]
        public abstract System.Object SetHydrogenSensorInfo([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] HydrogenSensorInfo SetHydrogenSensorInfoRequest);
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#SetInjectionSource", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [return: System.Xml.Serialization.XmlElementAttribute("SetInjectionSourceResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        [System.Web.Services.WebMethodAttribute()]
        public abstract bool SetInjectionSource([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] SetInjectionSource SetInjectionSourceRequest);
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#SetInstrumentSchedule", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [return: System.Xml.Serialization.XmlElementAttribute("SetInstrumentScheduleResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        [System.Web.Services.WebMethodAttribute()]
        public abstract System.Object SetInstrumentSchedule([System.Xml.Serialization.XmlArrayAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] [System.Xml.Serialization.XmlArrayItemAttribute("ScheduleEntry", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)] InstrumentScheduleEntryType[] InstrumentSchedule);
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#SetKeyboardLock", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [return: System.Xml.Serialization.XmlElementAttribute("SetKeyboardLockResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        [System.Web.Services.WebMethodAttribute()]
        public abstract System.Object SetKeyboardLock([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] KeyboardLockModeEnum SetKeyboardLockRequest);
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#SetLinerInfo", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [return: System.Xml.Serialization.XmlElementAttribute("SetLinerInfoResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        [System.Web.Services.WebMethodAttribute()]
        public abstract System.Object SetLinerInfo([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] LinerBarcodeData SetLinerInfoRequest);
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#SetLocalClock", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [return: System.Xml.Serialization.XmlElementAttribute("SetClockResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        [System.Web.Services.WebMethodAttribute()]
        public abstract System.Object SetLocalClock([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] LocalClockType SetLocalClockRequest);
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#SetMethod", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [return: System.Xml.Serialization.XmlElementAttribute("SetMethodResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        [System.Web.Services.WebMethodAttribute()]
        public abstract System.Object SetMethod([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] Method SetMethodRequest);
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#SetMethodPlus", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [return: System.Xml.Serialization.XmlElementAttribute("SetMethodPlusResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        [System.Web.Services.WebMethodAttribute()]
        public abstract System.Object SetMethodPlus([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] SetMethodPlusParameters SetMethodPlusParametersType);
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#SetMSD", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [return: System.Xml.Serialization.XmlElementAttribute("SetMSDResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        [System.Web.Services.WebMethodAttribute()]
        public abstract System.Object SetMSD([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] MSDConfiguration SetMSDRequest);
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#SetNetworkHostName", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [return: System.Xml.Serialization.XmlElementAttribute("SetNetworkHostNameResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        [System.Web.Services.WebMethodAttribute()]
        public abstract System.Object SetNetworkHostName([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] System.String SetNetworkHostNameRequest);
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#SetSleepHold", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [return: System.Xml.Serialization.XmlElementAttribute("SetSleepHoldResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        [System.Web.Services.WebMethodAttribute()]
        public abstract System.Object SetSleepHold([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] bool SetSleepHoldRequest);
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#SetSyringeInfo", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [return: System.Xml.Serialization.XmlElementAttribute("SetSyringeInfoResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        [System.Web.Services.WebMethodAttribute()]
        public abstract System.Object SetSyringeInfo([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] SyringeBarcodeData SetSyringeInfoRequest);
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#SetUserConfiguration", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [return: System.Xml.Serialization.XmlElementAttribute("SetUserConfigurationResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        [System.Web.Services.WebMethodAttribute()]
        public abstract System.Object SetUserConfiguration([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] VariableConfiguration SetUserConfigurationRequest);
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#SetValveStatus", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [return: System.Xml.Serialization.XmlElementAttribute("SetValveStatusResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        [System.Web.Services.WebMethodAttribute()]
        public abstract System.Object SetValveStatus([System.Xml.Serialization.XmlArrayAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] [System.Xml.Serialization.XmlArrayItemAttribute("Valve", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)] SetValveStatusRequestValve[] SetValveStatusRequest);
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#Sleep", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [return: System.Xml.Serialization.XmlElementAttribute("SleepResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        [System.Web.Services.WebMethodAttribute()]
        public abstract System.Object Sleep([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] System.Object SleepParametersType);
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#Start", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [return: System.Xml.Serialization.XmlElementAttribute("StartResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        [System.Web.Services.WebMethodAttribute()]
        public abstract System.Object Start([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] StartRequest StartRequest);
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#Stop", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [return: System.Xml.Serialization.XmlElementAttribute("StopResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        [System.Web.Services.WebMethodAttribute()]
        public abstract System.Object Stop([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] System.Object StopRequest);
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#SubscribeToData", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [return: System.Xml.Serialization.XmlElementAttribute("SubscribeToDataResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        [System.Web.Services.WebMethodAttribute()]
        public abstract System.Object SubscribeToData([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] SubscribeToDataRequest SubscribeToDataRequest);
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#SubscribeToEvents", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [return: System.Xml.Serialization.XmlElementAttribute("SubscribeToEventsResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        [System.Web.Services.WebMethodAttribute()]
        public abstract int SubscribeToEvents([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] System.String SubscribeToEventsRequest);
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#Wakeup", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [return: System.Xml.Serialization.XmlElementAttribute("WakeupResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        [System.Web.Services.WebMethodAttribute()]
        public abstract System.Object Wakeup([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] WakeupParameters WakeupParametersType);
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#WriteDisplay", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [return: System.Xml.Serialization.XmlElementAttribute("WriteDisplayResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        [System.Web.Services.WebMethodAttribute()]
        public abstract System.Object WriteDisplay([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] WriteDisplayRequest WriteDisplayRequest);
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#AdjustNPDBead", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [return: System.Xml.Serialization.XmlElementAttribute("AdjustNPDBeadResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        [System.Web.Services.WebMethodAttribute()]
        public abstract System.Object AdjustNPDBead([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] NPDBeadAdjustment AdjustNPDBeadRequest);
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#BarcodeVial", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [return: System.Xml.Serialization.XmlElementAttribute("BarcodeVialResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        [System.Web.Services.WebMethodAttribute()]
        public abstract System.Object BarcodeVial([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] BarcodeVialRequest BarcodeVialRequest);
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#ChallengeLicense", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [return: System.Xml.Serialization.XmlElementAttribute("ChallengeLicenseResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        [System.Web.Services.WebMethodAttribute()]
        public abstract RequestLicenseResponse ChallengeLicense([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] ChallengeLicenseRequest ChallengeLicenseRequest);
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#ConfirmLicense", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [return: System.Xml.Serialization.XmlElementAttribute("ConfirmLicenseResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        [System.Web.Services.WebMethodAttribute()]
        public abstract Owner ConfirmLicense([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] System.Object ConfirmLicenseRequest);
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#PoPConnectDevice", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [return: System.Xml.Serialization.XmlElementAttribute("ConnectDeviceResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        [System.Web.Services.WebMethodAttribute()]
        public abstract System.Object PoPConnectDevice([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] ConnectDeviceRequest ConnectDeviceRequest);
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#PoPConfigureInstrument", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [return: System.Xml.Serialization.XmlElementAttribute("PoPConfigureInstrumentResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        [System.Web.Services.WebMethodAttribute()]
        public abstract PoPDiscoveredDevices PoPConfigureInstrument([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] PoPConfigurationManifest PoPConfigureInstrumentRequest);
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#PoPGetDeviceEEPROM", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [return: System.Xml.Serialization.XmlElementAttribute("GetDeviceEEPROMResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        [System.Web.Services.WebMethodAttribute()]
        public abstract DeviceEEPROMType PoPGetDeviceEEPROM([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] DeviceEEPROMType GetDeviceEEPROMRequest);
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#GetPoPConfiguration", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [return: System.Xml.Serialization.XmlElementAttribute("GetPoPConfigurationResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        [System.Web.Services.WebMethodAttribute()]
        public abstract PoP_Configuration GetPoPConfiguration([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] System.Object GetPoPConfigurationRequest);
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#GetPoPControl", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [return: System.Xml.Serialization.XmlElementAttribute("GetPoPControlResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        [System.Web.Services.WebMethodAttribute()]
        public abstract PoPControl GetPoPControl([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] System.Object GetPoPControlRequest);
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#GetPoPStatus", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [return: System.Xml.Serialization.XmlElementAttribute("GetPoPStatusResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        [System.Web.Services.WebMethodAttribute()]
        public abstract PoPStatus GetPoPStatus([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] System.Object GetPoPStatusRequest);
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#PoPMountDevice", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [return: System.Xml.Serialization.XmlElementAttribute("MountDeviceResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        [System.Web.Services.WebMethodAttribute()]
        public abstract System.Object PoPMountDevice([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] MountDeviceRequest MountDeviceRequest);
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#PoPReleaseDeviceChannel", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [return: System.Xml.Serialization.XmlElementAttribute("ReleaseDeviceChannelResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        [System.Web.Services.WebMethodAttribute()]
        public abstract System.Object PoPReleaseDeviceChannel([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] ReleaseDeviceChannelRequest ReleaseDeviceChannelRequest);
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#PoPSetDeviceEEPROM", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [return: System.Xml.Serialization.XmlElementAttribute("SetDeviceEEPROMResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        [System.Web.Services.WebMethodAttribute()]
        public abstract System.Object PoPSetDeviceEEPROM([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] DeviceEEPROMType SetDeviceEEPROMRequest);
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#PoPSetLED", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [return: System.Xml.Serialization.XmlElementAttribute("SetLEDResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        [System.Web.Services.WebMethodAttribute()]
        public abstract System.Object PoPSetLED([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] SetLEDRequest SetLEDRequest);
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#SetPoPConfiguration", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [return: System.Xml.Serialization.XmlElementAttribute("SetPoPConfigurationResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        [System.Web.Services.WebMethodAttribute()]
        public abstract System.Object SetPoPConfiguration([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] PoP_Configuration SetPoPConfigurationRequest);
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#SetPoPControl", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [return: System.Xml.Serialization.XmlElementAttribute("SetPoPControlResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        [System.Web.Services.WebMethodAttribute()]
        public abstract System.Object SetPoPControl([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] PoPControl SetPoPControlRequest);
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#PoPUnmountDevice", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [return: System.Xml.Serialization.XmlElementAttribute("UnmountDeviceResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        [System.Web.Services.WebMethodAttribute()]
        public abstract System.Object PoPUnmountDevice([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] UnmountDeviceRequest UnmountDeviceRequest);
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#PoPUpdateFirmware", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [return: System.Xml.Serialization.XmlElementAttribute("UpdateFirmwareResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        [System.Web.Services.WebMethodAttribute()]
        public abstract System.Object PoPUpdateFirmware([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] UpdateFirmwareRequest UpdateFirmwareRequest);
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#PoPSetID", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [return: System.Xml.Serialization.XmlElementAttribute("SetIDResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        [System.Web.Services.WebMethodAttribute()]
        public abstract System.Object PoPSetID([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] InstrumentID SetIDRequest);
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#PoPZeroInletPressure", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [return: System.Xml.Serialization.XmlElementAttribute("ZeroInletPressureResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        [System.Web.Services.WebMethodAttribute()]
        public abstract System.Object PoPZeroInletPressure([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] ZeroInletPressureRequest ZeroInletPressureRequest);
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#GetMfgLabel", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [return: System.Xml.Serialization.XmlElementAttribute("GetMfgLabelResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        [System.Web.Services.WebMethodAttribute()]
        public abstract GetMfgLabelResponse GetMfgLabel([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] GetMfgLabelRequest GetMfgLabelRequest);
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#SetMfgLabel", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [return: System.Xml.Serialization.XmlElementAttribute("SetMfgLabelResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        [System.Web.Services.WebMethodAttribute()]
        public abstract System.Object SetMfgLabel([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] SetMfgLabelRequest SetMfgLabelRequest);
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#GetLabels", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [return: System.Xml.Serialization.XmlArrayAttribute("GetLabelResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        [System.Web.Services.WebMethodAttribute()]
        public abstract CpfLabel[] GetLabels([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] System.Object GetLabelRequest);
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#GetManufacturingDate", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [return: System.Xml.Serialization.XmlElementAttribute("GetManufacturingDateResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        [System.Web.Services.WebMethodAttribute()]
        public abstract ManufacturingResponseArgs GetManufacturingDate([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] System.Object GetManufacturingDateRequest);
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#SetManufacturingDate", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [return: System.Xml.Serialization.XmlElementAttribute("SetManufacturingDateResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        [System.Web.Services.WebMethodAttribute()]
        public abstract System.Object SetManufacturingDate([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/", DataType="date")] System.DateTime SetManufacturingDateRequest);
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#GetGasIDVoltage", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [return: System.Xml.Serialization.XmlElementAttribute("GetGasIDVoltageResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        [System.Web.Services.WebMethodAttribute()]
        public abstract double GetGasIDVoltage([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] System.Object GetGasIDVoltageRequest);
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#GenericOp", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [return: System.Xml.Serialization.XmlElementAttribute("GenericOpResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        [System.Web.Services.WebMethodAttribute()]
        public abstract System.String GenericOp([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] System.String GenericOpRequest);
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#GetAlsLog", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [return: System.Xml.Serialization.XmlArrayAttribute("GetAlsLogResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("AlsLog", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        [System.Web.Services.WebMethodAttribute()]
        public abstract AlsLogEntry[] GetAlsLog([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] AlsLogRequest GetAlsLogRequest);
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#ReadBarcode", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [return: System.Xml.Serialization.XmlElementAttribute("ReadBarcodeResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        [System.Web.Services.WebMethodAttribute()]
        public abstract System.String ReadBarcode([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] ReadBarcodeRequest ReadBarcodeRequest);
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#GetColCompInfo", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [return: System.Xml.Serialization.XmlArrayAttribute("GetColCompInfoResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("ColCompEntry", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        [System.Web.Services.WebMethodAttribute()]
        public abstract ColCompInfoEntryColCompEntry[] GetColCompInfo([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] System.Object GetColCompRequest);
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#GetCounterConfiguration", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [return: System.Xml.Serialization.XmlArrayAttribute("GetCounterConfigurationResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("Counter", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        [System.Web.Services.WebMethodAttribute()]
        public abstract CounterInfo[] GetCounterConfiguration([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] System.Object GetCounterConfigurationRequest);
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#SetCounterConfiguration", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [return: System.Xml.Serialization.XmlElementAttribute("SetCounterConfigurationResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        [System.Web.Services.WebMethodAttribute()]
        public abstract System.Object SetCounterConfiguration([System.Xml.Serialization.XmlArrayAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] [System.Xml.Serialization.XmlArrayItemAttribute("Counter", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)] CounterInfo[] SetCounterConfigurationRequest);
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#GetCounterStatus", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [return: System.Xml.Serialization.XmlArrayAttribute("GetCounterStatusResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("Counter", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        [System.Web.Services.WebMethodAttribute()]
        public abstract CounterStatus[] GetCounterStatus([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] System.Object GetCounterStatusRequest);
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#SetCounterStatus", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [return: System.Xml.Serialization.XmlElementAttribute("SetCounterStatusResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        [System.Web.Services.WebMethodAttribute()]
        public abstract System.Object SetCounterStatus([System.Xml.Serialization.XmlArrayAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] [System.Xml.Serialization.XmlArrayItemAttribute("Counter", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)] CounterEnable[] SetCounterStatusRequest);
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#ResetCounter", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [return: System.Xml.Serialization.XmlElementAttribute("ResetCounterResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        [System.Web.Services.WebMethodAttribute()]
        public abstract System.Object ResetCounter([System.Xml.Serialization.XmlArrayAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] [System.Xml.Serialization.XmlArrayItemAttribute("Counter", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)] ResetCounterRequestCounter[] ResetCounterRequest);
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#GetServiceState", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [return: System.Xml.Serialization.XmlArrayAttribute("GetServiceStateResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        [System.Web.Services.WebMethodAttribute()]
        public abstract DataSample[] GetServiceState([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] System.Object GetServiceStateRequest);
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#GetStatusEvents", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [return: System.Xml.Serialization.XmlArrayAttribute("GetStatusEventsResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("Event", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        [System.Web.Services.WebMethodAttribute()]
        public abstract EventUnion[] GetStatusEvents([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] System.Object GetStatusEventsRequest);
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#SubscribeToDisplay", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [return: System.Xml.Serialization.XmlElementAttribute("SubscribeToDisplayResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        [System.Web.Services.WebMethodAttribute()]
        public abstract System.Object SubscribeToDisplay([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] SubscribeToDisplayRequest SubscribeToDisplayRequest);
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#SubscribeToStatus", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [return: System.Xml.Serialization.XmlElementAttribute("SubscribeToStatusResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        [System.Web.Services.WebMethodAttribute()]
        public abstract Status SubscribeToStatus([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] System.Object SubscribeToStatusRequest);
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#StoreLocalMethod", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [return: System.Xml.Serialization.XmlElementAttribute("StoreLocalMethodResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        [System.Web.Services.WebMethodAttribute()]
        public abstract System.Object StoreLocalMethod([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] int StoreLocalMethodRequest);
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#LoadLocalMethod", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [return: System.Xml.Serialization.XmlElementAttribute("LoadLocalMethodResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        [System.Web.Services.WebMethodAttribute()]
        public abstract System.Object LoadLocalMethod([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] int LoadLocalMethodRequest);
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#MSSPrepareSamples", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [return: System.Xml.Serialization.XmlElementAttribute("MSSPrepareSamplesResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        [System.Web.Services.WebMethodAttribute()]
        public abstract System.Object MSSPrepareSamples([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] System.Object MSSPrepareSamplesRequest);
    }
}
