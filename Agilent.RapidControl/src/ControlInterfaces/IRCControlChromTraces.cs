namespace Agilent.RapidControl.ControlInterfaces
{
	using System;
	using System.Runtime.InteropServices;
	using Agilent.RapidControl.DataInterfaces;

	/// <summary>
	/// Used by detectors that can collect Chrom trace data.  This is data that is referenced to
	/// the run time of an injection (not a post run collection command).
	/// </summary>
	[Guid("D6B3AE4B-7AE4-4929-BC6D-ABCB6D2DA449")] 
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IRCControlChromTraces : IRCControlIFBase
	{
		/// <summary>
		/// Get Chrom trace data
		/// </summary>
		/// <param name="traceNumber">index of the trace being requested</param>
		/// <param name="time">Time stamps for the trace data</param>
		/// <param name="chromData">Data for the trace</param>
		/// <param name="traceDataInfo">Structure with additional information about the collected data</param>
		void GetChromTraceData( int traceNumber, [MarshalAs(UnmanagedType.SafeArray)] out double[] time, 
		[MarshalAs(UnmanagedType.SafeArray)] out double[] chromData, out IRCChromTraceDataInfo traceDataInfo );
	
		/// <summary>
		/// Get the time offset of the first data point for the trace.
		/// </summary>
		/// <remarks>
		/// <para>
		/// Use GetChromTraceData GetData to obtain the complete trace.  GetChromTraceDataStartOffset does
		/// not have special handeling of partial data i.e. it always returns the time at data point zero.
		/// GetChromTraceData can be used to obtain incremental data updates.
		/// </para>
		/// <para>
		/// Note: Offset is referenced to the start of the injection run for chrom traces.
		/// This method is implemented because some instruments will
		/// wait until a threshold is met before delivering data to
		/// the Host.  Thus, some additional settling time must be delayed
		/// with respect to the start of the injection run (i.e., to)
		/// is valid.
		/// </para>
		/// </remarks>
		/// <param name="traceNumber">index of the trace being requested</param>
		/// <param name="offsetTime">Time of the first data point (if no data than 0.0), 
		/// units are minutes after the start of an injection run of the trace</param>
		void GetChromTraceDataStartOffset( int traceNumber, out double offsetTime);
	}
}
