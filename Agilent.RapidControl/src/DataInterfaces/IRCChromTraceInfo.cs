namespace Agilent.RapidControl.DataInterfaces
{
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// IRCChromTraceInfo is used to hold additional information about Chrom traces, in addition to the base
	/// signal data.
	/// </summary>
	/// <remarks>
	/// IRCChromTraceInfo is required to be implemented by all driver Chrom trace information used in the
	/// Chrom trace interfaces.  IRCChromTraceInfo contains a pointer reference to an IRCChemStationTraceInfo,
	/// which individual instruments will use to implement their instrument specific trace detail data.
	/// </remarks>
	[Guid("087ED3F9-6CED-4934-A1EA-6DC59FE2DC8F")] 
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IRCChromTraceInfo : IRCTraceInfoBase
	{
		/// <summary>
		/// Indicates whether to return multiple channels or a single channel when retrieving data,
		/// behavior extends to other iterfaces and is dependent on the instrument.
		/// </summary>
		bool WantMultiChannnel
		{
			// Whether one channel or several come back is left to the instrument, and the choice
			// may also affect other interfaces.
			get;
			set;
		}

		/// <summary>
		/// Indicates whether trace can be used for integration by DataAcquisition module.
		/// </summary>
		bool IsIntegrable
		{
			get;
			set;
		}

		/// <summary>
		/// Indicates whether trace contains data collected at a fixed uniform rate.  For FLD traces
		/// (multichannel and single channel), the Channel A is used to determine whether the 
		/// trace has equidistant data or not.  Trace with unequidistant data cannot be analyzed 
		/// by DataAcquisition module.
		/// </summary>
		bool IsEquidistant
		{
			// For FLD traces channel A decides this, and a trace that is not equidistant cannot be
			// analyzed by the DataAcquisition module.
			get;
			set;
		}

		/// <summary>
		/// IRCChemStationTraceInfo interface pointer to trace instrument specific information
		/// </summary>
		IRCChemStationTraceInfo ChemStationTraceInfo
		{
			// Same obsolete IRCChemStationTraceInfo reference as on the aux trace info.
			get;
			set;
		}
	}
}
