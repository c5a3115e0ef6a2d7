namespace Agilent.RapidControl.ControlInterfaces
{
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Direct control of a device
	/// </summary>
	[Guid("7D847E06-1F04-487f-B0E4-0FEA4321FEF0")]
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IRCControlDeviceControl : IRCControlIFBase
	{
		/// <summary>
		/// Executes a direct control command
		/// </summary>
		/// <param name="xmlDirectInfo">XML description of the command</param>
		void DoDirectControl(string xmlDirectInfo);

		/// <summary>
		/// Sends a request and returns the response of the device
		/// </summary>
		/// <param name="xmlRequest">XML request</param>
		/// <param name="xmlResponse">XML response</param>
		void DoRequestResponse(string xmlRequest, out string xmlResponse);
	}
}
