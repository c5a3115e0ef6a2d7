namespace Agilent.RapidControl.DataInterfaces
{
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Location where an injector can inject
	/// </summary>
	[Guid("AF151706-DBAC-4776-8A76-721B953502E1")]
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IRCInjectLocationType
	{
		string Name { get; set; }
		string LocationID { get; set; }
		string AllInjectorsName { get; set; }
		bool MultiInjectSupport { get; set; }
	}

	/// <summary>
	/// Information about the injectors of a device
	/// </summary>
	[Guid("E2DA8626-DFBF-49A6-B061-BAA9F2D78AD8")]
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IRCInjectorInfo
	{
		IRCInjectLocationType[] InjectLocation { get; set; }
	}

	/// <summary>
	/// Type of an injector
	/// </summary>
	[Guid("180B6FA9-2CE1-4645-B688-37E3E074B459")]
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IRCInjectorType
	{
		string InjectorTypeID { get; }
		IRCInjectionType Injection { get; set; }
		IRCInjectionType NextInjection { get; }
	}
}
