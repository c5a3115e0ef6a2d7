namespace Agilent.RapidControl.DataInterfaces
{
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Information about an injection
	/// </summary>
	[Guid("61F6828F-DB78-4A2A-8C52-56BBAC9401C5")]
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IRCInjectionInfo
	{
		IRCInjectorType[] Injectors { get; }
	}

	/// <summary>
	/// Type of an injection
	/// </summary>
	[Guid("71FFA6FA-E61C-48BD-9D1D-4334A1CB7B22")]
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IRCInjectionType
	{
		string InjectionVial { get; set; }
		double InjectionVolume { get; }
		bool VolumeSpecified { get; }
		string SampleID { get; }
		string OnSampleIDMismatch { get; }
	}

	/// <summary>
	/// Injection volume of an injector
	/// </summary>
	[Guid("B1EEB2FC-075C-45CB-A92A-457AFA318314")]
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IRCInjectionVolumeEntry
	{
	}

	/// <summary>
	/// Type of an injection that carries the name of the sample
	/// </summary>
	[Guid("1BABD3CE-5569-4318-9646-C51988BB887E")]
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IRCInjectionTypeSampleName : IRCInjectionType
	{
		string SampleName { get; }
	}

	/// <summary>
	/// Vial position of an injector
	/// </summary>
	[Guid("E12A9D26-6A10-4B8C-A3A3-E33FE541DFB2")]
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IRCVialPositionEntry
	{
	}
}
