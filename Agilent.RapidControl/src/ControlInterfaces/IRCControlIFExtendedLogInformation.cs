namespace Agilent.RapidControl.ControlInterfaces
{
	using System;
	using System.Runtime.InteropServices;
	using Agilent.RapidControl.Types;

	/// <summary>
	/// Reports errors and events with extended log information
	/// </summary>
	[Guid("481AD4FD-A07D-4F27-A02B-696AE2CC0AD7")]
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IRCControlIFExtendedLogInformation : IRCIFBase
	{
		event ControlLogError2EventHandler LogError2;
	}
}
