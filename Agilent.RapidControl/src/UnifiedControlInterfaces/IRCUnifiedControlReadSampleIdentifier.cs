/*
 * Offers three ways to get a sample identifier string. These are the current identifier, one at a
 * given location, and a runtime identifier for an injector that also reports a comparison state.
 */
using System;
using System.Runtime.InteropServices;
using Agilent.RapidControl.Types;

namespace Agilent.RapidControl.UnifiedControlInterfaces
{
	/// <summary>
	///		IRCUnifiedControlReadSampleIdentifier
	///		(ver.0)
	///	
	///		(Modified : 2003.11.12)
	/// </summary>
	[ComVisible(true), Guid("4A470D30-F46F-4a65-A79F-C291DC1C76AC"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IRCUnifiedControlReadSampleIdentifier : IRCUnifiedControlIFBase
	{
        /// <summary>
        /// Results come back through out string parameters rather than return values.
        /// </summary>
        void ReadSampleIdentifier(out string sampleIdentifier);
        void ReadSampleIdentifierAt([In] string sampleLocation, out string sampleIdentifier);
		// Detector must look up value as defined in CreateSampleIdentifierDescriptorDefinitions()
		void GetRuntimeSampleIdentifier([In] string injectorID, out string sampleIdentifier, out ESampleIdentifierCompareStates compareState);
    }
}
