namespace Agilent.RapidControl.ControlInterfaces
{
	using System;
	using System.Runtime.InteropServices;


	/// <summary>
	/// Used by module drivers to collect Aux trace data.
	/// </summary>
	/// <remarks> 
	/// Aux traces are collected during a run, and are not synchronized or continuous with the run. 
	/// The call to StartRun is used to inform the module that it should begin collecting Auxiliary 
	/// trace data.  Data collection must not begin before StartRun is called. 
	/// </remarks>
	[Guid("5BEB07E6-43FD-4c5a-8293-F0B2E67A9702")] 
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IRCControlAuxTraces : IRCControlIFBase
	{
		/// <summary>
		/// Passes required information to the module so that it may appropriately collect Aux trace
		/// data.  
		/// </summary>
		/// <remarks>
		/// This method is called by the host after the driver module has been initialized and connected, 
		/// but before StartRun(). 
		/// </remarks>
		/// <param name="traceNum">specifies the trace number identifying this request, but 
		/// with some driver modules, the trace number is the sicConfigIndex number read from the 
		/// configuration file.</param>
		/// <param name="auxRunTime">the amount (min) of time that this module must collect
		/// data for trace number specified by traceNum.</param>
		void SetCollectAuxTraceInfo(int traceNum, double auxRunTime);    


		/// <summary>
		/// Get Aux trace data
		/// </summary>
		/// <param name="traceNumber">index of the Aux trace being requested</param>
		/// <param name="time">Time stamps for the Aux trace data</param>
		/// <param name="data">Data for the Aux trace</param>
		/// <param name="traceDataInfo">Structure with additional information about the collected data</param>
		void GetAuxTraceData(int traceNumber, [MarshalAs(UnmanagedType.SafeArray)] out double[] time, 
			[MarshalAs(UnmanagedType.SafeArray)] out double[] data, out DataInterfaces.IRCAuxTraceDataInfo traceDataInfo );   
	}
}
