namespace Agilent.RapidControl.ControlInterfaces
{
	using System;
	using System.Runtime.InteropServices;


	/// <summary>
	/// Collect monitor traces
	/// </summary>
	[ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsDual)]
	[Guid("4F74972E-1011-41b4-A801-293E0143B180")]
	public interface IRCControlMonitorTrace : IRCControlIFBase
	{
		/// <summary>
		/// Get monitor trace data
		/// </summary>
		/// <param name="traceNumber">index of the trace being requested</param>
		/// <param name="signalInfo">signal information of the specified monitor trace</param>
		/// <param name="time">the array of time stamps for the monitor trace, where time is in minutes</param>
		/// <param name="data">the array of data values for the monitor trace</param>
		void GetMonitorTraceData(int traceNumber, out DataInterfaces.IRCMonitorTraceDataInfo signalInfo, [MarshalAs(UnmanagedType.SafeArray)] out double[] time, [MarshalAs(UnmanagedType.SafeArray)] out double[] data );
	}
}
