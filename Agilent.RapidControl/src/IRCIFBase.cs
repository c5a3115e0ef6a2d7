namespace Agilent.RapidControl
{
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Common base of all Rapid Control interfaces
	/// </summary>
	[Guid("1B9F1019-1C91-45E0-B635-80D5FF24A805")]
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IRCIFBase
	{
	}
}
