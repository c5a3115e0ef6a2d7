namespace Agilent.RapidControl.ControlInterfaces
{
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Event reporting changed state informations of a device
	/// </summary>
	[Guid("E12082F7-9725-4cfe-BF59-7F0DD37FE5EF")]
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IRCControlBasicStateInfoEvents : IRCIFBase
	{
		/// <summary>
		/// Raised when the state informations change
		/// </summary>
		event StateInfoChangedEventHandler StateInfoChanged;
	}
}
