namespace Agilent.RapidControl.ControlInterfaces
{
	using System.Runtime.InteropServices;
	using Agilent.RapidControl.Types;

	/// <summary>
	/// Events of all device drivers
	/// </summary>
	[ComVisible(false)]
	public interface IRCControlIFBaseEvents : IRCIFBase
	{
		/// <summary>
		/// Raised to log an error
		/// </summary>
		event LogErrorEventHandler LogError;

		/// <summary>
		/// Raised for a device notification
		/// </summary>
		event DeviceNotificationEventHandler DeviceNotification;

		/// <summary>
		/// Raised for a driver request
		/// </summary>
		event DriverRequestEventHandler DriverRequest;
	}
}
