namespace Agilent.RapidControl.ControlInterfaces
{
	using System;
	using System.Runtime.InteropServices;
	using Agilent.RapidControl.DataInterfaces;

	/// <summary>
	/// Used by DAD to collect UV spectrum trace data.
	/// </summary>
	[Guid("2029D867-B195-4c12-AFC3-A4AAEB5827BF")] 
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IRCControlUVSpectrumTraces : IRCControlIFBase
	{
		/// <summary>
		/// Get UVSpectrum trace data
		/// </summary>
		/// <param name="traceNumber">index of the Aux trace being requested</param>
		/// <param name="UVSpectraArray">Array of UV spectra captured by the device</param>
		/// <param name="traceDataInfo">Trace info of captured spectra</param>
		void GetUVSpectrumRunTraceData(int traceNumber, 
			[MarshalAs(UnmanagedType.SafeArray)] out IRCUVSpectra[] UVSpectraArray, out IRCUVSpectrumTraceDataInfo traceDataInfo );
		/// <summary>
		/// Instruments notify the Host of uv-spectral traces;  addtional
		/// information needs to be determined.
		/// </summary>
		/// <remarks>
		/// Since this information can't be determined by reading raw-data (e.g.
		/// uv-spectra is taken in non-uniform time intervals &amp; spectra
		/// is retreived in non-uniform intervals) and can only be determined by the
		/// instrument &amp; its driver, this additional information must be requested
		/// through this method.
		/// This method is called by the consumer after the beginning of the monitor signal trace.
		/// </remarks>
		/// <param name="traceNumber">Index of the UV spectrum trace being requested</param>
		/// <param name="offSetTime">Offset Time - Indicates the run-time in (min) from the beginning of the run; implies
		///  that this method cannot be called until the instrument has stated collecting data.
		///  Consumer is advised to test for beginning of transmission - i.e., the first time spectra is initialized.
		///  Beware that the offset time returned can only be zero when no-data has been transmitted by the instrument.</param>
		void GetUVSpectrumRunTraceDataStartOffset(int traceNumber, out double offSetTime);
	}

}
