namespace Agilent.RapidControl.DataInterfaces
{
	using System;
	using System.Runtime.InteropServices;
	using Agilent.RapidControl.Types;

	/// <summary>
	/// Fast return states of device - i.e. ready, connection, error, run state.  Used for HTTP and lower overhead polling
	/// </summary>
	[Guid("2D8CE235-612F-4c2e-B0B6-A5431278FB8C")] 
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IRCBasicStates
	{
		/// <summary>
		/// Returns Readystate of device
		/// </summary>
		EDeviceReadyStates ReadyState { get; }

		/// <summary>
		/// Returns Error state of device
		/// </summary>
		EDeviceErrorStates ErrorState { get; }

		/// <summary>
		/// Returns Connection state of device
		/// </summary>
		EDeviceConnectionStates ConnectionState { get; }

		/// <summary>
		/// Returns Run state of device
		/// </summary>
		EDeviceRunStates RunState	{ get; }
	}


	/// <summary>
	/// Additional informations for not ready, error and offline state
	/// </summary>
	[Guid("C455D217-1151-4aad-A65C-E5164DA0FEDB")] 
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IRCBasicStateInfos
	{
		/// <summary>
		/// Reasons for device not beeing in ready state
		/// </summary>
		string[]	NotReadyInfo	{ get; }

		/// <summary>
		/// Reasons for device beeing in error state
		/// </summary>
		string[]	ErrorInfo	{ get; }

		/// <summary>
		/// Reasons for device beeing in offline state
		/// </summary>
		string[]	OfflineInfo	{ get; }
	}

}
