using System;
using System.Runtime.InteropServices;

namespace Agilent.RapidControl.UnifiedControlInterfaces
{
    /// <summary>
    /// IRCUnifiedControlChromTraces
    /// </summary>
    [ComVisible(true), Guid("468A9812-ED90-48c7-B220-1C49B558135E"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IRCUnifiedControlChromTraces : IRCUnifiedControlIFBase
    {
        /// <summary>
        /// Time and chromData are parallel VT_R8 SAFEARRAYs for one trace of one device; the info
        /// object describing the trace comes back alongside them.
        /// </summary>
        void GetChromTraceData(
            [In]  int     deviceNum, 
            [In]  int     traceNumber, 
            [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_R8)] out double[] time,
            [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_R8)] out double[] chromData,
            [MarshalAs(UnmanagedType.Interface)]out Agilent.RapidControl.DataInterfaces.IRCChromTraceDataInfo traceDataInfo);

        // Required (i.e, API change) for inclusion in Operational Qualification (OQ) testing

        // Providing this method changes the timebase of the signal.  It should only
        // be used by detectors that:
        //  1) Collect data on a starting time interval, and then require
        //     post-analysis to assign the precise time.  Specifically
        //     Relative-interval detectors.
        void GetChromTraceDataStartOffset([In]  int deviceNum, [In]  int traceNumber, [Out]  out double offsetTime);
    }
}	
