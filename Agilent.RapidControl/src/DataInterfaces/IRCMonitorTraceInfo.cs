namespace Agilent.RapidControl.DataInterfaces
{
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Common information of a trace
	/// </summary>
	[Guid("FCAC473E-D0A4-4985-99A9-CA0F321FD4DA")]
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IRCTraceInfoBase
	{
	}

	/// <summary>
	/// Information about a monitor trace
	/// </summary>
	[Guid("EB93CBA6-0579-4B7D-9B30-B4FA74A7FD98")]
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IRCMonitorTraceInfo : IRCTraceInfoBase
	{
	}

	/// <summary>
	/// Information about the data of a monitor trace
	/// </summary>
	[Guid("60F795EB-D673-4EFB-9070-EAFD7676A239")]
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IRCMonitorTraceDataInfo
	{
	}
}
