namespace Agilent.RapidControl.UI.ConfigInterfaces
{
	using System;
	using System.Runtime.InteropServices;

	[Guid("AD978CAD-B2E9-4169-8F1E-452E42BB42A0")]
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IRCUIConfigControl
	{
	}
}
