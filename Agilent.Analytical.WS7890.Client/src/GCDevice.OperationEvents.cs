#pragma warning disable 1591

namespace Agilent.Analytical.WS7890.Client {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    public partial class GCDevice : System.Web.Services.Protocols.SoapHttpClientProtocol {
        /// <remarks/>
        public event GetStatusACompletedEventHandler GetStatusACompleted;

        /// <remarks/>
        public event GetSyringeInfoCompletedEventHandler GetSyringeInfoCompleted;

        /// <remarks/>
        public event GetUserConfigurationCompletedEventHandler GetUserConfigurationCompleted;

        /// <remarks/>
        public event GetWSDLVersionCompletedEventHandler GetWSDLVersionCompleted;

        /// <remarks/>
        public event MSDShutdownCompletedEventHandler MSDShutdownCompleted;

        /// <remarks/>
        public event MSDVentCompletedEventHandler MSDVentCompleted;

        /// <remarks/>
        public event PrepareCompletedEventHandler PrepareCompleted;

        /// <remarks/>
        public event PrepareSamplesCompletedEventHandler PrepareSamplesCompleted;

        /// <remarks/>
        public event ReadDisplayCompletedEventHandler ReadDisplayCompleted;

        /// <remarks/>
        public event RebootCompletedEventHandler RebootCompleted;

        /// <remarks/>
        public event ReleaseLicenseCompletedEventHandler ReleaseLicenseCompleted;

        /// <remarks/>
        public event RemoveUserDefinedEMFCompletedEventHandler RemoveUserDefinedEMFCompleted;

        /// <remarks/>
        public event RequestLicenseCompletedEventHandler RequestLicenseCompleted;

        /// <remarks/>
        public event ResetEMFCompletedEventHandler ResetEMFCompleted;

        /// <remarks/>
        public event SendKeystrokesCompletedEventHandler SendKeystrokesCompleted;

        /// <remarks/>
        public event SetClockCompletedEventHandler SetClockCompleted;

        /// <remarks/>
        public event SetColumnCalibrationCompletedEventHandler SetColumnCalibrationCompleted;

        /// <remarks/>
        public event SetColumnInfoCompletedEventHandler SetColumnInfoCompleted;

        /// <remarks/>
        public event SetCPFLabelCompletedEventHandler SetCPFLabelCompleted;

        /// <remarks/>
        public event SetDefaultThresholdCompletedEventHandler SetDefaultThresholdCompleted;

        /// <remarks/>
        public event SetEMFCompletedEventHandler SetEMFCompleted;

        /// <remarks/>
        public event SetEMF_ErrorThresholdCompletedEventHandler SetEMF_ErrorThresholdCompleted;

        /// <remarks/>
        public event SetEMF_StatusCompletedEventHandler SetEMF_StatusCompleted;

        /// <remarks/>
        public event SetEMF_WarningThresholdCompletedEventHandler SetEMF_WarningThresholdCompleted;

        /// <remarks/>
        public event SetHeadspaceCompletedEventHandler SetHeadspaceCompleted;

        /// <remarks/>
        public event SetHostReadinessCompletedEventHandler SetHostReadinessCompleted;

        /// <remarks/>
        public event SetHydrogenSensorInfoCompletedEventHandler SetHydrogenSensorInfoCompleted;

        /// <remarks/>
        public event SetInjectionSourceCompletedEventHandler SetInjectionSourceCompleted;

        /// <remarks/>
        public event SetInstrumentScheduleCompletedEventHandler SetInstrumentScheduleCompleted;

        /// <remarks/>
        public event SetKeyboardLockCompletedEventHandler SetKeyboardLockCompleted;

        /// <remarks/>
        public event SetLinerInfoCompletedEventHandler SetLinerInfoCompleted;

        /// <remarks/>
        public event SetLocalClockCompletedEventHandler SetLocalClockCompleted;

        /// <remarks/>
        public event SetMethodCompletedEventHandler SetMethodCompleted;

        /// <remarks/>
        public event SetMethodPlusCompletedEventHandler SetMethodPlusCompleted;

        /// <remarks/>
        public event SetMSDCompletedEventHandler SetMSDCompleted;

        /// <remarks/>
        public event SetNetworkHostNameCompletedEventHandler SetNetworkHostNameCompleted;

        /// <remarks/>
        public event SetSleepHoldCompletedEventHandler SetSleepHoldCompleted;

        /// <remarks/>
        public event SetSyringeInfoCompletedEventHandler SetSyringeInfoCompleted;

        /// <remarks/>
        public event SetUserConfigurationCompletedEventHandler SetUserConfigurationCompleted;

        /// <remarks/>
        public event SetValveStatusCompletedEventHandler SetValveStatusCompleted;

        /// <remarks/>
        public event SleepCompletedEventHandler SleepCompleted;

        /// <remarks/>
        public event StartCompletedEventHandler StartCompleted;

        /// <remarks/>
        public event StopCompletedEventHandler StopCompleted;

        /// <remarks/>
        public event SubscribeToDataCompletedEventHandler SubscribeToDataCompleted;

        /// <remarks/>
        public event SubscribeToEventsCompletedEventHandler SubscribeToEventsCompleted;

        /// <remarks/>
        public event WakeupCompletedEventHandler WakeupCompleted;

        /// <remarks/>
        public event WriteDisplayCompletedEventHandler WriteDisplayCompleted;

        /// <remarks/>
        public event AdjustNPDBeadCompletedEventHandler AdjustNPDBeadCompleted;

        /// <remarks/>
        public event BarcodeVialCompletedEventHandler BarcodeVialCompleted;

        /// <remarks/>
        public event ChallengeLicenseCompletedEventHandler ChallengeLicenseCompleted;

        /// <remarks/>
        public event ConfirmLicenseCompletedEventHandler ConfirmLicenseCompleted;

        /// <remarks/>
        public event PoPConnectDeviceCompletedEventHandler PoPConnectDeviceCompleted;

        /// <remarks/>
        public event PoPConfigureInstrumentCompletedEventHandler PoPConfigureInstrumentCompleted;

        /// <remarks/>
        public event PoPGetDeviceEEPROMCompletedEventHandler PoPGetDeviceEEPROMCompleted;

        /// <remarks/>
        public event GetPoPConfigurationCompletedEventHandler GetPoPConfigurationCompleted;

        /// <remarks/>
        public event GetPoPControlCompletedEventHandler GetPoPControlCompleted;

        /// <remarks/>
        public event GetPoPStatusCompletedEventHandler GetPoPStatusCompleted;

        /// <remarks/>
        public event PoPMountDeviceCompletedEventHandler PoPMountDeviceCompleted;

        /// <remarks/>
        public event PoPReleaseDeviceChannelCompletedEventHandler PoPReleaseDeviceChannelCompleted;

        /// <remarks/>
        public event PoPSetDeviceEEPROMCompletedEventHandler PoPSetDeviceEEPROMCompleted;

        /// <remarks/>
        public event PoPSetLEDCompletedEventHandler PoPSetLEDCompleted;

        /// <remarks/>
        public event SetPoPConfigurationCompletedEventHandler SetPoPConfigurationCompleted;

        /// <remarks/>
        public event SetPoPControlCompletedEventHandler SetPoPControlCompleted;

        /// <remarks/>
        public event PoPUnmountDeviceCompletedEventHandler PoPUnmountDeviceCompleted;

        /// <remarks/>
        public event PoPUpdateFirmwareCompletedEventHandler PoPUpdateFirmwareCompleted;

        /// <remarks/>
        public event PoPSetIDCompletedEventHandler PoPSetIDCompleted;

        /// <remarks/>
        public event PoPZeroInletPressureCompletedEventHandler PoPZeroInletPressureCompleted;

        /// <remarks/>
        public event GetMfgLabelCompletedEventHandler GetMfgLabelCompleted;

        /// <remarks/>
        public event SetMfgLabelCompletedEventHandler SetMfgLabelCompleted;

        /// <remarks/>
        public event GetLabelsCompletedEventHandler GetLabelsCompleted;

        /// <remarks/>
        public event GetManufacturingDateCompletedEventHandler GetManufacturingDateCompleted;

        /// <remarks/>
        public event SetManufacturingDateCompletedEventHandler SetManufacturingDateCompleted;
    }
}

#pragma warning restore 1591
