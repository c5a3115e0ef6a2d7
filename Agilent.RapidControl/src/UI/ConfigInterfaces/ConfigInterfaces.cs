namespace Agilent.RapidControl.UI.ConfigInterfaces
{
	using System;
	using System.Runtime.InteropServices;
	using Agilent.RapidControl.DataInterfaces;
	using Agilent.RapidControl.Types;

	/// <summary>
	/// Configuration control
	/// </summary>
	[Guid("AD978CAD-B2E9-4169-8F1E-452E42BB42A0")]
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IRCUIConfigControl
	{
		void SetConfigSettings(string xmlConfigSettings);
		void GetConfigSettings(out string xmlConfigSettings);
		bool ValidateConfigSettings();
		void SetConnectionInfo(IRCConnectionInfo ConnectionInfo);
		void GetConnectionInfo(out IRCConnectionInfo ConnectionInfo);
		void ReturnedRequestResponse(string xmlReturnedResponse);
		void ShowHelp();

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
