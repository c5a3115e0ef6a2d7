namespace Agilent.RapidControl.UI.AutoConfigInterfaces
{
	using System;
	using System.Runtime.InteropServices;

	[Guid("64C1E594-FF33-4D53-B7B7-734833F841C2")]
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IRCUIAutoConfig
	{
	}
}
