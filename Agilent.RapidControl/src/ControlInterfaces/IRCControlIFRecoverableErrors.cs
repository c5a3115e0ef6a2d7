namespace Agilent.RapidControl.ControlInterfaces
{
	using System;
	using System.Runtime.InteropServices;
	using Agilent.RapidControl.Types;

	/// <summary>
	/// Receives the configured behavior of recoverable errors
	/// </summary>
	[Guid("AA3369F5-581B-46D5-97CA-9641D293010F")]
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IRCControlIFRecoverableErrors : IRCIFBase
	{
		void SetRecoverableErrorsBehavior(IRCRecoverableErrorBehavior[] behavior);
	}
}
