namespace Agilent.RapidControl.ControlInterfaces
{
	using System;
	using System.Runtime.InteropServices;
	using Agilent.RapidControl.DataInterfaces;

	/// <summary>
	/// Passes injection information to a device in advance
	/// </summary>
	[Guid("AD12EEC9-57F9-4f55-8BBD-D302543E96CD")]
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IRCControlInjectionInfo : IRCControlIFBase
	{
		/// <summary>
		/// Presets the injection information
		/// </summary>
		/// <param name="injectInfo">Information about the injection</param>
		void PresetInjectionInfo(IRCInjectionInfo injectInfo);

		/// <summary>
		/// Query whether the preset of the injection information is complete
		/// </summary>
		bool IsPresetInjectionInfoComplete();
	}
}
