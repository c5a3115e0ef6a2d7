namespace Agilent.RapidControl.DataInterfaces
{
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Data structure used to hold information about collected chrom trace data
	/// </summary>
	[Guid("D96E7B09-D2E6-4024-B54A-02DE134F6C8C")] 
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IRCChromTraceDataInfo
	{
		/// <summary>
		/// Property to get and set EndOfDataStatus
		/// </summary>
		bool EndOfData	{ get; set; }
	}
}
