namespace Agilent.RapidControl.ControlInterfaces
{
	using System;
	using System.Runtime.InteropServices;
	using Agilent.RapidControl.Types;

	/// <summary>
	/// Events of a sample container device
	/// </summary>
	[Guid("BC109723-3F08-4DD1-9400-655E038072CA")]
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IRCControlSampleContainerDeviceEvents : IRCIFBase
	{
		/// <summary>
		/// Raised when the sample container device changes
		/// </summary>
		event SampleContainerDeviceChangedHandler SampleContainerDeviceChanged;
	}
}
