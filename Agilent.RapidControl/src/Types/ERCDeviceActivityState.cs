namespace Agilent.RapidControl.Types
{
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Activity state the host requests of a device
	/// </summary>
	[Guid("FBBEBE8F-3972-452C-9DCD-600C487491CA")]
	[ComVisible(true)]
	public enum ERCDeviceActivityState
	{
		Idle = 0,
		Active = 1,
	}
}
