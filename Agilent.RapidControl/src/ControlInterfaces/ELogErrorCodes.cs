namespace Agilent.RapidControl.ControlInterfaces
{
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Error codes of logged errors
	/// </summary>
	[Guid("C865A5CE-502B-48BF-82A3-C3C7D436A8C6")]
	[ComVisible(true)]
	public enum ELogErrorCodes
	{
		/// <summary>
		/// The numbers are part of the COM contract and no member has value 1. Keep existing values
		/// when adding codes.
		/// </summary>
		LEC_SuccessNotSpecified = 0,
		LogEC_2 = 2,
		LogEC_3 = 3,
		LogEC_Cant_Add_Comment_To_Method_on_this_device = 4,
		LogEC_GC_MS_is_not_ready = 5,
		LogEC_GC_PRIVATE_WEB_METHODS_BLOCKED = 6,
		LogEC_GC_SYS_Error_Ready_Timeout = 7,
		LogEC_GC_SYS_Log_GC_Readying = 8,
	}
}
