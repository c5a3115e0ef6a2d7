/*
 * Reads a device's settings back as an XML method string through an out parameter. It is the
 * upload counterpart of the XML downloads on the unified-control base.
 */
using System;
using System.Runtime.InteropServices;

namespace Agilent.RapidControl.UnifiedControlInterfaces
{
	/// <summary>
	///		IRCUnifiedControlMethodUpload
	///		(ver.0)
	/// 
	/// (Modified : 2003.11.12)
	/// </summary>
	[ComVisible(true), Guid("55DA138B-C4A2-4b95-BA8F-34010E1B2597"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IRCUnifiedControlMethodUpload : IRCUnifiedControlIFBase
    {
        void UploadSettings([In] int deviceNum, out string xmlMethod);
	}
}
