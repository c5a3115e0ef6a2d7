namespace Agilent.RapidControl.Types
{
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Description of a sample container
	/// </summary>
	[Guid("C1298496-C917-402B-9D9F-A5B5182AAD63")]
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IRCSampleContainerDesciption
	{
		string ContainerID { get; }
	}
}
