namespace Agilent.RapidControl.ControlInterfaces
{
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Gives access to single hardware items of a device
	/// </summary>
	[Guid("0FA33A1F-8E39-4280-8CEC-BE2F951B3F59")]
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IRCControlHardwareItem : IRCControlIFBase
	{
		/// <summary>
		/// Gets a hardware item as string
		/// </summary>
		void GetHardwareItem(string Identifier, out string HardwareItem);

		/// <summary>
		/// Gets a hardware item as integer
		/// </summary>
		void GetHardwareItemInt(string Identifier, out int HardwareItem);

		/// <summary>
		/// Gets a hardware item as double
		/// </summary>
		void GetHardwareItemDouble(string Identifier, out double HardwareItem);

		/// <summary>
		/// Sets a hardware item as string
		/// </summary>
		void SetHardwareItem(string Identifier, string HardwareItem);

		/// <summary>
		/// Sets a hardware item as integer
		/// </summary>
		void SetHardwareItemInt(string Identifier, int HardwareItem);

		/// <summary>
		/// Sets a hardware item as double
		/// </summary>
		void SetHardwareItemDouble(string Identifier, double HardwareItem);
	}
}
