namespace Agilent.RapidControl.ControlInterfaces
{
	using System.Runtime.InteropServices;

	/// <summary>
	/// Events reporting the basic states of a device
	/// </summary>
	[ComVisible(false)]
	public interface IRCControlBasicRunStatesEvents : IRCIFBase
	{
		/// <summary>
		/// Raised when the ready state changes
		/// </summary>
		event ReadyStateEventHandler SetDeviceReadyState;

		/// <summary>
		/// Raised when the error state changes
		/// </summary>
		event ErrorStateEventHandler SetDeviceErrorState;

		/// <summary>
		/// Raised when the connection state changes
		/// </summary>
		event ConnectionStateEventHandler SetDeviceConnectionState;

		/// <summary>
		/// Raised when the run state changes
		/// </summary>
		event RunStateEventHandler SetDeviceRunState;
	}
}
