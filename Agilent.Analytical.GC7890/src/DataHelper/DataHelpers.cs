using System;
using Agilent.RapidControl.DataInterfaces;

namespace Agilent.Analytical.GC7890.DataHelper
{
    /// <summary>The connection parameters handed between the host, the screens and the controller.</summary>
    [Serializable]
    public class ConnectionInfoHelper : IRCConnectionInfo
    {
        public ConnectionInfoHelper()
        {
        }

        /// <summary>A copy of another connection description.</summary>
        public ConnectionInfoHelper(IRCConnectionInfo info)
        {
            if (info == null)
                return;
            Type = info.Type;
            Address = info.Address;
            Details = info.Details;
            SharedPort = info.SharedPort;
        }

        public string Type { get; set; }
        public string Address { get; set; }
        public string Details { get; set; }
        public bool SharedPort { get; set; }

        public override string ToString()
        {
            return string.Format("Type={0}, Address={1}, Details={2}, SharedPort={3}", Type, Address, Details, SharedPort);
        }
    }

    /// <summary>The options the driver offers the host.</summary>
    public class ConfigOptionsHelper : IRCConfigOptions
    {
        public string ModuleID { get; set; }
        public string SerialNumber { get; set; }
        public string FirmwareRevision { get; set; }
        public string TabLabel { get; set; }
        public string ASTrayLabel { get; set; }
        public string UniqueStorageName { get; set; }
        public bool SampleIdentification { get; set; }
        public bool EnableBaselineCheck { get; set; }
        public bool EnablePDA { get; set; }
        public bool EnableSEC { get; set; }
        public bool EnableSystemCheck { get; set; }
        public bool EnableSystemSuitability { get; set; }
        public bool HideExpectedTraceGraph { get; set; }
        public bool WantDownloadTabSupport { get; set; }
        public bool WantFractionCollection { get; set; }
        public bool WantPrePostSequencePhases { get; set; }
        public bool WantUploadMethodSupport { get; set; }
        public bool EnablePretreatment { get; set; }
        public bool EnableTrayUI { get; set; }
        /// <summary>Methods may carry volume options (internal standard concentration).</summary>
        public bool MethodVolumeOption { get; set; }
    }

    /// <summary>One place samples are injected from (GC injector, valve, sample station).</summary>
    public class InjectLocationTypeHelper : IRCInjectLocationType
    {
        public string Name { get; set; }
        public string LocationID { get; set; }
        public string AllInjectorsName { get; set; }
        public bool MultiInjectSupport { get; set; }
    }

    /// <summary>The inject locations of the instrument.</summary>
    public class InjectorInfoHelper : IRCInjectorInfo
    {
        public IRCInjectLocationType[] InjectLocation { get; set; }
    }

    /// <summary>Description of a chromatogram trace: names, axis title and scale.</summary>
    public class ChromTraceInfoHelper : IRCChromTraceInfo
    {
        public string SignalID { get; set; }
        public string TraceName { get; set; }
        public string DetectorName { get; set; }
        public string YAxisTitle { get; set; }
        /// <summary>Factor from raw counts to the Y axis unit.</summary>
        public double YAxisMult { get; set; }
        public bool WantMultiChannnel { get; set; }
        public bool IsIntegrable { get; set; }
        public bool IsEquidistant { get; set; }
        public IRCChemStationTraceInfo ChemStationTraceInfo { get; set; }
    }

    /// <summary>Which detector signal a trace of a run belongs to (0 when none).</summary>
    public class ChromTraceRunInfoSignalAssociationHelper
    {
        public ChromTraceRunInfoSignalAssociationHelper()
        {
        }

        public ChromTraceRunInfoSignalAssociationHelper(int association)
        {
            Association = association;
        }

        public int Association { get; set; }
    }

    /// <summary>What a trace of a run is: acquired or not, rate and length.</summary>
    public class TraceRunInfoBaseHelper
    {
        public bool Acquire { get; set; }
        /// <summary>Points per second.</summary>
        public int SampleFreq { get; set; }
        /// <summary>Run length in seconds.</summary>
        public double RunTime { get; set; }
        /// <summary>Seconds from the start of the run to the first point.</summary>
        public double RunDelayTime { get; set; }
        public string SignalID { get; set; }
        public string TraceName { get; set; }
        public string YAxisTitle { get; set; }
        public double YAxisMult { get; set; }
    }

    /// <summary>A chromatogram trace of a run.</summary>
    public class ChromTraceRunInfoHelper : TraceRunInfoBaseHelper, IRCChromTraceRunInfo
    {
        public bool IsIntegrable { get; set; }
        public bool IsEquidistant { get; set; }
        public ChromTraceRunInfoSignalAssociationHelper SignalAssociation { get; set; }
        /// <summary>Post-run acquisition; null when the trace has none.</summary>
        public object PostRunACQ { get; set; }
    }

    /// <summary>Description of a monitor (live) trace.</summary>
    public class MonitorTraceInfoHelper : IRCMonitorTraceInfo
    {
        public MonitorTraceInfoHelper(string signalID, string traceName, string detectorName, string yAxisTitle, double yAxisMult)
        {
            SignalID = signalID;
            TraceName = traceName;
            DetectorName = detectorName;
            YAxisTitle = yAxisTitle;
            YAxisMult = yAxisMult;
        }

        public string SignalID { get; set; }
        public string TraceName { get; set; }
        public string DetectorName { get; set; }
        public string YAxisTitle { get; set; }
        public double YAxisMult { get; set; }
    }

    /// <summary>State of a block of monitor data handed to the host.</summary>
    public class MonitorTraceDataInfoHelper : IRCMonitorTraceDataInfo
    {
        /// <param name="xAxisMult">Scale of the time axis; not applied when no X axis unit is given.</param>
        public MonitorTraceDataInfoHelper(string signalID, bool instrumentReady, bool noData, double xAxisMult,
                                          string traceName, string yAxisTitle, double yAxisMult)
        {
            SignalID = signalID;
            InstrumentReady = instrumentReady;
            NoData = noData;
            XAxisMult = xAxisMult;
            TraceName = traceName;
            YAxisTitle = yAxisTitle;
            YAxisMult = yAxisMult;
        }

        public string SignalID { get; set; }
        public bool InstrumentReady { get; set; }
        public bool NoData { get; set; }
        public double XAxisMult { get; set; }
        public string TraceName { get; set; }
        public string YAxisTitle { get; set; }
        public double YAxisMult { get; set; }
    }
}
