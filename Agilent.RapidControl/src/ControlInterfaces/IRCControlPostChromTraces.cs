namespace Agilent.RapidControl.ControlInterfaces
{
	using System;
	using System.Runtime.InteropServices;
	using Agilent.RapidControl.DataInterfaces;

	/// <summary>
	/// Same as IRCControlChromTraces, except will be referenced to present time - i.e. post run collection
	/// </summary>
	[Guid("8F69E1A2-ADF9-4cf2-8BAC-9AA27EAD45B9")] 
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IRCControlPostChromTraces : IRCControlChromTraces
	{
		/// <summary>
		/// This method is used to collect complete single point chrom post run traces.
		/// </summary>
		/// <remarks>
		/// This method is called by the consumer after the end of  post run sequence.
		/// </remarks>
		/// <param name="traceNumber">index of the trace being requested</param>
		/// <param name="time">Time stamps for the trace data</param>
		/// <param name="chromData">Data for the trace</param>
		/// <param name="traceDataInfo">Structure with additional information about the collected data</param>
		void GetChromPostRunTraceData( int traceNumber, [MarshalAs(UnmanagedType.SafeArray)] out double[] time, 
			[MarshalAs(UnmanagedType.SafeArray)] out double[] chromData, out IRCChromTraceDataInfo traceDataInfo );

		/// <summary>
		/// Get the time offset of the first data point for the post-run chrom trace.
		/// </summary>
		/// <remarks>
		/// <para>
		/// Use GetChromPostRunTraceData GetData to obtain the complete trace.  GetChromPostRunTraceDataStartOffset 
		/// does not have special handeling of partial data i.e. it always returns the time at data point zero.
		/// GetChromPostRunTraceData can be used to obtain incremental data updates.
		/// </para>
		/// <para>
		/// Note: Offset is referenced to the current time for post-run chrom traces.
		/// This method is implemented because some instruments will
		/// wait until a threshold is met before delivering data to
		/// the Host.  Thus, some additional settling time must be delayed
		/// with respect to the start of the injection run (i.e., to)
		/// is valid.
		/// </para>
		/// </remarks>
		/// <param name="traceNumber">index of the trace being requested</param>
		/// <param name="offsetTime">Time of the first data point (if no data than 0.0),
		///  units are minutes after the start of post run period for the trace </param>
		void GetChromPostRunTraceDataStartOffset( int traceNumber, out double offsetTime);
	}
}
