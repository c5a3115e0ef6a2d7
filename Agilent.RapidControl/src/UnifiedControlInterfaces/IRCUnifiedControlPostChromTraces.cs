using System;
using System.Runtime.InteropServices;

namespace Agilent.RapidControl.UnifiedControlInterfaces
{
    /// <summary>
    /// IRCUnifiedControlPostChromTraces
    /// </summary>
    [ComVisible(true), Guid("37FCC24F-DB6A-41db-886A-578EDD3DA33B"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IRCUnifiedControlPostChromTraces : IRCUnifiedControlChromTraces
    {
        /// <summary>
        /// Post-run counterpart of GetChromTraceData, with an identical parameter layout.
        /// </summary>
        void GetChromPostRunTraceData(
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
        void GetChromPostRunTraceDataStartOffset([In]  int deviceNum, [In]  int traceNumber, [Out]  out double offsetTime);
    }
}	
