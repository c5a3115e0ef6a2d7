namespace Agilent.RapidControl.ProcessInterfaces
{
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Base of the process interfaces
	/// </summary>
	[Guid("8AEE4416-C2B8-483B-8F19-B5D095B28F0E")]
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IRCProcessIFBase
	{
	}

	/// <summary>
	/// Events of the process interfaces
	/// </summary>
	[ComVisible(false)]
	public interface IRCProcessIFBaseEvents
	{
	}

	[Guid("1A6ECD57-CCC7-4366-9D39-10E903153626")]
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IRCProcessDriverItem
	{
	}

	[Guid("5CA5C5C4-FDE3-405B-A910-09136BD4BDE6")]
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IRCProcessIFChromTrace
	{
	}

	[Guid("646E6A8B-4D13-4FB3-93D1-00D1BE74B960")]
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IRCProcessIFControl
	{
	}

	[ComVisible(false)]
	public interface IRCProcessIFControlEvents
	{
	}

	[Guid("7C6382DB-8358-4C0E-BD35-5EA939B5D6E2")]
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IRCProcessIFInjector
	{
	}

	[Guid("88CB2007-0A9B-4F88-97E4-25ED77762E7A")]
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IRCProcessIFFormatMethodSettings
	{
	}

	[Guid("D3A9FD21-22F9-4DCA-A3C2-D745F918C1E8")]
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IRCProcessIFFormatMethodSettingsXML
	{
	}

	[Guid("1678648A-B7B2-4B54-81BA-E8A785E9B5F4")]
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IRCProcessIFMethodResolution
	{
	}

	[Guid("CF089527-6BAF-4D12-B05F-671E96AF4906")]
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IRCProcessIFMethodSettingsAuditTrail
	{
	}

	[Guid("B67AA644-98F3-4DD9-B23B-B24C07558ED7")]
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IRCProcessIFMethodSettingsAuditTrailXML
	{
	}

	[Guid("39810428-DBD5-4D0C-9AB7-C4306564DA35")]
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IRCProcessIFFormatPretreatSettings
	{
	}

	[Guid("B67F16C2-65A2-4676-B563-224032C4441B")]
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IRCProcessIFPretreat
	{
	}

	[Guid("8E7488C8-A085-48C5-8FCA-190E07A71C7E")]
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IRCProcessIFOverlap
	{
	}

	[Guid("8529DA37-BC19-4262-B3FD-B02E2AA40BF4")]
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IRCProcessIFAutosampler
	{
	}

	[Guid("A7E9271D-54B3-4D53-9501-A28D31B9FD47")]
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IRCProcessMethodVolume
	{
	}

	[Guid("1D9A2A2E-E4D3-4310-81C2-BA974DDFC287")]
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IRCProcessIFResourceAvailability
	{
	}

	[Guid("86880EFD-40AB-4B6B-9CD9-E028C81ACF2F")]
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IRCProcessIFResourceCalculation
	{
	}

	[Guid("FFECADD5-D006-4748-8BE8-9539C45992FA")]
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IRCProcessIFValidateSequence
	{
	}

	[Guid("B0C4348F-6816-49FF-9777-C16E2D556C9D")]
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IRCProcessIFFullSequenceBase
	{
	}

	[Guid("01D8383D-E5B3-4A9C-9577-B0AA316ED762")]
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IRCProcessIFMethod
	{
		void GetDefaultMethodSettings(out string xmlMethodSettings);
		void GetMethodSettings(out string xmlMethodSettings);
		void SetMethodSettings(string xmlMethodSettings);
		void SetConfigSettings(string xmlConfigSettings);
	}
}
