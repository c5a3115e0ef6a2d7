namespace Agilent.RapidControl.ControlInterfaces
{
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Uploads the pretreatment settings of a device
	/// </summary>
	[Guid("71486E07-E0A8-4445-841B-0EA0BA4A4B98")]
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IRCControlPretreatUpload : IRCControlIFBase
	{
		/// <summary>
		/// Uploads the pretreatment settings
		/// </summary>
		/// <param name="xmlPretreat">XML pretreatment settings</param>
		void UploadPretreatSettings(out string xmlPretreat);
	}
}
