/*
 * Extends the aux-trace interface with a post-run read. An implementer must therefore also supply
 * the collection setup and the in-run aux getter.
 */
using System;
using System.Runtime.InteropServices;

namespace Agilent.RapidControl.UnifiedControlInterfaces
{
    /// <summary>
    ///		IRCUnifiedControlPostAuxTraces
    ///		(ver.0)
    ///		(Modified : 2003.11.12)
    /// </summary>
    [ComVisible(true), Guid("4EF02338-0D7C-417f-B9BF-2E28B8E21EEF"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IRCUnifiedControlPostAuxTraces : IRCUnifiedControlAuxTraces
    {
        /// <summary>
        /// The signature matches GetAuxTraceData in the base, with explicit Out attributes added.
        /// Time and data are double SAFEARRAYs, and the descriptor uses the same aux trace info
        /// type.
        /// </summary>
        void GetAuxPostRunTraceData(
                        [In] int deviceNum, 
                        [In] int traceNumber, 
                        [Out]
                        [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_R8)] out double[] time,
                        [Out]
                        [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_R8)] out double[] data,
                        [Out, MarshalAs(UnmanagedType.Interface)] out Agilent.RapidControl.DataInterfaces.IRCAuxTraceDataInfo traceDataInfo);
	}
}
