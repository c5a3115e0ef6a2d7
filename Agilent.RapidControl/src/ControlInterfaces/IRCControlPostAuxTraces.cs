namespace Agilent.RapidControl.ControlInterfaces
{
	using System;
	using System.Runtime.InteropServices;
	using Agilent.RapidControl.DataInterfaces;

	/// <summary>
	/// Used by module drivers to collect single point post run Aux trace data.
	/// </summary>
	[Guid("A8009F1C-04FE-412f-BA0B-93827A4A7A6A")] 
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IRCControlPostAuxTraces : IRCControlAuxTraces
	{
		/// <summary>
		/// Get Aux trace data for a single post run data point
		/// </summary>
		/// <param name="traceNumber">index of the Aux trace being requested</param>
		/// <param name="time">Time stamps for the Aux trace data</param>
		/// <param name="data">Data for the Aux trace</param>
		/// <param name="traceDataInfo">Structure with additional information about the collected data</param>
		void GetAuxPostRunTraceData(int traceNumber, [MarshalAs(UnmanagedType.SafeArray)] out double[] time, 
			[MarshalAs(UnmanagedType.SafeArray)] out double[] data, out IRCAuxTraceDataInfo traceDataInfo);
	}
}
