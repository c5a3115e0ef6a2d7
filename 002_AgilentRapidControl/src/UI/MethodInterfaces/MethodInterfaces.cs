namespace Agilent.RapidControl.UI.MethodInterfaces
{
	using System;
	using System.Runtime.InteropServices;

	[Guid("A78B242A-9151-46CE-9C90-CA1A1357C766")]
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IRCUIMethodBase
	{
	}

	[ComVisible(false)]
	public interface IRCUIMethodBaseEvents
	{
	}

	[Guid("D2E16344-B6AF-4201-BD45-65E18EBD3E2B")]
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IRCUIMethodControl
	{
	}

	[ComVisible(false)]
	public interface IRCUIMethodControlEvents
	{
	}

	[Guid("7639419F-957A-448A-B375-8177EC25BC32")]
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IRCUIMethodModifyState
	{
	}

	[ComVisible(false)]
	public interface IRCUIMethodModifyStateEvents
	{
	}

	[Guid("0DB8B95C-8477-42C6-ACD3-A64BA1C14B1D")]
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IRCUIMethodResolution
	{
	}
}
