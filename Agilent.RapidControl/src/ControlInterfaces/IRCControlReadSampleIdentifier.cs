namespace Agilent.RapidControl.ControlInterfaces
{
	using System;
	using System.Runtime.InteropServices;
	using Agilent.RapidControl.Types;

	/// <summary>
	/// Reads sample identifiers
	/// </summary>
	[Guid("CA0E0EFA-00AC-4baa-9295-BBD9EA2CD84B")]
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IRCControlReadSampleIdentifier : IRCControlIFBase
	{
		/// <summary>
		/// Reads the identifier of the sample to be injected
		/// </summary>
		void ReadSampleIdentifier(out string sampleIdentifier);

		/// <summary>
		/// Reads the identifier of the sample at the given location
		/// </summary>
		void ReadSampleIdentifierAt(string sampleLocation, out string sampleIdentifier);

		/// <summary>
		/// Returns the identifier read at runtime and the result of its comparison
		/// </summary>
		void GetRuntimeSampleIdentifier(string injectorID, out string sampleIdentifier, out ESampleIdentifierCompareStates compareState);
	}
}
