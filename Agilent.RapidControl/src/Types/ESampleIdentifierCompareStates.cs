namespace Agilent.RapidControl.Types
{
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Result of comparing a read sample identifier with the expected one
	/// </summary>
	[Guid("E163325B-7DC1-479B-990E-D09195289A2B")]
	[ComVisible(true)]
	public enum ESampleIdentifierCompareStates
	{
		Ok = 0,
		Mismatched = 1,
		Error = 2,
		IC_READ_NONE = 3,
	}
}
