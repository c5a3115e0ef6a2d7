namespace Agilent.RapidControl.Types
{
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Readiness of a device for the next injection
	/// </summary>
	[Guid("B76847A9-A3B4-4C28-A832-A20EAD349AE6")]
	[ComVisible(true)]
	public enum EDeviceReadyForInjection
	{
		NotReady = 0,
		Ready = 1,
	}
}
