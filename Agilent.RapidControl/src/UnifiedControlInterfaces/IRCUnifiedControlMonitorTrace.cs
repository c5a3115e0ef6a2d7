/*
 * Fetches monitor trace data for one device and trace number. It returns a descriptor object plus
 * time and value arrays, all as out parameters.
 */
using System;
using System.Runtime.InteropServices;

namespace Agilent.RapidControl.UnifiedControlInterfaces
{
    /// <summary>
    ///		IRCUnifiedControlMonitorTrace
    ///		(ver.0)
    ///		(Modified : 2003.11.12)
    /// </summary>
    [ComVisible(true), Guid("0EB1DCDC-A0D2-42fb-963E-EA401587B467"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IRCUnifiedControlMonitorTrace : IRCUnifiedControlIFBase
    {
        /// <summary>
        /// The parameter order differs from the aux and chrom trace getters. Here the info object
        /// comes first, before the two VT_R8 SAFEARRAYs, so code copied from those getters has to
        /// reorder its outputs.
        /// </summary>
        void GetMonitorTraceData(
                                [In]  int     deviceNum, 
                                [In]  int     traceNumber, 
                                [Out] out Agilent.RapidControl.DataInterfaces.IRCMonitorTraceDataInfo  signalInfo,
                                [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_R8)] out double[] time,
                                [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_R8)] out double[] data);
    }
}
