namespace Agilent.RapidControl.DataInterfaces
{
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Connection information of a device
	/// </summary>
	[Guid("684FA428-4AE5-48C6-AC19-D70B9E0DB996")]
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IRCConnectionInfo
	{
		/// <summary>
		/// Dual COM interface: member order fixes the vtable, so add members only at the end.
		/// </summary>
		string Type { get; set; }
		string Address { get; set; }
		string Details { get; set; }
		bool SharedPort { get; set; }
	}
}
