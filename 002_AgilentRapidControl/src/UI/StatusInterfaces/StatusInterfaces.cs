namespace Agilent.RapidControl.UI.StatusInterfaces
{
	using System;
	using System.Runtime.InteropServices;

	[Guid("4AC22020-9815-41DB-8C04-EF547F33FFE1")]
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IRCUIStatusControl
	{
	}

	[ComVisible(false)]
	public interface IRCUIStatusControlEvents
	{
	}
}
