namespace Agilent.RapidControl.UI.PlugInProviderInterfaces
{
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Neither enum has named values: default is 0, and any integer casts to it.
	/// </summary>
	[Guid("DA52878B-517F-4140-8D71-E4449338DA4F")]
	[ComVisible(true)]
	public enum RuntimeStateEnum
	{
	}

	[Guid("99C25A0B-8188-47CA-8E33-81BFAC875344")]
	[ComVisible(true)]
	public enum TimeToCompleteModeEnum
	{
	}
}
