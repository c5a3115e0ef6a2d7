namespace Agilent.RapidControl.Types
{
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Connection state of a device
	/// </summary>
	[Guid("9AC7F839-F726-4CC2-BB44-FCA33F3B4141")]
	[ComVisible(true)]
	public enum EDeviceConnectionStates
	{
		/// <summary>
		/// COM clients see these states as bare numbers, so keep every value unchanged.
		/// </summary>
		Offline = 0,
		NotInitialized = 1,
		Online = 2,
		Monitor = 3,
		WaitingToConnect = 4,
		Busy = 5,
		Standby = 6,
		DeviceError = 7,
		DeviceUnavailable = 8,
	}
}
