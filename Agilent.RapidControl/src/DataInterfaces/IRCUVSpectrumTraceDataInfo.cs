namespace Agilent.RapidControl.DataInterfaces
{
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Data structure used to hold information about collected uv spectrum data
	/// </summary>
	[Guid("C396751B-E2F5-49cc-B76E-C741E61AB76B")] 
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IRCUVSpectrumTraceDataInfo
	{
		/// <summary>
		/// Property to get and set EndOfData Status
		/// </summary>
		bool EndOfData
		{
			// Setter before getter is only declaration order; COM dual interface slot order
			// follows it, so reordering changes the vtable.
			set;
			get;
		}
	}
}
