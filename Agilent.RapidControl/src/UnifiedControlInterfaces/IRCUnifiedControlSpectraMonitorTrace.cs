/*
 * Fetches monitoring spectra for one device and trace. It returns a monitor trace descriptor and
 * an array of spectrum objects rather than double arrays.
 */
using System;
using System.Runtime.InteropServices;

namespace Agilent.RapidControl.UnifiedControlInterfaces
{
    /// <summary>
    ///		IRCUnifiedControlSpectraMonitorTrace
    ///		(ver.0)
    ///	(Modified : 2003.11.12)
    /// </summary>
    [ComVisible(true), Guid("F3B1C467-B0EA-43b8-BD04-77DF66AF9DAB"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IRCUnifiedControlSpectraMonitorTrace : IRCUnifiedControlIFBase
	{
        /// <summary>
        /// Uses the same descriptor type as GetMonitorTraceData. The spectra go out as a SAFEARRAY
        /// of IUnknown pointers.
        /// </summary>
        void GetSpectraMonitorTraceData(
            [In]  int     deviceNum, 
            [In]  int     traceNumber, 
            [Out] out Agilent.RapidControl.DataInterfaces.IRCMonitorTraceDataInfo  signalInfo,
            [Out, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_UNKNOWN)] 
            out Agilent.RapidControl.DataInterfaces.IRCMonitoringSpectra[] data);
	}
}
