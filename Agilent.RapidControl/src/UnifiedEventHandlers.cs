namespace Agilent.RapidControl
{
	using System;
	using System.Runtime.InteropServices;
	using Agilent.RapidControl.Types;
	using Agilent.RapidControl.DataInterfaces;
	using Agilent.RapidControl.ControlInterfaces;

	/// <summary>
	/// Reports a change of the connection state of a device of a unified driver
	/// </summary>
	[ComVisible(false)]
	public delegate void UnifiedConnectionStateEventHandler(int deviceNum, EDeviceConnectionStates state);

	/// <summary>
	/// Reports a notification of a device of a unified driver
	/// </summary>
	[ComVisible(false)]
	public delegate void UnifiedDeviceNotificationEventHandler(int deviceNum, EDeviceNotification notifyID, string xmlNotify);

	/// <summary>
	/// Reports a request of a unified driver to the host
	/// </summary>
	[ComVisible(false)]
	public delegate void UnifiedDriverRequestEventHandler(int deviceNum, string[] identifiers, ref IRCDriverRequest[] driverRequestList);

	/// <summary>
	/// Reports a change of the error state of a device of a unified driver
	/// </summary>
	[ComVisible(false)]
	public delegate void UnifiedErrorStateEventHandler(int deviceNum, EDeviceErrorStates state);

	/// <summary>
	/// Reports a log entry of a unified driver
	/// </summary>
	[ComVisible(false)]
	public delegate void UnifiedLogEntryEventHandler(int deviceNum, string entry, string entryEN);

	/// <summary>
	/// Reports an error of a unified driver to be logged
	/// </summary>
	[ComVisible(false)]
	public delegate void UnifiedLogErrorEventHandler(int deviceNum, ELogErrorCodes errorCode, string errorMessage, string ENerrorMessage);

	/// <summary>
	/// Reports a change of the ready state of a device of a unified driver
	/// </summary>
	[ComVisible(false)]
	public delegate void UnifiedReadyStateEventHandler(int deviceNum, EDeviceReadyStates state);

	/// <summary>
	/// Reports a change of the run state of a device of a unified driver
	/// </summary>
	[ComVisible(false)]
	public delegate void UnifiedRunStateEventHandler(int deviceNum, EDeviceRunStates state);

	/// <summary>
	/// Reports a change of the sample containers of a device of a unified driver
	/// </summary>
	[ComVisible(false)]
	public delegate void UnifiedSampleContainerDeviceChangedHandler(int deviceNum, object sender, EventArgs e);
}
