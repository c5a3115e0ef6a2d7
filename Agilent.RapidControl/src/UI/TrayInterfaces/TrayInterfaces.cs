namespace Agilent.RapidControl.UI.TrayInterfaces
{
	using System;
	using System.Runtime.InteropServices;
	using Agilent.RapidControl.DataInterfaces;
	using Agilent.RapidControl.Types;

	/// <summary>
	/// This enum has no named values, so a VialAction handler gets a bare number.
	/// </summary>
	[Guid("3C527A65-03C2-4E87-9D73-DB02A9B6D3D8")]
	[ComVisible(true)]
	public enum ERCVialActions
	{
	}

	[ComVisible(false)]
	public delegate void VialActionEventHandler(string vial, ERCVialActions action);

	/// <summary>
	/// Dual COM interface: member order fixes the vtable, so append new members rather than reorder
	/// them.
	/// </summary>
	[Guid("8D7FF71C-F638-4F0E-B011-69A994EB8038")]
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IRCUITrayBase : IRCIFBase
	{
		void SetConfigSettings(string xmlConfigSettings);
		void SetDeviceStatus(string xmlStatus);
		/// <summary>
		/// Blinking, color and status take their arrays by ref, so under COM interop the callee can
		/// hand back a replaced array. SetVialSymbol takes its array by value.
		/// </summary>
		void SetVialBlinking(ref IRCVialBlinkingInfo[] vialInfo);
		void SetVialColor(ref IRCVialColorInfo[] vialInfo);
		void SetVialStatus(ref IRCVialStatusInfo[] vialInfo);
		void SetVialSymbol(IRCVialSymbolInfo[] vialInfo);
		void ShowHelp();
		event DriverRequestEventHandler DriverRequest;
		event LogEntryEventHandler LogEntry;
		event VialActionEventHandler VialAction;
	}

	[Guid("3B276DCF-4F40-4644-AE14-9D830819DC60")]
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IRCUITrayLegend
	{
		void SetLegend(IRCLegendElement[] legendInfo);
	}

	[Guid("846134C8-BD54-4BD3-9672-F44157B777CA")]
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IRCLegendElement
	{
	}

	[Guid("EEE8A0B0-F390-4BE6-AD4E-995172F87EFE")]
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IRCVialStatusInfo
	{
		string VialName { get; }
		ERCVialStatus VialStatus { get; }
	}

	[Guid("A301D20A-5ABA-4D99-A185-172B0EE1EA6D")]
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IRCVialColorInfo
	{
		string VialName { get; }
		/// <summary>
		/// The color components are plain ints. Nothing in this interface limits their range.
		/// </summary>
		int RGBColorRed { get; }
		int RGBColorGreen { get; }
		int RGBColorBlue { get; }
	}

	[Guid("7EF5746C-0B34-419F-829A-2217A087057B")]
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IRCVialBlinkingInfo
	{
		string VialName { get; }
		bool Blinking { get; }
	}

	[Guid("7D37FA30-6176-4950-9DC4-2D0F6F52B394")]
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IRCVialSymbolInfo
	{
	}
}
