namespace Agilent.RapidControl.ControlInterfaces
{
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Gives access to the configuration of a device
	/// </summary>
	[Guid("63CEFC48-5473-4831-BF8F-60E488CA3182")]
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IRCControlGetConfig : IRCControlIFBase
	{
		/// <summary>
		/// Returns the configuration settings of the device
		/// </summary>
		/// <param name="xmlConfig">XML configuration</param>
		void GetConfigSettings(out string xmlConfig);
	}
}
