namespace Agilent.RapidControl.ControlInterfaces
{
	using System;
	using System.Runtime.InteropServices;
	using Agilent.RapidControl.DataInterfaces;

	/// <summary>
	/// IRCControlPostUVSpectrumTraces
	/// </summary>
	[Guid("3C09C7A5-53B6-4735-A942-0F79F76540E1")] 
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IRCControlPostUVSpectrumTraces : IRCControlIFBase
	{
		/// <summary>
		/// Get Post Run UVSpectrum trace data
		/// </summary>
		/// <param name="traceNumber">index of the Aux trace being requested</param>
		/// <param name="UVSpectraArray">Array of UV spectra captured by the device</param>
		/// <param name="traceDataInfo">Trace info of captured spectra</param>
		void GetUVSpectrumPostRunTraceData(int traceNumber, 
			[MarshalAs(UnmanagedType.SafeArray)] out IRCUVSpectra[] UVSpectraArray, out IRCUVSpectrumTraceDataInfo traceDataInfo );
	}
}
