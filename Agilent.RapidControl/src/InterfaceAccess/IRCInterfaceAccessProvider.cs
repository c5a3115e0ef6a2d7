namespace Agilent.RapidControl.InterfaceAccess
{
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Gives access to the interfaces of the host
	/// </summary>
	[Guid("0CA4E6E3-9763-46A4-80A0-E69494579EF2")]
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IRCInterfaceAccessProvider
	{
	}
}
