namespace Agilent.RapidControl.ControlInterfaces
{
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Uploads the method settings of a device
	/// </summary>
	[Guid("A7ECAEA3-F195-48d4-A1ED-095AC84B0C89")]
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IRCControlMethodUpload : IRCControlIFBase
	{
		/// <summary>
		/// Uploads the method settings
		/// </summary>
		/// <param name="xmlMethod">XML method</param>
		void UploadSettings(out string xmlMethod);
	}
}
