using Agilent.RapidControl.DataInterfaces;
using System;
using System.Runtime.InteropServices;
using Agilent.RapidControl.Types;

/// <summary>
/// Rapid Control Config Interface namespace
/// </summary>
namespace Agilent.RapidControl.ConfigInterfaces
{
    /// <summary>
    /// Sequence processing modes of a module
    /// </summary>
    public enum ESequenceProcessModes
    {
        /// <summary>
        /// These numbers are exchanged through GetSequenceProcessingMode, so existing values must
        /// stay as they are.
        /// </summary>
        eNormalSequence = 0,
        eFullSequenceDownload = 1,
        eNextSampleOverlap = 2
    }

    /// <summary>
    /// Config Interface Base Eventhandler for ComVisible work arround
    /// </summary>
    [ComVisible(false)]
    public interface IRCConfigIFBaseEvents : IRCIFBase
    {
        /// <summary>
        /// Configuration drivers raise this event, and LogEntry below, to report to the framework.
        /// </summary>
        event DriverRequestEventHandler DriverRequest;

        /// <summary>
        /// This event is used for logging information to the Rapid Control framework.
        /// </summary>
        /// <remarks>This event is used for logging information to the Rapid Control framework.</remarks>
        event LogEntryEventHandler LogEntry;
    }
	/// <summary>
	/// Configuration Interface object which provides configuration of the driver with the following functionality:
	/// * DriverRequest
	/// * GetDefaultConfigSettings
	/// * SetConfigSettings
	/// * GetConnectionInfo
	/// * GetKeySlots
	/// * GetConfigOptions
	/// </summary>
    [ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [Guid("8885DCD0-3E65-4232-BC45-28FEF548F940")]
    public interface IRCConfigIFBase  : IRCConfigIFBaseEvents
    {
        /// <summary>
        /// The defaults are returned as XML; a caller can pass the same string back through
        /// SetConfigSettings.
        /// </summary>
        void GetDefaultConfigSettings(
            out string xmlConfigSettings);

        void SetConfigSettings(
             string xmlConfigSettings);

        /// <summary>
        /// The connection info is an out value returned to the caller; the driver does not receive
        /// it through this method.
        /// </summary>
        void GetConnectionInfo(
            out DataInterfaces.IRCConnectionInfo connectionInfo);

        /// <summary>
        /// The slots are returned as a SafeArray, so COM clients receive them as an int array.
        /// </summary>
        void GetKeySlots(
             [MarshalAs(UnmanagedType.SafeArray)] out int[] slots);

        void GetConfigOptions(
            out DataInterfaces.IRCConfigOptions configOptions);
    }
	/// <summary>
	/// Autostep specific Configuration Interface object with the following functionality:
	/// * SetAutoConfigSettings
	/// * GetConfigSettings
    /// </summary>
    [ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [Guid("B0D72755-416D-4f7a-AF9C-6952653CC271")]
    public interface IRCConfigIFAutoCFGBase : IRCIFBase
    {
        /// <summary>
        /// Auto-config settings arrive as XML and are read back through GetConfigSettings, so the
        /// two methods must use the same XML format.
        /// </summary>
        void SetAutoConfigSettings(
             string xmlAutoConfigSettings);

        void GetConfigSettings(
            out string xmlConfigSettings);
    }

	/// <summary>
	/// Auxiliary Trace specific Configuration Interface object with the following functionality:
	/// * DriverRequest 
	/// * GetAuxTraceInfo 
	/// * GetTotalNumberOfAuxTraces 
	/// </summary>
    [ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [Guid("F584F720-BB75-4c2a-B9E3-5F42BCDF47DB")]
    public interface IRCConfigIFAuxTrace : IRCConfigIFBase
    {
        /// <summary>
        /// Trace numbers passed to GetAuxTraceInfo are indexes from 0 to this count minus 1; the
        /// same pattern holds for the other trace interfaces here.
        /// </summary>
        int GetTotalNumberOfAuxTraces();

        void GetAuxTraceInfo(
             int traceNumber,
            out DataInterfaces.IRCAuxTraceInfo traceConfig);
    }

	/// <summary>
	/// Chromatogram Trace specific Configuration Interface object with the following functionality:
	/// * DriverRequest 
	/// * GetChromTraceInfo 
	/// * GetTotalNumberOfChromTraces 
	/// </summary>
    [ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [Guid("A36BE030-4EAD-4515-9F16-02C1A2E70C48")]
    public interface IRCConfigIFChromTrace : IRCConfigIFBase
    {
        int GetTotalNumberOfChromTraces();

        void GetChromTraceInfo(
             int traceNumber,
            out DataInterfaces.IRCChromTraceInfo traceConfig);
    }
    /// <summary> 
    /// Combined Config with the following functionality:
    /// * Provides SetConfigSettings method
    /// * Provides GetKeySlots method
    /// * Provides GetConfigOptions method
    /// * Provides GetModuleConfigurations method
    /// </summary>
    [ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [Guid("0B86B22E-A7BA-4d4b-866B-BE09663FD82D")]
    public interface IRCConfigIFCombinedConfig : IRCConfigIFBase
    {
        /// <summary>
        /// The array is passed by ref, so the caller sends an array in and may receive a different
        /// or resized array back.
        /// </summary>
        void GetModuleConfigurations(
            [MarshalAs(UnmanagedType.SafeArray)] 
             ref DataInterfaces.IRCCombinedConfigModuleInfo[] moduleInfos);
    }

	/// <summary>
	/// Config Audit Trail specific Configuration Interface object with the following functionality:
	/// * DriverRequest 
	/// * GetConfigAuditTrail 
	/// </summary>
    [ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [Guid("BDF1E3CA-2EE2-4269-84C8-B8C153EEBD23")]
    public interface IRCConfigIFConfigAuditTrail : IRCConfigIFBase
    {
        /// <summary>
        /// Receives the settings before and after a change, so the returned text can describe the
        /// difference between them.
        /// </summary>
        string GetConfigAuditTrail(
             string oldSettings,
             string newSettings);
    }
	/// <summary>
	/// Format Config Settings specific Configuration Interface object with the following functionality:
	/// * DriverRequest 
	/// * FormatConfigSettings 
	/// </summary>
    [ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [Guid("7E402056-1722-4e01-ACB5-F3EFCDBCD302")]
    public interface IRCConfigIFFormatConfigSettings : IRCConfigIFBase
    {
        string FormatConfigSettings();
    }

	/// <summary>
	/// Format Config Settings XML specific Configuration Interface object with the following functionality:
	/// * DriverRequest 
	/// * FormatConfigSettingsXML 
	/// </summary>
    [ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [Guid("A7C73463-A86E-4a25-AD2F-1F8753BED333")]
    public interface IRCConfigIFFormatConfigSettingsXML : IRCConfigIFBase 
    {   
        string FormatConfigSettingsXML();
    }

	/// <summary>
	/// Injector specific Configuration Interface object with the following functionality:
	/// * DriverRequest 
	/// * GetInjectorInfo 
    /// </summary>
    [ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [Guid("80B97F8F-603F-40a8-AD43-D9C29A115274")]
    public interface IRCConfigIFInjector : IRCConfigIFBase
    {
        void GetInjectorInfo(
            out DataInterfaces.IRCInjectorInfo injectorInfo);
    }
	/// <summary>
	/// Module Description specific Configuration Interface object with the following functionality:
	/// * ModuleDescription
	/// * SubModuleDescriptions 
	/// </summary>
    [ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [Guid("A8999701-EC1E-4868-9B99-57731925D27C")]
    public interface IRCConfigIFModuleDescription
    {
        /// <summary>
        /// Describes the main module; SubModuleDescriptions lists any parts within it, and the list
        /// may be empty.
        /// </summary>
        IRCConfigModuleDescription ModuleDescription
        {
            get;
        }

        IRCConfigModuleDescription[] SubModuleDescriptions
        {
            get;
        }
    }

    /// <summary>
    /// Monitor Trace specific Configuration Interface object with the following functionality:
    /// * DriverRequest 
    /// * GetMonitorTraceInfo 
    /// * GetTotalNumberOfMonitorTraces 
    /// </summary>
    [ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [Guid("415D60BD-4047-4cc9-ACF6-9DD717D35074")]
    public interface IRCConfigIFMonitorTrace : IRCConfigIFBase
    {
        int GetTotalNumberOfMonitorTraces();

        void GetMonitorTraceInfo(
             int traceNumber,
            out DataInterfaces.IRCMonitorTraceInfo traceConfig);
    }
    /// <summary> 
    /// Sequence Processing Modes Interface with the following functionality:
    /// * Provides GetSequenceProcessingMode method
    /// </summary>
    [ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [Guid("4C5C32CC-85B3-42f5-91A8-EBF86B373575")]
    public interface IRCConfigIFSequenceProcessModes : IRCConfigIFBase
    {
        /// <summary>
        /// eSupportedModes and eDefaultMode use the ESequenceProcessModes values;
        /// bSupportNormalMode is returned as a separate flag.
        /// </summary>
        void GetSequenceProcessingMode(
            out ESequenceProcessModes eSupportedModes,
            out ESequenceProcessModes eDefaultMode,
            out bool bSupportNormalMode);
    }
	/// <summary>
	/// Spectra Monitor Trace specific Configuration Interface object with the following functionality:
	/// * DriverRequest
	/// * GetSpectraMonitorTraceInfo 
	/// * GetTotalNumberOfSpectraMonitorTraces 
	/// </summary>
    [ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [Guid("B17D090B-965E-407c-AD29-77CB800C5E4E")]
    public interface IRCConfigIFSpectraMonitorTrace : IRCConfigIFBase
    {
        int GetTotalNumberOfSpectraMonitorTraces();

        /// <summary>
        /// Unlike the other trace interfaces, this returns the base IRCTraceInfoBase, so callers
        /// get no spectra-specific trace type.
        /// </summary>
        void GetSpectraMonitorTraceInfo(
             int traceNumber,
            out DataInterfaces.IRCTraceInfoBase traceConfig);
    }
	/// <summary>
	/// UV Spectrum Trace specific Configuration Interface object with the following functionality:
	/// * DriverRequest
	/// * GetTotalNumberOfUVSpectrumTraces 
	/// * GetUVSpectrumTraceInfo 
	/// </summary>
    [ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [Guid("FE7619F9-4394-4a5e-BC00-6AF6CF1C428F")]
    public interface IRCConfigIFUVSpectrumTrace : IRCConfigIFBase 
    {
        int GetTotalNumberOfUVSpectrumTraces();

        void GetUVSpectrumTraceInfo(
             int traceNumber,
            out DataInterfaces.IRCUVSpectrumTraceInfo traceConfig);
    }
	/// <summary>
	/// Provides module description information for the Rapid Control framework and configuration user interface with the following functionality:
	/// * AdditionalDescriptions 
	/// * ConnectionInfo 
	/// * FirmwareRevision 
	/// * ModuleDisplayName 
	/// * ModuleID 
	/// * SerialNumber 
	/// * Vendor 
	/// </summary>
    [ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [Guid("34983B94-82C0-4116-A8FD-91E12B557665")]
    public interface IRCConfigModuleDescription
    {
        /// <summary>
        /// Get vendor name
        /// </summary>
        string Vendor { get; }

        /// <summary>
        /// Get the serial number of the module assembly
        /// </summary>
        string SerialNumber { get; }

        /// <summary>
        /// Revision of the module firmware
        /// </summary>
        string FirmwareRevision { get; }

        /// <summary>
        /// ID assigned to the module
        /// </summary>
        string ModuleID { get; }

        /// <summary>
        /// Display name of the module
        /// </summary>
        string ModuleDisplayName { get; }

        /// <summary>
        /// Connection Information as found with the module
        /// </summary>
        DataInterfaces.IRCConnectionInfo ConnectionInfo { get; }

        /// <summary>
        /// Additional information on the module in the form of name \ value where the value is a string
        /// </summary>
        KeyValueInterfaces.IRCKeyValueString [] AdditionalDescriptions { get; }
    }

    /// <summary>
    /// Provides module description information for the Rapid Control framework and configuration user interface with the following functionality:
    /// * DriverVersion
    /// </summary>
    [Guid("1317A3ED-CD7A-4c30-A7C8-F9EA0ED123B4")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [ComVisible(true)]
    public interface IRCConfigModuleDescriptionDriverVersion : IRCConfigModuleDescription
    {
        /// <summary>
        /// Adds the driver version to the module description, so callers can report the driver
        /// version next to the firmware revision.
        /// </summary>
        string DriverVersion { get; }
    }

    /// <summary>
    /// Provides recoverable error information for the Configuration user interface
    /// </summary>
    [Guid("7D190E49-1FF2-41AF-AE66-9B494A4CCE98"), InterfaceType(ComInterfaceType.InterfaceIsDual), ComVisible(true)]
    public interface IRCConfigRecoverableErrors
    {
        IRCRecoverableError[] GetRecoverableErrors();
    }

    /// <summary>
    /// Provides recoverable error information
    /// </summary>
    [Guid("23C2CFF7-CC01-4239-98CD-7A79140900A3"), InterfaceType(ComInterfaceType.InterfaceIsDual), ComVisible(true)]
    public interface IRCRecoverableError
    {
        string ID{get;}
        string Name{get;}
        string Description{get;}
        /// <summary>
        /// DefaultReaction is one of the reactions a user can pick for this error;
        /// PossibleReactions lists the choices offered.
        /// </summary>
        ConfigurableErrorReaction[] PossibleReactions{get;}
        ConfigurableErrorReaction DefaultReaction {get;}
    }
}
