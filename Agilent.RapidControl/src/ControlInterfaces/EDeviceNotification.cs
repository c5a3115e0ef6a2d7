namespace Agilent.RapidControl.ControlInterfaces
{
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Notifications of a device
	/// </summary>
	[Guid("AE0A4C3F-98CF-4108-A379-0DFDE9F507F6")]
	[ComVisible(true)]
	public enum EDeviceNotification
	{
		/// <summary>
		/// The numbers are what COM clients see, so keep each value fixed.
		/// </summary>
		DeviceNotificationConfigurationChanged = 0,
		StateData = 1,
		DataUpdate = 2,
		INSTRUMENTERROR = 3,
	}
}
