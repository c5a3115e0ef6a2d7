namespace Agilent.RapidControl.ProcessInterfaces
{
	using System;
	using System.Runtime.InteropServices;
	using Agilent.RapidControl.DataInterfaces;
	using Agilent.RapidControl.SequenceInterfaces;
	using Agilent.RapidControl.Types;

	/// <summary>
	/// Result of the consistency check of method settings
	/// </summary>
	[Guid("FD213A93-6DD2-4EAA-992B-939E20C77D71")]
	[ComVisible(true)]
	public enum EConsistentMethod
	{
		Consistent = 0,
		InconsistentNeedsResolution = 1,
		InconsistentCannotBeResolved = 2,
	}

	/// <summary>
	/// Result of the resource availability check of a sequence
	/// </summary>
	[Guid("DF13AA16-273B-4D1B-B26B-A15AC79812BB")]
	[ComVisible(true)]
	public enum EResourceAvailabilityResult
	{
		Available = 0,
		Prohibited = 1,
	}

	/// <summary>
	/// Result of the validation of a sequence
	/// </summary>
	[Guid("56C94259-2C2D-43E8-80A5-7DF9F969371B")]
	[ComVisible(true)]
	public enum ESequenceValidationResult
	{
		InputsAreValid = 0,
		NotValid = 1,
	}

	/// <summary>
	/// Events of the process interfaces
	/// </summary>
	[ComVisible(false)]
	public interface IRCProcessIFBaseEvents : IRCIFBase
	{
		/// <summary>Raised for a driver request to the host</summary>
		event DriverRequestEventHandler DriverRequest;

		/// <summary>Raised to log an entry</summary>
		event LogEntryEventHandler LogEntry;
	}

	/// <summary>
	/// Base of the process interfaces
	/// </summary>
	[Guid("8AEE4416-C2B8-483B-8F19-B5D095B28F0E")]
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IRCProcessIFBase : IRCProcessIFBaseEvents
	{
		/// <summary>Returns the run time of the device and the device group it belongs to</summary>
		void GetDeviceRuntime(out double Runtime, out string ManufacturerDeviceGroupID);

		/// <summary>Returns the longest run time the device allows</summary>
		double GetDeviceMaximumRunTime();

		/// <summary>Tells whether the host may exit in the given device status</summary>
		bool IsOKToExit(string xmlStatus, out string strWhyNot);

		/// <summary>Tells whether the driver serves the given device type</summary>
		bool IsTargetDevice(int lDeviceType, int lData);

		/// <summary>Hands the configuration settings to the driver</summary>
		void SetConfigSettings(string xmlConfigSettings);
	}

	/// <summary>
	/// Driver items of the process interface
	/// </summary>
	[Guid("1A6ECD57-CCC7-4366-9D39-10E903153626")]
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IRCProcessDriverItem
	{
		void GetDriverItem(string Identifier, out string DriverItem);
		void GetDriverItemDouble(string Identifier, out double DriverItem);
		void GetDriverItemInt(string Identifier, out int DriverItem);
		void SetDriverItem(string Identifier, string DriverItem);
		void SetDriverItemDouble(string Identifier, double DriverItem);
		void SetDriverItemInt(string Identifier, int DriverItem);
	}

	/// <summary>
	/// Run information of the chromatogram traces
	/// </summary>
	[Guid("5CA5C5C4-FDE3-405B-A910-09136BD4BDE6")]
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IRCProcessIFChromTrace
	{
		void GetChromTraceRunInfo(int nTraceNumber, out IRCChromTraceRunInfo TraceRunInfo);
	}

	/// <summary>
	/// Events of the control part of the process interface
	/// </summary>
	[ComVisible(false)]
	public interface IRCProcessIFControlEvents
	{
		/// <summary>Raised to send a direct control command to the device</summary>
		event DirectControlEventHandler DirectControl;

		/// <summary>Raised to send a request; the answer comes through ReturnedRequestResponse</summary>
		event RequestResponseEventHandler RequestResponse;
	}

	/// <summary>
	/// Control part of the process interface
	/// </summary>
	[Guid("646E6A8B-4D13-4FB3-93D1-00D1BE74B960")]
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IRCProcessIFControl : IRCProcessIFControlEvents
	{
		void SetDeviceStatus(string xmlStatus);
		void ReturnedRequestResponse(string xmlReturnedResponse);
	}

	/// <summary>
	/// Injector information of the process interface
	/// </summary>
	[Guid("7C6382DB-8358-4C0E-BD35-5EA939B5D6E2")]
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IRCProcessIFInjector
	{
		void GetInjectorInfo(out IRCInjectorInfo InjectorInfo);
	}

	/// <summary>
	/// Method settings as text
	/// </summary>
	[Guid("88CB2007-0A9B-4F88-97E4-25ED77762E7A")]
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IRCProcessIFFormatMethodSettings
	{
		string FormatMethodSettings();
	}

	/// <summary>
	/// Method settings as XML report
	/// </summary>
	[Guid("D3A9FD21-22F9-4DCA-A3C2-D745F918C1E8")]
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IRCProcessIFFormatMethodSettingsXML
	{
		string FormatMethodSettingsXML();
	}

	/// <summary>
	/// Consistency check and resolution of method settings
	/// </summary>
	[Guid("1678648A-B7B2-4B54-81BA-E8A785E9B5F4")]
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IRCProcessIFMethodResolution
	{
		void AutomaticallyResolveMethod(string xmlOldMethod, out string xmlResolvedMethod);
		EConsistentMethod IsConsistentMethod(string xmlMethodSettings, out string strInconsistencies);
	}

	/// <summary>
	/// Audit trail of method settings changes as text
	/// </summary>
	[Guid("CF089527-6BAF-4D12-B05F-671E96AF4906")]
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IRCProcessIFMethodSettingsAuditTrail
	{
		string GetMethodSettingsAuditTrail(string xmlOldMethodSettings, string xmlNewMethodSettings);
	}

	/// <summary>
	/// Audit trail of method settings changes as XML
	/// </summary>
	[Guid("B67AA644-98F3-4DD9-B23B-B24C07558ED7")]
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IRCProcessIFMethodSettingsAuditTrailXML
	{
		string GetMethodSettingsAuditTrailXML(string xmlOldSettings, string xmlNewSettings);
	}

	/// <summary>
	/// Pretreatment settings as text
	/// </summary>
	[Guid("39810428-DBD5-4D0C-9AB7-C4306564DA35")]
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IRCProcessIFFormatPretreatSettings
	{
		string FormatPretreatSettings();
	}

	/// <summary>
	/// Pretreatment settings
	/// </summary>
	[Guid("B67F16C2-65A2-4676-B563-224032C4441B")]
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IRCProcessIFPretreat
	{
		void GetDefaultPretreatSettings(out string pretreatSettings);
		void GetPretreatSettings(out string pretreatSettings);
		void SetPretreatSettings(string xmlPretreatSettings);
	}

	/// <summary>
	/// Overlapped injection
	/// </summary>
	[Guid("8E7488C8-A085-48C5-8FCA-190E07A71C7E")]
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IRCProcessIFOverlap
	{
		bool CurrentSettingsSupportOverlap();
	}

	/// <summary>
	/// Vials and volumes of the autosampler
	/// </summary>
	[Guid("8529DA37-BC19-4262-B3FD-B02E2AA40BF4")]
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IRCProcessIFAutosampler
	{
		void GetDefaultVial(string strInjectorID, out string strVial);
		void GetDefaultVolume(string strInjectorID, out double dVolume, out string strVolumeUnits);
		void GetValidVialDescription(string strInjectorID, out string strShortLabel, out string strCompleteMessage);
		void GetValidVolumeDescription(string strInjectorID, out string strShortLabel, out string strCompleteMessage);
		void GetValidVialPositions(string strInjectorID, out IRCVialPositionEntry[] VialPositions);
		void GetValidInjectionVolumes(string strInjectorID, out IRCInjectionVolumeEntry[] InjectionVolumes);
		bool IncrementVial(string strInjectorID, string strCurrentVial, int nIncrementBy, out string strNextVial);
		bool ValidateInjectionVolume(string strInjectorID, double dVialVolume, string strVial, out string strError);
		bool ValidateVial(string strInjector, string strVial, out string strError);
	}

	/// <summary>
	/// Injection volume set in the method
	/// </summary>
	[Guid("A7E9271D-54B3-4D53-9501-A28D31B9FD47")]
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IRCProcessMethodVolume
	{
		void GetMethodVolume(string injectorID, out double volume);
	}

	/// <summary>
	/// Availability of the resources a sequence needs
	/// </summary>
	[Guid("1D9A2A2E-E4D3-4310-81C2-BA974DDFC287")]
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IRCProcessIFResourceAvailability
	{
		EResourceAvailabilityResult CheckResourceAvailability(string xmlResources, out IRCSequenceErrors errors);
	}

	/// <summary>
	/// Resources a sequence needs
	/// </summary>
	[Guid("86880EFD-40AB-4B6B-9CD9-E028C81ACF2F")]
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IRCProcessIFResourceCalculation
	{
		string CalculateResources();
	}

	/// <summary>
	/// Validation of a sequence: Start, the settings and the sequence, Validate, End
	/// </summary>
	[Guid("FFECADD5-D006-4748-8BE8-9539C45992FA")]
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IRCProcessIFValidateSequence
	{
		void StartSequenceValidation();
		void AddMethodSettings(int id, string xmlMethodSettings);
		void AddPretreatSettings(int id, string xmlPretreatSettings);
		void SetSequence(IRCSequence sequence);
		ESequenceValidationResult ValidateSequence(out IRCSequenceErrors errors);
		void EndSequenceValidation();
	}

	[Guid("B0C4348F-6816-49FF-9777-C16E2D556C9D")]
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IRCProcessIFFullSequenceBase
	{
	}

	/// <summary>
	/// Method settings
	/// </summary>
	[Guid("01D8383D-E5B3-4A9C-9577-B0AA316ED762")]
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IRCProcessIFMethod : IRCProcessIFBase
	{
		void GetDefaultMethodSettings(out string xmlMethodSettings);
		void GetMethodSettings(out string xmlMethodSettings);
		void SetMethodSettings(string xmlMethodSettings);
		bool ValidateEntireMethod();
	}
}
