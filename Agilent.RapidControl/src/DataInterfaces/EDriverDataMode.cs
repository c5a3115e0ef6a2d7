namespace Agilent.RapidControl.DataInterfaces
{
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Access mode of driver data
	/// </summary>
	[Guid("A9FD3FC2-56E4-48fb-A37D-D24FB7386900")]
	[ComVisible(true)]
	public enum EDriverDataMode
	{
		/// <summary>
		/// Values are fixed for COM callers; do not renumber existing members.
		/// </summary>
		Read = 0,
		ReadWrite = 1,
	}
}
