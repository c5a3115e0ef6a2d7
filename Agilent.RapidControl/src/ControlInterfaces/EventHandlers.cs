namespace Agilent.RapidControl.ControlInterfaces
{
	using System.Runtime.InteropServices;
	using Agilent.RapidControl.Types;
	using Agilent.RapidControl.DataInterfaces;

	/// <summary>
	/// Reports a change of the connection state of a device
	/// </summary>
	[ComVisible(false)]
	public delegate void ConnectionStateEventHandler(EDeviceConnectionStates state);

	/// <summary>
	/// Reports a notification of a device
	/// </summary>
	[ComVisible(false)]
	public delegate void DeviceNotificationEventHandler(EDeviceNotification notifyID, string xmlNotify);

	/// <summary>
	/// Reports a change of the error state of a device
	/// </summary>
	[ComVisible(false)]
	public delegate void ErrorStateEventHandler(EDeviceErrorStates state);

	/// <summary>
	/// Reports an error to be logged
	/// </summary>
	[ComVisible(false)]
	public delegate void LogErrorEventHandler(ELogErrorCodes errorCode, string errorMessage, string ENerrorMessage);

	/// <summary>
	/// Reports a change of the ready state of a device
	/// </summary>
	[ComVisible(false)]
	public delegate void ReadyStateEventHandler(EDeviceReadyStates state);

	/// <summary>
	/// Reports a change of the run state of a device
	/// </summary>
	[ComVisible(false)]
	public delegate void RunStateEventHandler(EDeviceRunStates state);

	/// <summary>
	/// Reports changed state informations of a device
	/// </summary>
	[ComVisible(false)]
	public delegate void StateInfoChangedEventHandler(IRCBasicStateInfos newStateInfos);
}
