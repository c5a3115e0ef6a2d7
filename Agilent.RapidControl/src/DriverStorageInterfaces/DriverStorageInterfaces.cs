namespace Agilent.RapidControl.DriverStorageInterfaces
{
	using System;
	using System.Runtime.InteropServices;
	using Agilent.RapidControl.DataInterfaces;

	/// <summary>
	/// These GUIDs identify the interfaces to COM. Changing one breaks clients built against the
	/// old identity.
	/// </summary>
	[Guid("972799A5-FADA-4D56-B6E6-5754A103D955")]
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IRCDriverData
	{
		string DriverData { get; set; }
	}

	[Guid("34E7DFA4-74EE-4AB3-911B-9C7654F14AD1")]
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IRCDriverDataOptions
	{
		EDriverDataMode Mode { get; }
		EDriverDataScope Scope { get; }
	}

	/// <summary>
	/// The handler fills in data and cookie by ref. Store and unlock later receive that cookie by
	/// value.
	/// </summary>
	[ComVisible(false)]
	public delegate void RequestDriverDataEventHandler(string ID, IRCDriverDataOptions options, ref IRCDriverData data, ref int cookie);

	[ComVisible(false)]
	public delegate void StoreDriverDataEventHandler(string ID, IRCDriverDataOptions options, IRCDriverData data, int cookie);

	[ComVisible(false)]
	public delegate void UnlockDriverDataEventHandler(string ID, IRCDriverDataOptions options, int cookie);

	/// <summary>
	/// The delegates and this events interface are hidden from COM and can be used only from .NET.
	/// </summary>
	[ComVisible(false)]
	public interface IRCDriverDataEventsIF
	{
		event RequestDriverDataEventHandler RequestDriverData;
		event StoreDriverDataEventHandler StoreDriverData;
		event UnlockDriverDataEventHandler UnlockDriverData;
	}
}
