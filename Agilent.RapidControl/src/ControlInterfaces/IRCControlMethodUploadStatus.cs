namespace Agilent.RapidControl.ControlInterfaces
{
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Status of a method upload
	/// </summary>
	[Guid("36733307-6E80-43F8-856A-1141714E886B")]
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IRCControlMethodUploadStatus
	{
	}
}
