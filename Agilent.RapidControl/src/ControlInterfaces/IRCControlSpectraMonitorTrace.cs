namespace Agilent.RapidControl.ControlInterfaces
{
	using System;
	using System.Runtime.InteropServices;
	using Agilent.RapidControl.DataInterfaces;

	/// <summary>
	/// IRCControlSpectraMonitorTrace
	/// </summary>
	[Guid("58A5C3B1-B4AA-4679-85A8-C78024CF8026")] 
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IRCControlSpectraMonitorTrace : IRCControlIFBase
	{
		/// <summary>
		/// Get Spectra monitor trace data
		/// </summary>
		/// <param name="traceNumber">index of the trace being requested</param>
		/// <param name="signalInfo">signal information of the specified monitor trace</param>
		/// <param name="data">the array of data values for the monitor trace</param>
		void GetSpectraMonitorTraceData(int traceNumber, out IRCMonitorTraceDataInfo signalInfo,
			[MarshalAs(UnmanagedType.SafeArray)] out IRCMonitoringSpectra[] data );
	}
}
