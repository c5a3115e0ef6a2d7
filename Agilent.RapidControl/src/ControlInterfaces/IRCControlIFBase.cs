namespace Agilent.RapidControl.ControlInterfaces
{
	using System;
	using System.Runtime.InteropServices;
	using Agilent.RapidControl.DataInterfaces;

	/// <summary>
	/// Base interface of all device drivers
	/// </summary>
	[Guid("0331C42A-247F-4348-957A-873FCDCC4372")]
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IRCControlIFBase : IRCControlIFBaseEvents, IRCIFBase
	{
		/// <summary>
		/// Sets the connection information of the device
		/// </summary>
		void SetConnectionInfo(IRCConnectionInfo connectionInfo);

		/// <summary>
		/// Sets the configuration settings of the device
		/// </summary>
		void SetConfigSettings(string xmlConfigSettings);

		/// <summary>
		/// Initializes the device
		/// </summary>
		void InitializeDevice();

		/// <summary>
		/// Downloads the configuration settings to the device
		/// </summary>
		void DownloadConfigSettings(string xmlConfigSettings);

		/// <summary>
		/// Terminates the device
		/// </summary>
		void TerminateDevice();

		/// <summary>
		/// Starts the run
		/// </summary>
		void StartRun();

		/// <summary>
		/// Aborts the run
		/// </summary>
		void AbortRun();

		/// <summary>
		/// Sets the instrument information
		/// </summary>
		/// <param name="tempPath">Temporary path</param>
		/// <param name="instID">Instrument identifier</param>
		void SetInstrumentInfo(string tempPath, string instID);
	}
}
