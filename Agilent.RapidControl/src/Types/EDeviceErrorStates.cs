namespace Agilent.RapidControl.Types
{
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Error state of a device
	/// </summary>
	[Guid("7506770A-2438-49C1-9DCF-33C9DDA4C219")]
	[ComVisible(true)]
	public enum EDeviceErrorStates
	{
		NoError = 0,
		Error = 1,
	}
}
