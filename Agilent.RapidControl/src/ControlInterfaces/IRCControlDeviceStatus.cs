namespace Agilent.RapidControl.ControlInterfaces
{
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Gives access to the status of a device
	/// </summary>
	[Guid("811AA8AD-CE71-40eb-863A-B4C3DF2BFFE7")]
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IRCControlDeviceStatus : IRCControlIFBase
	{
		/// <summary>
		/// Returns the status of the device
		/// </summary>
		/// <param name="xmlStatus">XML status</param>
		void GetDeviceStatus(out string xmlStatus);
	}
}
