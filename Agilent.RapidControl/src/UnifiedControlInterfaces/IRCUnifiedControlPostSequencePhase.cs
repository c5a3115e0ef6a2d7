using System;
using System.Runtime.InteropServices;

namespace Agilent.RapidControl.UnifiedControlInterfaces
{
	/// <summary>
	///		IRCUnifiedControlPostSequencePhase
	/// </summary>
	[ComVisible(true), Guid("13C7580A-AF0D-4435-A75D-72449B16D07E"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IRCUnifiedControlPostSequencePhase : IRCUnifiedControlIFBase
    {
        /// <summary>
        /// Pairs of a start call and a boolean poll; the caller checks the Is... method until it
        /// returns true.
        /// </summary>
        void InitializeDeviceForPostSequencePhase();  	// Called a suitable time before PostSequencePhase().
        bool IsDeviceInitializedForPostSequencePhase();  // Called indirectly after "State = RCDriverState.RCSequencing;"
        void PerformPostSequencePhase();		// Called immediately after "State = RCDriverState.RCSequencing;"
                                                // set State to RCDriverState.Postsequencing in this method.
        bool IsPostSequencePhaseComplete();
	}
}
