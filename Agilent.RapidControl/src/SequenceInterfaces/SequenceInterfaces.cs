namespace Agilent.RapidControl.SequenceInterfaces
{
	using System;
	using System.Runtime.InteropServices;
	using Agilent.RapidControl.DataInterfaces;

	/// <summary>
	/// Line of a sequence
	/// </summary>
	[Guid("080A612D-D714-4E1A-B21F-119B2B49D5F6")]
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IRCSequenceEntry
	{
		int MethodId { get; }
		int PretreatId { get; }
		IRCInjectionInfo InjectionInfo { get; }
	}

	/// <summary>
	/// Sequence
	/// </summary>
	[Guid("6FBEB035-0FF1-4AD6-B8F4-73B8E7F8508B")]
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IRCSequence
	{
		int SequenceID { get; }
		IRCSequenceEntry[] SequenceEntries { get; }
	}

	/// <summary>
	/// Error found in a sequence
	/// </summary>
	[Guid("02AF8A6A-1A74-4AD9-A1F1-E4DA3B438CF1")]
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IRCSequenceError
	{
		string Reason { get; }
	}

	/// <summary>
	/// Errors found in a sequence
	/// </summary>
	[Guid("95171CCE-1ED5-4A46-AEFD-A06671EA787F")]
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IRCSequenceErrors
	{
		IRCSequenceError[] Errors { get; }
	}

	/// <summary>
	/// Resources of a full sequence
	/// </summary>
	[Guid("46F66CF6-0398-4067-9CBF-363E293BE173")]
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IRCControlFullSequenceResources
	{
		bool Reserve(bool force, string xmlResources, out IRCSequenceErrors failures);
		void RemoveReservation(string xmlResources);
		void ResetReservations();
	}

	/// <summary>
	/// Full sequence download
	/// </summary>
	[Guid("E4468E0E-577B-4733-A212-A340DC8E6190")]
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IRCControlFullSequence
	{
		/// <summary>Raised with the number of the sequence line the device has locked</summary>
		event SequenceLockEventHandler sequenceLock;

		/// <summary>Starts the download: the settings, then the sequence follow</summary>
		void StartFullSequenceMode();

		void AddMethodSettings(int idMethod, string xmlSettings, string methodName);

		void AddPretreatSettings(int idPretreat, string xmlSettings, string pretreatName);

		void DownloadSequence(IRCSequence sequence);

		void EndFullSequenceMode(ESequenceModeEndReason reason);

		/// <summary>Asks whether the lines from nStartLineNumber on may be changed</summary>
		eBeginSequenceUpdateResult BeginSequenceUpdate(int nStartLineNumber);

		void EndSequenceUpdate();

		int RequestLockedLineNumber();
	}

	/// <summary>
	/// Reports the sequence line the device has locked
	/// </summary>
	[ComVisible(false)]
	public delegate void SequenceLockEventHandler(int lockedLineNumber);

	/// <summary>
	/// Why the full sequence mode ends
	/// </summary>
	[Guid("8AD9F84A-A3DC-4BA8-9097-4D0930EB7644")]
	[ComVisible(true)]
	public enum ESequenceModeEndReason
	{
	}

	/// <summary>
	/// Answer to a request to change the sequence while it runs
	/// </summary>
	[Guid("AEA468B0-AA4D-42F1-B9B9-29F47FAA5AFD")]
	[ComVisible(true)]
	public enum eBeginSequenceUpdateResult
	{
		eOKToUpdate = 0,
	}
}
