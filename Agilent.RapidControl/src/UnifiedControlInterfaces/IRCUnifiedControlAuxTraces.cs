/*
 * Describes aux trace handling over COM. One call sets collection parameters for a device and
 * trace number, including a run time. Another returns that trace's time values, data values and a
 * descriptor object.
 */
using System;
using System.Runtime.InteropServices;

namespace Agilent.RapidControl.UnifiedControlInterfaces
{
	/// <summary>
	///		IRCUnifiedControlAuxTraces
	/// </summary>
	[ComVisible(true), Guid("449EE225-286F-4f11-9DD4-C1164F02CB1F"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IRCUnifiedControlAuxTraces : IRCUnifiedControlIFBase
    {
        void SetCollectAuxTraceInfo([In] int deviceNum, [In] int traceNum, [In] double auxRunTime);

        /// <summary>
        /// Both arrays are out parameters sent as SAFEARRAYs of doubles (VT_R8), so the implementer
        /// creates and fills them.
        /// </summary>
        void GetAuxTraceData([In] int deviceNum, [In] int traceNumber,
            			[MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_R8)] out double[] time,
            			[MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_R8)] out double[] data,
            			[MarshalAs(UnmanagedType.Interface)] out Agilent.RapidControl.DataInterfaces.IRCAuxTraceDataInfo traceDataInfo);
	}
}
