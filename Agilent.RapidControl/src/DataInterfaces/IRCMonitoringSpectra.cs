namespace Agilent.RapidControl.DataInterfaces
{
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// IRCMonitoringSpectrum
	/// </summary>
	[Guid("3B7931E4-4AC7-451b-93C9-78EC954CD86A")] 
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IRCMonitoringSpectra
	{
		/// <summary>
		/// Collected wavelengths for detector signals
		/// </summary>
		double[] wavelengths
		{
			// No count or pairing is set here, but each data value is presumably read against the
			// wavelength at the same index.
			get;
		}

		/// <summary>
		/// Collected data values for detector signals
		/// </summary>
		double[] data
		{
			get;
		}
	}
}
