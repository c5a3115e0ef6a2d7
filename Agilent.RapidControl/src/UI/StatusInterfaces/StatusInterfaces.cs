namespace Agilent.RapidControl.UI.StatusInterfaces
{
	using System;
	using System.Runtime.InteropServices;
	using Agilent.RapidControl.Types;

	/// <summary>
	/// Status control
	/// </summary>
	[Guid("4AC22020-9815-41DB-8C04-EF547F33FFE1")]
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IRCUIStatusControl : IRCUIStatusControlEvents
	{
		void SetConfigSettings(string xmlConfigSettings);
		void SetDeviceStatus(string xmlStatus);
		void ReturnedRequestResponse(string xmlResponse);
		void ShowHelp();
	}

	/// <summary>
	/// Events of the status control
	/// </summary>
	[ComVisible(false)]
	public interface IRCUIStatusControlEvents
	{
		/// <summary>Raised for a driver request to the host</summary>
		event DriverRequestEventHandler DriverRequest;

		/// <summary>Raised to log an entry</summary>
		event LogEntryEventHandler LogEntry;

		/// <summary>Raised to send a direct control command to the device</summary>
		event DirectControlEventHandler DirectControl;

		/// <summary>Raised to send a request; the answer comes through ReturnedRequestResponse</summary>
		event RequestResponseEventHandler RequestResponse;
	}
}
