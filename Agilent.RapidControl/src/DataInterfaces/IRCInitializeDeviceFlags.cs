namespace Agilent.RapidControl.DataInterfaces
{
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Flags for the initialization of a device for a run
	/// </summary>
	[Guid("82C4F604-692D-4898-A74E-179A6FB95FAF")]
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IRCInitializeDeviceFlags
	{
		bool Preview { get; }
		bool Shutdown { get; }
		bool BaselineCheck { get; }
	}
}
