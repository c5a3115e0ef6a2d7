/*
 * Defines the COM-visible contract for fraction collection results: a per-fraction record, a
 * run-level record and an enum of reasons a fraction started or ended. Both the per-fraction and
 * run-level records carry arrays of peak detector entries, and every entry points to the same
 * module description type (module ID, serial number, trigger source ID). The per-fraction record
 * adds fraction ID, location, volume, start and end times and its two trigger reasons. The
 * run-level record extends IRCAnalyticalResultRunInfo, so it also carries ID, Acquire, Name and
 * Description.
 */
using System;
using System.Runtime.InteropServices;
using Agilent.RapidControl.AnalyticalResults;

/// <summary>
/// Rapid Control Analytical Fraction Results namespace
/// </summary>
namespace Agilent.RapidControl.AnalyticalFractionResults
{
    /// <summary>
    /// Each member has an explicit value, so the integers COM clients see stay the same even if
    /// members are reordered.
    /// </summary>
    [ComVisible(true)]
    [Guid("CFA7FD16-0290-4e73-B85F-74E07698A958")]
    public enum EFractionTriggerReason
    {
        /// <summary>
        /// Zero is the default for any enum field that is never assigned, so an unset trigger
        /// reason reads as eUnknown.
        /// </summary>
        eUnknown                    = 0,
        ePeakDetector               = 1,
        eTimeBasedTimeSlice         = 2,
        eTimeBasedNumberOfFractions = 3,
        eVolume                     = 4,
        eDigitalTrigger             = 5,
        eRecovery                   = 6,
        eExternal                   = 7,
        eOverfill                   = 8
    }
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [Guid("1485D303-837E-449b-B066-1AEFFD78EA1B")]
    public interface IRCPeakDetectorFractionInfo
    {
        /// <summary>
        /// Both the per-fraction and run-level peak detector entries use this module description
        /// type.
        /// </summary>
        IRCPeakDetectorModuleInfo PeakDetector { get; }
        double DelayTime { get; }
        bool PeakDetected { get; }
    }
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [Guid("2D62E857-0440-4f1e-A748-6F796DB90467")]
    public interface IRCPeakDetectorRunInfo
    {
        IRCPeakDetectorModuleInfo PeakDetector { get; }
        bool IsUsed { get; }
    }
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [Guid("C9EA3306-1B98-4a80-8C52-4231442CD908")]
    public interface IRCPeakDetectorModuleInfo
    {
        string ModuleID { get; }
        string SerialNumber { get; }
        string PeakTriggerSourceID { get; }
    }
    /// <summary>
    /// Fraction Result Data 
    /// </summary>
    [ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [Guid("FCC831B7-1FCC-4bb9-B6A0-EC88F4427D5C")]
    public interface IRCAnalyticalFractionResultData : IRCAnalyticalResultData
    {
        int FractionID { get; }
        string Location { get; }
        bool VolumeSpecified { get; }
        double Volume { get; }
        double StartTime { get;  }
        double EndTime { get; }
        /// <summary>
        /// StartReason and EndReason use the same enum independently, so a fraction can, for
        /// example, start on ePeakDetector and end on eVolume.
        /// </summary>
        EFractionTriggerReason StartReason { get; }
        EFractionTriggerReason EndReason { get; }
        /// <summary>
        /// Each entry pairs a detector module with its delay time and whether it detected a peak
        /// for this fraction.
        /// </summary>
        IRCPeakDetectorFractionInfo[] PeakDetectorInfos { get; }
    }

    /// <summary>
    /// Fraction Overall Run Result Information 
    /// </summary>
    [ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [Guid("14F9389E-822C-42ff-9854-6CA47174CA6F")]
    public interface IRCAnalyticalFractionResultRunInfo : IRCAnalyticalResultRunInfo
    {
        /// <summary>
        /// The run-level entries record only whether each detector module is used, not per-fraction
        /// detection results.
        /// </summary>
        IRCPeakDetectorRunInfo[] PeakDetectorInfos { get; }
    }
}
