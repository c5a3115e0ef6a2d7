namespace Agilent.RapidControl.Types
{
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Run state of a device
	/// </summary>
	[Guid("98471415-CCB6-4EFE-81BA-204C8CFE39D5")]
	[ComVisible(true)]
	public enum EDeviceRunStates
	{
		Idle = 0,
		PreRun = 1,
		Run = 2,
		PostRun = 3,
		Aborting = 4,
		Pretreating = 5,
	}
}
