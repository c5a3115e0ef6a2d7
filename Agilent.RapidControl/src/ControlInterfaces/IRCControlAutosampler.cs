namespace Agilent.RapidControl.ControlInterfaces
{
	using System;
	using System.Runtime.InteropServices;
	using Agilent.RapidControl.DataInterfaces;

	/// <summary>
	/// Used by autosamplers to perform injections.
	/// </summary>
	[Guid("A3DB2E16-DD49-4e44-9E0C-C0F6F7596C18")]
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IRCControlAutosampler : IRCControlIFBase
	{
		/// <summary>
		/// Performs the injection
		/// </summary>
		/// <param name="injectInfo">Information about the injection</param>
		void PerformInjection(IRCInjectionInfo injectInfo);

		/// <summary>
		/// Performs the pretreatment injection
		/// </summary>
		/// <param name="injectInfo">Information about the injection</param>
		void PerformPretreatInjection(IRCInjectionInfo injectInfo);

		/// <summary>
		/// Downloads the pretreatment settings
		/// </summary>
		/// <param name="xmlPretreat">XML pretreatment settings</param>
		void DownloadPretreatSettings(string xmlPretreat);
	}
}
