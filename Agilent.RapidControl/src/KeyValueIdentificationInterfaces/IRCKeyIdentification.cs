namespace Agilent.RapidControl.KeyValueIdentificationInterfaces
{
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Identification of a key
	/// </summary>
	[Guid("9A829F55-F4CB-4EAA-8941-D815D87DEC95")]
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IRCKeyIdentification
	{
		string ID { get; }
		string Name { get; }
	}

	/// <summary>
	/// Identification of a key with a unit
	/// </summary>
	[Guid("B8B00AFE-201D-49C4-BB85-3A76EE03CFB0")]
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IRCKeyIdentificationUnit
	{
		string Unit { get; }
	}

	/// <summary>
	/// Identification of a key with a string value
	/// </summary>
	[Guid("C4FE28D3-6238-475A-A9EF-339D83FF4ED6")]
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IRCKeyIdentificationString : IRCKeyIdentification
	{
	}

	/// <summary>
	/// Identification of a key with an integer value
	/// </summary>
	[Guid("6F5BB917-4983-4553-B443-3541C14BBE52")]
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IRCKeyIdentificationInt : IRCKeyIdentification
	{
	}

	/// <summary>
	/// Identification of a key with a double value
	/// </summary>
	[Guid("47FAE0B6-0593-4E7C-B315-B8C8F1689452")]
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IRCKeyIdentificationDouble : IRCKeyIdentification
	{
	}

	/// <summary>
	/// Identification of a key with a boolean value
	/// </summary>
	[Guid("83E8CA93-BD72-4745-90EA-A8B5A9146CFC")]
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IRCKeyIdentificationBool : IRCKeyIdentification
	{
	}
}
