namespace Agilent.RapidControl.DataInterfaces
{
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Run information of a chromatographic trace
	/// </summary>
	[Guid("6140D658-DE3E-4C9A-8B71-5A528BD7C688")]
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IRCChromTraceRunInfo
	{
	}
}
