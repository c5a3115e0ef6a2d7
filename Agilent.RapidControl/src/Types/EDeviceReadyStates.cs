namespace Agilent.RapidControl.Types
{
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Ready state of a device
	/// </summary>
	[Guid("12239B8B-A690-4EA1-9DD5-C7302AC8C0F1")]
	[ComVisible(true)]
	public enum EDeviceReadyStates
	{
		NotReady = 0,
		Ready = 1,
		Unknown = 2,
	}
}
