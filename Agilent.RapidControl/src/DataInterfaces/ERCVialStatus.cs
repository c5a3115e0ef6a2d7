/*
 * Lists the COM-visible vial status codes; the numbers 0, 1 and 2 cross COM, so keep them fixed.
 */
namespace Agilent.RapidControl.DataInterfaces
{
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Status of a vial
	/// </summary>
	[Guid("153F9140-CFB9-4644-B088-83F234C2025E")]
	[ComVisible(true)]
	public enum ERCVialStatus
	{
		ASVialStatusNormal = 0,
		ASVialStatusSuccess = 1,
		ASVialStatusFail = 2,
	}
}
