namespace Agilent.RapidControl.DataInterfaces
{
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Information that comes with a method download
	/// </summary>
	[Guid("56456E6E-EAFD-4EB8-8B83-0E2BC881F6A9")]
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IRCDownloadInfo
	{
		bool DownloadOnly { get; }
		string InjectionLocation { get; }
	}
}
