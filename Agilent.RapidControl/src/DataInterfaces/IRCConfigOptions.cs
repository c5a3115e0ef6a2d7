namespace Agilent.RapidControl.DataInterfaces
{
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Configuration options of a device
	/// </summary>
	[Guid("F87EA5FF-CC0D-4602-885A-374F83E6916F")]
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IRCConfigOptions
	{
		/// <summary>
		/// This is a dual COM interface, so member order fixes the vtable that early-bound clients
		/// call through. Add new members at the end instead of inserting or reordering them.
		/// </summary>
		string ModuleID { get; set; }
		string SerialNumber { get; set; }
		string FirmwareRevision { get; set; }
		string TabLabel { get; set; }
		string ASTrayLabel { get; set; }
		string UniqueStorageName { get; set; }
		bool SampleIdentification { get; set; }
		bool EnableBaselineCheck { get; set; }
		bool EnablePDA { get; set; }
		bool EnableSEC { get; set; }
		bool EnableSystemCheck { get; set; }
		bool EnableSystemSuitability { get; set; }
		bool HideExpectedTraceGraph { get; set; }
		bool WantDownloadTabSupport { get; set; }
		bool WantFractionCollection { get; set; }
		bool WantPrePostSequencePhases { get; set; }
		bool WantUploadMethodSupport { get; set; }
	}

	/// <summary>
	/// Module information of a combined configuration
	/// </summary>
	[Guid("74161613-B1A1-4215-B0B5-B54718F1F948")]
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IRCCombinedConfigModuleInfo
	{
	}
}
