namespace Agilent.RapidControl.Types
{
	using System;
	using System.Runtime.InteropServices;
	using Agilent.RapidControl.DataInterfaces;

	/// <summary>
	/// Reports a request of a driver to the host
	/// </summary>
	[ComVisible(false)]
	public delegate void DriverRequestEventHandler(string[] identifiers, ref IRCDriverRequest[] driverRequestList);

	/// <summary>
	/// Reports a log entry
	/// </summary>
	[ComVisible(false)]
	public delegate void LogEntryEventHandler(string entry, string entryEN);

	/// <summary>
	/// Sends a request to the driver and returns its response
	/// </summary>
	[ComVisible(false)]
	public delegate void RequestResponseEventHandler(string xmlRequest);

	/// <summary>
	/// Sends a direct control command to the driver
	/// </summary>
	[ComVisible(false)]
	public delegate void DirectControlEventHandler(string xmlCommand);

	/// <summary>
	/// Reports an error or event to be logged with extended information
	/// </summary>
	[ComVisible(false)]
	public delegate void ControlLogError2EventHandler(object sender, ExtendedLogEventArg e);

	/// <summary>
	/// Reports a change of the sample containers of a device
	/// </summary>
	[ComVisible(false)]
	public delegate void SampleContainerDeviceChangedHandler(object sender, EventArgs e);
}
