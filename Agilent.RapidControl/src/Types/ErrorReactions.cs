namespace Agilent.RapidControl.Types
{
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Reaction to a recoverable error, configured before the run
	/// </summary>
	[Guid("688508FC-9D83-4D95-9580-695AF4EE6B68")]
	[ComVisible(true)]
	public enum ConfigurableErrorReaction
	{
		AbortRun = 0,
		AbortRunAndContinue = 1,
		AbortBeforeChangesAfterHardware = 2,
		Interactive = 3,
		Ignore = 4,
		Attempt_Retry = 5,
	}

	/// <summary>
	/// Reaction to a recoverable error, offered to the user in a dialog
	/// </summary>
	[Guid("DB2745EA-B25E-44CB-8904-65913A337EDF")]
	[ComVisible(true)]
	public enum InteractiveErrorReaction
	{
		Retry = 0,
		Skip = 1,
		Abort = 2,
		ClearMessageLogAndContinue = 3,
	}

	/// <summary>
	/// Configured behavior of a recoverable error
	/// </summary>
	[Guid("5EE39788-57D8-4AA0-A434-9557451DF51E")]
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IRCRecoverableErrorBehavior
	{
		string ID { get; }
		ConfigurableErrorReaction Reaction { get; }
	}
}
