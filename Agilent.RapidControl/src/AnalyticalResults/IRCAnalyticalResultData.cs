namespace Agilent.RapidControl.AnalyticalResults
{
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Data of an analytical result
	/// </summary>
	[Guid("80C2EF21-FF0D-4603-800B-52ABE2BC1545")]
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IRCAnalyticalResultData
	{
	}

	/// <summary>
	/// Run information of an analytical run diagnostic result
	/// </summary>
	[Guid("C5917787-A265-4BE2-9AD2-AFB33B2A4FDA")]
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IRCAnalyticalRunDiagnosticResultRunInfo : IRCAnalyticalResultRunInfo, IRCAnalyticalResultInfo
	{
	}
}
