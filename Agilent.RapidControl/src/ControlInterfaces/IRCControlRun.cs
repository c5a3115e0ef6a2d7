namespace Agilent.RapidControl.ControlInterfaces
{
	using System;
	using System.Runtime.InteropServices;
	using Agilent.RapidControl.Types;
	using Agilent.RapidControl.DataInterfaces;

	/// <summary>
	/// Used by the run-level module to conduct a Sample analysis/measurement run.
	/// </summary>
	[Guid("F463AFF5-241F-4b90-9825-12840302CA71")] 
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IRCControlRun : IRCControlIFBase, IRCControlBasicRunStatesEvents
	{
		/// <summary>
		/// Prepares the run-level module for the next run.
		/// </summary>
		/// <param name="flags">Options for the initialization</param>
		void InitializeDeviceForRun(IRCInitializeDeviceFlags flags);

		/// <summary>
		/// Query wether the stub has received and processed the InitializeDeviceForRun call.
		/// </summary>
		/// <returns>true if InitializeDeviceForRun was called and successfully processed</returns>
		bool IsDeviceInitializedForRun();

		/// <summary>
		/// Downloads the run settings to the module.
		/// </summary>
		/// <param name="method">The settings to download</param>
		/// <param name="downloadInfo">Additional information about the download</param>
		void DownloadSettings(string method, IRCDownloadInfo downloadInfo);

		/// <summary>
		/// Returns whether the run-level module is ready for the sample injection.
		/// </summary>
		/// <returns>The injection readiness of the module</returns>
		EDeviceReadyForInjection IsDeviceReadyForInjection();

		/// <summary>
		/// This signifies the Host has verified everything prior to signaling
		/// that the system is &#39;ready&#39; to be started, issuing the &#39;single&#39; or
		/// enabling the inject/run-clock.
		/// </summary>
		void SystemIsReadyForRun();

		/// <summary>
		/// Notifies the module that the run has been triggered.
		///</summary>
		void RunHasBeenTriggered();

		/// <summary>
		/// Notifies the module that the data acquisition is complete.
		///</summary>
		void AcquisitionIsComplete();

		/// <summary>
		/// Query whether the module has completed the run.
		/// </summary>
		/// <returns>true if the run is complete</returns>
		bool IsDeviceRunComplete();

	}
}
