namespace Agilent.RapidControl.DataInterfaces
{
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Scope of driver data
	/// </summary>
	[Guid("6C328AD0-B7F0-452c-90F2-72220AEF2975")]
	[ComVisible(true)]
	public enum EDriverDataScope
	{
		/// <summary>
		/// Numeric values cross the COM boundary, so keep existing numbers stable.
		/// </summary>
		Global = 0,
		InstrumentLocal = 1,
		UserLocal = 2,
	}
}
