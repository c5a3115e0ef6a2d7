namespace Agilent.RapidControl.DataInterfaces
{
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// UV spectrum
	/// </summary>
	[Guid("EF358F6D-05EB-4021-BB20-C7B11D1E08D1")]
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IRCUVSpectra
	{
	}

	/// <summary>
	/// Information about a UV spectrum trace
	/// </summary>
	[Guid("0DBF8179-E5E8-48EE-A3A1-4213D5A7B159")]
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IRCUVSpectrumTraceInfo : IRCTraceInfoBase
	{
	}
}
