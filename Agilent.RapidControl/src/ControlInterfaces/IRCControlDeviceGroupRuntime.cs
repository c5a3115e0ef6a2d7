namespace Agilent.RapidControl.ControlInterfaces
{
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Sets the runtime of a device group
	/// </summary>
	[Guid("99B5B291-67B6-41e1-8EF9-FCFAA3F2CB85")]
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IRCControlDeviceGroupRuntime : IRCControlIFBase
	{
		/// <summary>
		/// Sets the runtime of the device
		/// </summary>
		/// <param name="deviceRuntime">The runtime</param>
		void SetDeviceRuntime(double deviceRuntime);
	}
}
