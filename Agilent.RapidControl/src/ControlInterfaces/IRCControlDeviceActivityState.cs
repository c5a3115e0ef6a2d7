namespace Agilent.RapidControl.ControlInterfaces
{
	using System;
	using System.Runtime.InteropServices;
	using Agilent.RapidControl.Types;

	/// <summary>
	/// Sets the activity state of a device
	/// </summary>
	[Guid("1C673DF3-38AB-4ead-BABB-8FA332FCFB5E")]
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IRCControlDeviceActivityState
	{
		/// <summary>
		/// Sets the activity state of the device
		/// </summary>
		/// <param name="eState">The new activity state</param>
		void SetDeviceActivityState(ERCDeviceActivityState eState);
	}
}
