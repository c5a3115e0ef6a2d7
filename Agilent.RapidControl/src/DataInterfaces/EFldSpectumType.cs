namespace Agilent.RapidControl.DataInterfaces
{
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Type of a fluorescence spectrum
	/// </summary>
	[Guid("51409442-F76E-4ff5-8044-D7BCBBF29477")]
	[ComVisible(true)]
	public enum EFldSpectumType
	{
		/// <summary>
		/// Emission is 0, the default for an unset Type; the values are COM visible.
		/// </summary>
		Emission = 0,
		Excitation = 1,
	}
}
