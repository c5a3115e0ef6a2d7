/*
 * Exposes a single query that returns the given device's status as an XML string through an out
 * parameter. It builds on the unified-control base.
 */
using System;
using System.Runtime.InteropServices;

namespace Agilent.RapidControl.UnifiedControlInterfaces
{
	/// <summary>
	///		IRCUnifiedControlDeviceStatus
	///		(ver.0)
	///	
	///		(Modified : 2003.11.12)
	/// </summary>
	[ComVisible(true), Guid("9555A828-3BB0-4bf3-9B1E-48A13FEA3296"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IRCUnifiedControlDeviceStatus : IRCUnifiedControlIFBase
    {
        void GetDeviceStatus([In] int deviceNum, out string xmlStatus);
	}
}
