namespace Agilent.RapidControl.ControlInterfaces
{
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Performs the phase after a sequence
	/// </summary>
	[Guid("278F3C2F-28EC-42ba-AC16-2C1417956463")]
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IRCControlPostSequencePhase : IRCControlIFBase
	{
		/// <summary>
		/// Prepares the device for the post sequence phase
		/// </summary>
		void InitializeDeviceForPostSequencePhase();

		/// <summary>
		/// Query whether the device is prepared for the post sequence phase
		/// </summary>
		bool IsDeviceInitializedForPostSequencePhase();

		/// <summary>
		/// Performs the post sequence phase
		/// </summary>
		void PerformPostSequencePhase();

		/// <summary>
		/// Query whether the post sequence phase is complete
		/// </summary>
		bool IsPostSequencePhaseComplete();
	}
}
