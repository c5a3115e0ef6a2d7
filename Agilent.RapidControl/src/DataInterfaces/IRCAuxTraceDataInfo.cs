namespace Agilent.RapidControl.DataInterfaces
{
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Data structure used to hold information about collected aux trace data
	/// </summary>
	[Guid("DA2CB4F8-3026-4fee-84AB-A9BE54F08A83")] 
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IRCAuxTraceDataInfo
	{
		/// <summary>
		/// Property to get and set EndOfDataStatus
		/// </summary>
		bool EndOfData	{ get; set; }
	}
}
