namespace Agilent.RapidControl.ControlInterfaces
{
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Performs the phase before a sequence
	/// </summary>
	[Guid("DE321E71-E8C2-4038-8829-809A061C3BE1")]
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IRCControlPreSequencePhase : IRCControlIFBase
	{
		/// <summary>
		/// Prepares the device for the pre sequence phase
		/// </summary>
		void InitializeDeviceForPreSequencePhase();

		/// <summary>
		/// Query whether the device is prepared for the pre sequence phase
		/// </summary>
		bool IsDeviceInitializedForPreSequencePhase();

		/// <summary>
		/// Performs the pre sequence phase
		/// </summary>
		void PerformPreSequencePhase();

		/// <summary>
		/// Query whether the pre sequence phase is complete
		/// </summary>
		bool IsPreSequencePhaseComplete();
	}
}
