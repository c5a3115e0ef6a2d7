namespace Agilent.RapidControl.KeyValueInterfaces
{
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Key value pair
	/// </summary>
	[Guid("4F7089D1-A739-4755-A7B3-ABDF425461AE")]
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IRCKeyValue
	{
		string ID { get; set; }
	}

	/// <summary>
	/// Key value pair with a double value
	/// </summary>
	[Guid("1A1B7F18-B6F5-4D47-A5C4-BA0BCD3B2414")]
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IRCKeyValueDouble : IRCKeyValue
	{
		double Value { get; set; }
	}

	/// <summary>
	/// Key value pair with an integer value
	/// </summary>
	[Guid("B1FFE966-C29F-499A-AA71-7AB07EAF445C")]
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IRCKeyValueInt : IRCKeyValue
	{
		int Value { get; set; }
	}

	/// <summary>
	/// Key value pair with a string value
	/// </summary>
	[Guid("8A1B0183-8B1E-4143-8CF3-04B0D2C112D1")]
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IRCKeyValueString : IRCKeyValue
	{
		string Value { get; set; }
	}

	/// <summary>
	/// Collection of key value pairs
	/// </summary>
	[Guid("BAB898E8-2856-44E9-BE1D-F80689562BB6")]
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IRCKeyValueCollection : IRCKeyValue
	{
		IRCKeyValue[] Entries { get; set; }
		void Add(IRCKeyValue entry);
		IRCKeyValue AddNewEntry(string ID);
		void InsertAt(int entryIndex, IRCKeyValue entry);
		IRCKeyValue InsertNewEntry(int entryIndex, string ID);
		void RemoveAt(int entryIndex);
		void RemoveID(string ID);
		void Clear();
	}
}
