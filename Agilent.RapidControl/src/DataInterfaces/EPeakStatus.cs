/*
 * Lists the COM-visible peak status codes, one per spectrum point in IRCFldSpectra.pPeakStatus.
 */
namespace Agilent.RapidControl.DataInterfaces
{
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Peak status of a data point
	/// </summary>
	[Guid("C1EFDB2D-45FA-4235-93A2-076448F01536")]
	[ComVisible(true)]
	public enum EPeakStatus
	{
		/// <summary>
		/// The values are explicit and sparse, and COM clients see these numbers, so keep each one
		/// unchanged.
		/// </summary>
		Inflection_point_upslope = 4,
		Inflection_point_downslope = 6,
		Begin_of_peak = 9,
		Top_of_peak = 10,
		Valley = 13,
		End_of_peak = 14,
		Unknown = 15,
		Force_baseline = 16,
		Periodic = 80,
		All_in_peak = 81,
	}
}
