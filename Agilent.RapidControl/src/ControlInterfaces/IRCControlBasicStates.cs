namespace Agilent.RapidControl.ControlInterfaces
{
	using System;
	using System.Runtime.InteropServices;
	using Agilent.RapidControl.DataInterfaces;

	/// <summary>
	/// Gives access to the basic states of a device
	/// </summary>
	[Guid("316EF029-6AC8-4b51-84A6-7377917C89B4")]
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IRCControlBasicStates : IRCControlBasicStateInfoEvents
	{
		/// <summary>
		/// Returns the basic states of the device
		/// </summary>
		IRCBasicStates GetBasicStates();

		/// <summary>
		/// Returns the additional state informations of the device
		/// </summary>
		IRCBasicStateInfos GetBasicStateInfos();
	}
}
