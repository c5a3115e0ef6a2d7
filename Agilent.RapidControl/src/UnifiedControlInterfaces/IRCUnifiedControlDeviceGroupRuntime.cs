/*
 * Lets a caller pass a runtime value, as a double, to a numbered device through a COM dual
 * interface built on the unified-control base.
 */
using System;
using System.Runtime.InteropServices;

namespace Agilent.RapidControl.UnifiedControlInterfaces
{
	/// <summary>
	///		IRCUnifiedControlDeviceGroupRuntime
	/// </summary>
	[ComVisible(true), Guid("E723727A-0E23-4409-898D-8D9A81E95985"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IRCUnifiedControlDeviceGroupRuntime : IRCUnifiedControlIFBase
    {
        void SetDeviceRuntime([In] int nDeviceNum, [In] double deviceRuntime);
    }
}
