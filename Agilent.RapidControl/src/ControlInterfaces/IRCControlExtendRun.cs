namespace Agilent.RapidControl.ControlInterfaces
{
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Extends a running run
	/// </summary>
	[Guid("F8777A9E-BDA0-485d-9191-BBA442AAFD3C")]
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IRCControlExtendRun : IRCControlIFBase
	{
		/// <summary>
		/// Extends the run
		/// </summary>
		/// <param name="extendTime">The time by which the run is extended</param>
		void ExtendRun(double extendTime);
	}
}
