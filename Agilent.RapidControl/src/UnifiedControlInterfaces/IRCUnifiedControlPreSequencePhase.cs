using System;
using System.Runtime.InteropServices;

namespace Agilent.RapidControl.UnifiedControlInterfaces
{
	/// <summary>
	///		IRCUnifiedControlPreSequencePhase
	///		(ver.0)
	///		(Modified : 2003.11.12)
	/// </summary>
	[ComVisible(true), Guid("B02A8A9C-B6CE-4f3d-A691-81E87349D02F"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IRCUnifiedControlPreSequencePhase : IRCUnifiedControlIFBase
    {
        /// <summary>
        /// Follows the same start-then-poll pattern as the post-sequence phase.
        /// </summary>
        void InitializeDeviceForPreSequencePhase();  	// Called a suitable time before PreSequencePhase().
        bool IsDeviceInitializedForPreSequencePhase(); // Called indirectly after "State = RCDriverState.RCSequencing;" set State to RCDriverState.Presequencing in this method.
        void PerformPreSequencePhase();		// Called immediately after "State = RCDriverState.RCSequencing;"
        /// <summary>
        /// Polled after PerformPreSequencePhase until it returns true.
        /// </summary>
        bool IsPreSequencePhaseComplete();
    }
}
