/*
 * An obsolete COM trace-detail interface that is still reached through the ChemStationTraceInfo
 * properties of IRCAuxTraceInfo and IRCChromTraceInfo; any use of it raises a compiler warning.
 */
namespace Agilent.RapidControl.DataInterfaces
{
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Obsolete interface, please use IRCTraceInfoEx instead
	/// </summary>
	[Guid("0870B71C-9371-40e6-86D5-72DF47A6406F")]   
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	[Obsolete("This interface has been replaced with IRCTraceInfoEx")]
	public interface IRCChemStationTraceInfo
	{
		int SignalIndex	{ get; set; }

		string SignalID	{ get; set; }

		string StorageName { get; set; }
	}
}
