namespace Agilent.Analytical.WS7890.Client
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="GCDevice", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ThresholdCrossedEventInfoArgs))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MethodIndexParameter))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MethodandIndex))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DeviceInfo))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(InletStatus))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(LeaseTerms))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(KeyPressedEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ReadinessControl))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EMF_ListType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EMF_DescriptionListArgs))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DeviceControl))]
    public partial class GCDevice : System.Web.Services.Protocols.SoapHttpClientProtocol
    {

        private RequestHeader requestHeaderValueField;

        private System.Threading.SendOrPostCallback AddUserDefinedEMFOperationCompleted;

        private System.Threading.SendOrPostCallback AlsAbortOperationCompleted;

        private System.Threading.SendOrPostCallback AlsPrepBackOperationCompleted;

        private System.Threading.SendOrPostCallback AlsPrepFrontOperationCompleted;

        private System.Threading.SendOrPostCallback AlsPrepTrayOperationCompleted;

        private System.Threading.SendOrPostCallback AlsStopOperationCompleted;

        private System.Threading.SendOrPostCallback CalibrateHydrogenSensorOperationCompleted;

        private System.Threading.SendOrPostCallback ContinueInjectionOperationCompleted;

        private System.Threading.SendOrPostCallback EchoOperationCompleted;

        private System.Threading.SendOrPostCallback GetClockOperationCompleted;

        private System.Threading.SendOrPostCallback GetConnectionContextOperationCompleted;

        private System.Threading.SendOrPostCallback GetCPFLabelOperationCompleted;

        private System.Threading.SendOrPostCallback GetEffectiveConfigurationOperationCompleted;

        private System.Threading.SendOrPostCallback GetEMFOperationCompleted;

        private System.Threading.SendOrPostCallback GetEMF_ErrorThresholdOperationCompleted;

        private System.Threading.SendOrPostCallback GetEMF_MetaDataOperationCompleted;

        private System.Threading.SendOrPostCallback GetEMF_PrimaryCountersOperationCompleted;

        private System.Threading.SendOrPostCallback GetEMF_StatusOperationCompleted;

        private System.Threading.SendOrPostCallback GetEMF_WarningThresholdOperationCompleted;

        private System.Threading.SendOrPostCallback GetHeadspaceOperationCompleted;

        private System.Threading.SendOrPostCallback GetHydrogenSensorInfoOperationCompleted;

        private System.Threading.SendOrPostCallback GetHydrogenSensorCalibrationInfoOperationCompleted;

        private System.Threading.SendOrPostCallback GetIDOperationCompleted;

        private System.Threading.SendOrPostCallback GetInstrumentScheduleOperationCompleted;

        private System.Threading.SendOrPostCallback GetLinerInfoOperationCompleted;

        private System.Threading.SendOrPostCallback GetLocalClockOperationCompleted;

        private System.Threading.SendOrPostCallback GetLogOperationCompleted;

        private System.Threading.SendOrPostCallback GetMetadataOperationCompleted;

        private System.Threading.SendOrPostCallback GetMethodOperationCompleted;

        private System.Threading.SendOrPostCallback GetMethodPlusOperationCompleted;

        private System.Threading.SendOrPostCallback GetMSDOperationCompleted;

        private System.Threading.SendOrPostCallback GetStatusOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetStatusAOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSyringeInfoOperationCompleted;

        private System.Threading.SendOrPostCallback GetUserConfigurationOperationCompleted;

        private System.Threading.SendOrPostCallback GetWSDLVersionOperationCompleted;

        private System.Threading.SendOrPostCallback MSDShutdownOperationCompleted;

        private System.Threading.SendOrPostCallback MSDVentOperationCompleted;

        private System.Threading.SendOrPostCallback PrepareOperationCompleted;

        private System.Threading.SendOrPostCallback PrepareSamplesOperationCompleted;

        private System.Threading.SendOrPostCallback ReadDisplayOperationCompleted;

        private System.Threading.SendOrPostCallback RebootOperationCompleted;

        private System.Threading.SendOrPostCallback ReleaseLicenseOperationCompleted;

        private System.Threading.SendOrPostCallback RemoveUserDefinedEMFOperationCompleted;

        private System.Threading.SendOrPostCallback RequestLicenseOperationCompleted;

        private System.Threading.SendOrPostCallback ResetEMFOperationCompleted;

        private System.Threading.SendOrPostCallback SendKeystrokesOperationCompleted;

        private System.Threading.SendOrPostCallback SetClockOperationCompleted;

        private System.Threading.SendOrPostCallback SetColumnCalibrationOperationCompleted;

        private System.Threading.SendOrPostCallback SetColumnInfoOperationCompleted;

        private System.Threading.SendOrPostCallback SetCPFLabelOperationCompleted;

        private System.Threading.SendOrPostCallback SetDefaultThresholdOperationCompleted;

        private System.Threading.SendOrPostCallback SetEMFOperationCompleted;

        private System.Threading.SendOrPostCallback SetEMF_ErrorThresholdOperationCompleted;

        private System.Threading.SendOrPostCallback SetEMF_StatusOperationCompleted;

        private System.Threading.SendOrPostCallback SetEMF_WarningThresholdOperationCompleted;

        private System.Threading.SendOrPostCallback SetHeadspaceOperationCompleted;

        private System.Threading.SendOrPostCallback SetHostReadinessOperationCompleted;

        private System.Threading.SendOrPostCallback SetHydrogenSensorInfoOperationCompleted;

        private System.Threading.SendOrPostCallback SetInjectionSourceOperationCompleted;

        private System.Threading.SendOrPostCallback SetInstrumentScheduleOperationCompleted;

        private System.Threading.SendOrPostCallback SetKeyboardLockOperationCompleted;

        private System.Threading.SendOrPostCallback SetLinerInfoOperationCompleted;

        private System.Threading.SendOrPostCallback SetLocalClockOperationCompleted;

        private System.Threading.SendOrPostCallback SetMethodOperationCompleted;

        private System.Threading.SendOrPostCallback SetMethodPlusOperationCompleted;

        private System.Threading.SendOrPostCallback SetMSDOperationCompleted;

        private System.Threading.SendOrPostCallback SetNetworkHostNameOperationCompleted;

        private System.Threading.SendOrPostCallback SetSleepHoldOperationCompleted;

        private System.Threading.SendOrPostCallback SetSyringeInfoOperationCompleted;

        private System.Threading.SendOrPostCallback SetUserConfigurationOperationCompleted;

        private System.Threading.SendOrPostCallback SetValveStatusOperationCompleted;

        private System.Threading.SendOrPostCallback SleepOperationCompleted;

        private System.Threading.SendOrPostCallback StartOperationCompleted;

        private System.Threading.SendOrPostCallback StopOperationCompleted;

        private System.Threading.SendOrPostCallback SubscribeToDataOperationCompleted;

        private System.Threading.SendOrPostCallback SubscribeToEventsOperationCompleted;

        private System.Threading.SendOrPostCallback WakeupOperationCompleted;

        private System.Threading.SendOrPostCallback WriteDisplayOperationCompleted;

        private System.Threading.SendOrPostCallback AdjustNPDBeadOperationCompleted;

        private System.Threading.SendOrPostCallback BarcodeVialOperationCompleted;

        private System.Threading.SendOrPostCallback ChallengeLicenseOperationCompleted;

        private System.Threading.SendOrPostCallback ConfirmLicenseOperationCompleted;

        private System.Threading.SendOrPostCallback PoPConnectDeviceOperationCompleted;

        private System.Threading.SendOrPostCallback PoPConfigureInstrumentOperationCompleted;

        private System.Threading.SendOrPostCallback PoPGetDeviceEEPROMOperationCompleted;

        private System.Threading.SendOrPostCallback GetPoPConfigurationOperationCompleted;

        private System.Threading.SendOrPostCallback GetPoPControlOperationCompleted;

        private System.Threading.SendOrPostCallback GetPoPStatusOperationCompleted;

        private System.Threading.SendOrPostCallback PoPMountDeviceOperationCompleted;

        private System.Threading.SendOrPostCallback PoPReleaseDeviceChannelOperationCompleted;

        private System.Threading.SendOrPostCallback PoPSetDeviceEEPROMOperationCompleted;

        private System.Threading.SendOrPostCallback PoPSetLEDOperationCompleted;

        private System.Threading.SendOrPostCallback SetPoPConfigurationOperationCompleted;

        private System.Threading.SendOrPostCallback SetPoPControlOperationCompleted;

        private System.Threading.SendOrPostCallback PoPUnmountDeviceOperationCompleted;

        private System.Threading.SendOrPostCallback PoPUpdateFirmwareOperationCompleted;

        private System.Threading.SendOrPostCallback PoPSetIDOperationCompleted;

        private System.Threading.SendOrPostCallback PoPZeroInletPressureOperationCompleted;

        private System.Threading.SendOrPostCallback GetMfgLabelOperationCompleted;

        private System.Threading.SendOrPostCallback SetMfgLabelOperationCompleted;

        private System.Threading.SendOrPostCallback GetLabelsOperationCompleted;

        private System.Threading.SendOrPostCallback GetManufacturingDateOperationCompleted;

        private System.Threading.SendOrPostCallback SetManufacturingDateOperationCompleted;

        private System.Threading.SendOrPostCallback GetGasIDVoltageOperationCompleted;

        private System.Threading.SendOrPostCallback GenericOpOperationCompleted;

        private System.Threading.SendOrPostCallback GetAlsLogOperationCompleted;

        private System.Threading.SendOrPostCallback ReadBarcodeOperationCompleted;

        private System.Threading.SendOrPostCallback GetColCompInfoOperationCompleted;

        private System.Threading.SendOrPostCallback GetCounterConfigurationOperationCompleted;

        private System.Threading.SendOrPostCallback SetCounterConfigurationOperationCompleted;

        private System.Threading.SendOrPostCallback GetCounterStatusOperationCompleted;

        private System.Threading.SendOrPostCallback SetCounterStatusOperationCompleted;

        private System.Threading.SendOrPostCallback ResetCounterOperationCompleted;

        private System.Threading.SendOrPostCallback GetServiceStateOperationCompleted;

        private System.Threading.SendOrPostCallback GetStatusEventsOperationCompleted;

        private System.Threading.SendOrPostCallback SubscribeToDisplayOperationCompleted;

        private System.Threading.SendOrPostCallback SubscribeToStatusOperationCompleted;

        private System.Threading.SendOrPostCallback StoreLocalMethodOperationCompleted;

        private System.Threading.SendOrPostCallback LoadLocalMethodOperationCompleted;

        private System.Threading.SendOrPostCallback MSSPrepareSamplesOperationCompleted;

        /// <remarks/>
        public GCDevice()
            : base()
        {
            this.Url = "http://localhost:9110";
        }

        /// <remarks/>
        public RequestHeader RequestHeaderValue {
            get {
                return this.requestHeaderValueField;
            }
            set {
                this.requestHeaderValueField = value;
            }
        }

        /// <remarks/>
        public event AddUserDefinedEMFCompletedEventHandler AddUserDefinedEMFCompleted;

        /// <remarks/>
        public event AlsAbortCompletedEventHandler AlsAbortCompleted;

        /// <remarks/>
        public event AlsPrepBackCompletedEventHandler AlsPrepBackCompleted;

        /// <remarks/>
        public event AlsPrepFrontCompletedEventHandler AlsPrepFrontCompleted;

        /// <remarks/>
        public event AlsPrepTrayCompletedEventHandler AlsPrepTrayCompleted;

        /// <remarks/>
        public event AlsStopCompletedEventHandler AlsStopCompleted;

        /// <remarks/>
        public event CalibrateHydrogenSensorCompletedEventHandler CalibrateHydrogenSensorCompleted;

        /// <remarks/>
        public event ContinueInjectionCompletedEventHandler ContinueInjectionCompleted;

        /// <remarks/>
        public event EchoCompletedEventHandler EchoCompleted;

        /// <remarks/>
        public event GetClockCompletedEventHandler GetClockCompleted;

        /// <remarks/>
        public event GetConnectionContextCompletedEventHandler GetConnectionContextCompleted;

        /// <remarks/>
        public event GetCPFLabelCompletedEventHandler GetCPFLabelCompleted;

        /// <remarks/>
        public event GetEffectiveConfigurationCompletedEventHandler GetEffectiveConfigurationCompleted;

        /// <remarks/>
        public event GetEMFCompletedEventHandler GetEMFCompleted;

        /// <remarks/>
        public event GetEMF_ErrorThresholdCompletedEventHandler GetEMF_ErrorThresholdCompleted;

        /// <remarks/>
        public event GetEMF_MetaDataCompletedEventHandler GetEMF_MetaDataCompleted;

        /// <remarks/>
        public event GetEMF_PrimaryCountersCompletedEventHandler GetEMF_PrimaryCountersCompleted;

        /// <remarks/>
        public event GetEMF_StatusCompletedEventHandler GetEMF_StatusCompleted;

        /// <remarks/>
        public event GetEMF_WarningThresholdCompletedEventHandler GetEMF_WarningThresholdCompleted;

        /// <remarks/>
        public event GetHeadspaceCompletedEventHandler GetHeadspaceCompleted;

        /// <remarks/>
        public event GetHydrogenSensorInfoCompletedEventHandler GetHydrogenSensorInfoCompleted;

        /// <remarks/>
        public event GetHydrogenSensorCalibrationInfoCompletedEventHandler GetHydrogenSensorCalibrationInfoCompleted;

        /// <remarks/>
        public event GetIDCompletedEventHandler GetIDCompleted;

        /// <remarks/>
        public event GetInstrumentScheduleCompletedEventHandler GetInstrumentScheduleCompleted;

        /// <remarks/>
        public event GetLinerInfoCompletedEventHandler GetLinerInfoCompleted;

        /// <remarks/>
        public event GetLocalClockCompletedEventHandler GetLocalClockCompleted;

        /// <remarks/>
        public event GetLogCompletedEventHandler GetLogCompleted;

        /// <remarks/>
        public event GetMetadataCompletedEventHandler GetMetadataCompleted;

        /// <remarks/>
        public event GetMethodCompletedEventHandler GetMethodCompleted;

        /// <remarks/>
        public event GetMethodPlusCompletedEventHandler GetMethodPlusCompleted;

        /// <remarks/>
        public event GetMSDCompletedEventHandler GetMSDCompleted;

        /// <remarks/>
        public event GetStatusCompletedEventHandler GetStatusCompleted;
    }
}
