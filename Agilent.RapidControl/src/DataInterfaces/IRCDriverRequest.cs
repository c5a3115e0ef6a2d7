namespace Agilent.RapidControl.DataInterfaces
{
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Request of a driver to the host
	/// </summary>
	[Guid("CACB5C41-884C-46E2-B962-D5038560A807")]
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IRCDriverRequest
	{
		EDriverRequestReturnValue ReturnValue { get; set; }
	}

	/// <summary>
	/// Request of a driver to the host that is answered with yes or no
	/// </summary>
	[Guid("AF74B8BF-A0CA-4D1C-BC14-010E7DED9F68")]
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IRCDriverRequestBoolean : IRCDriverRequest
	{
		bool RequestValue { get; set; }
	}
}
