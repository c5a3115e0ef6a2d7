namespace Agilent.RapidControl.DataInterfaces
{
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// IRCAuxTraceInfo is used to hold additional information about Aux traces, in addition to the base
	/// signal data.
	/// </summary>
	/// <remarks>
	/// IRCAuxTraceInfo is required to be implemented by all driver aux trace information used in the
	/// Aux trace interfaces.  IRCAuxTraceInfo contains a pointer reference to a IRCChemStationTraceInfo,
	/// which individual instruments will use to contain their instrument specific trace detail data.
	/// </remarks>
	[Guid("5F12F62A-86A5-44da-A411-10E1AAFC7390")] 
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IRCAuxTraceInfo : IRCTraceInfoBase
	{
		/// <summary>
		/// IRCChemStationTraceInfo interface pointer for module specific trace data
		/// </summary>
		IRCChemStationTraceInfo ChemStationTraceInfo
		{
			// Holds a reference to the obsolete IRCChemStationTraceInfo, so implementers must
			// still provide that type even though IRCTraceInfoEx replaces it.
			get;
			set;
		}
	}
}
