namespace Agilent.RapidControl.UI.MethodInterfaces
{
	using System;
	using System.Runtime.InteropServices;
	using Agilent.RapidControl.Types;

	/// <summary>
	/// Reports that the settings in the method control were changed
	/// </summary>
	[ComVisible(false)]
	public delegate void DirtyEventHandler();

	/// <summary>
	/// Hands the expected trace of a signal to the host
	/// </summary>
	[ComVisible(false)]
	public delegate void UpdateExpectedTraceEventHandler(int nTraceNumber, double[] dTime, double[] dData);

	/// <summary>
	/// Events of the method control
	/// </summary>
	[ComVisible(false)]
	public interface IRCUIMethodBaseEvents : IRCIFBase
	{
		/// <summary>Raised for a driver request to the host</summary>
		event DriverRequestEventHandler DriverRequest;

		/// <summary>Raised to log an entry</summary>
		event LogEntryEventHandler LogEntry;

		/// <summary>Raised to hand an expected trace to the host</summary>
		event UpdateExpectedTraceEventHandler UpdateExpectedTrace;
	}

	/// <summary>
	/// Method control
	/// </summary>
	[Guid("A78B242A-9151-46CE-9C90-CA1A1357C766")]
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IRCUIMethodBase : IRCUIMethodBaseEvents
	{
		void SetConfigSettings(string xmlConfigSettings);
		void GetMethodSettings(out string xmlMethodSettings);
		void SetMethodSettings(string xmlMethodSettings);
		bool ValidateMethodSettings();
		void ShowHelp();

		/// <summary>Shows the part of the control that belongs to the given device</summary>
		void ActivateTab(int nDeviceType, int nData);
	}

	/// <summary>
	/// Events of the method control that talk to the device
	/// </summary>
	[ComVisible(false)]
	public interface IRCUIMethodControlEvents
	{
		/// <summary>Raised to send a direct control command to the device</summary>
		event DirectControlEventHandler DirectControl;

		/// <summary>Raised to send a request; the answer comes through ReturnedRequestResponse</summary>
		event RequestResponseEventHandler RequestResponse;
	}

	/// <summary>
	/// Method control that talks to the device
	/// </summary>
	[Guid("D2E16344-B6AF-4201-BD45-65E18EBD3E2B")]
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IRCUIMethodControl : IRCUIMethodBase, IRCUIMethodControlEvents
	{
		void SetDeviceStatus(string xmlStatusObject);
		void ReturnedRequestResponse(string xmlReturnedResponse);
	}

	/// <summary>
	/// Events of the changed state of the method control
	/// </summary>
	[ComVisible(false)]
	public interface IRCUIMethodModifyStateEvents
	{
		event DirtyEventHandler DirtyEvent;
	}

	/// <summary>
	/// Changed state and read-only mode of the method control
	/// </summary>
	[Guid("7639419F-957A-448A-B375-8177EC25BC32")]
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IRCUIMethodModifyState : IRCUIMethodModifyStateEvents
	{
		bool IsDirty();
		void SetReadOnlyMode(bool bReadOnly);
	}

	/// <summary>
	/// Resolution of inconsistent method settings in the method control
	/// </summary>
	[Guid("0DB8B95C-8477-42C6-ACD3-A64BA1C14B1D")]
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IRCUIMethodResolution
	{
		void ResolveMethod(string xmlFromMethodSettings);
	}

	/// <summary>
	/// Bookmark of the shown part of a control
	/// </summary>
	[Guid("2EF9B483-0CF3-4112-911D-2E3193D14033")]
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IRCBookmark
	{
		void CreateBookmark(out string xmlBookmark);
		void NavigateTo(string xmlBookmark);
	}
}
