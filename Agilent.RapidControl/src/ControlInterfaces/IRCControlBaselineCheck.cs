namespace Agilent.RapidControl.ControlInterfaces
{
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Marks a run as a baseline check.
	/// </summary>
	[Guid("32CF9BAC-6793-40f0-B58A-3189727F4FCA")]
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IRCControlBaselineCheck : IRCControlIFBase
	{
		/// <summary>
		/// Tells the device that the run is a baseline check
		/// </summary>
		void ThisIsABaselineCheck();
	}
}
