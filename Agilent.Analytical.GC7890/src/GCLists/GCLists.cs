using System;
using System.Text;

namespace Agilent.Analytical.GC7890.GCLists
{
    /// <summary>Readable text of a list value: an enum name split into words, else the value.</summary>
    internal static class ListText
    {
        public static string Of(object value)
        {
            // A null value shows as the unknown text, not as an empty string.
            if (value == null)
                return u18N.UNKNOWN;
            // Values that are not enums are shown as their plain text.
            if (!(value is Enum))
                return Convert.ToString(value);
            // Underscores become spaces after the outer ones are trimmed. For example,
            // NP_Adjust_Front becomes "NP Adjust Front".
            string name = value.ToString().Trim('_').Replace('_', ' ');
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < name.Length; i++)
            {
                // A space is inserted only between a lowercase letter and an uppercase letter. So
                // GasSampleValveNotReady becomes "Gas Sample Valve Not Ready", while
                // ADIAssemblyNotPesent becomes "ADIAssembly Not Pesent", because uppercase runs
                // stay joined.
                if (i > 0 && char.IsUpper(name[i]) && char.IsLower(name[i - 1]))
                    sb.Append(' ');
                sb.Append(name[i]);
            }
            return sb.ToString();
        }
    }

    /// <summary>
    /// Every class below uses the same rule, so the text depends only on the value passed, not on
    /// which class is called.
    /// </summary>
    public static class SignalIds { public static string Display(object id) { return ListText.Of(id); } }
    public static class SignalModuleIds { public static string Display(object id) { return ListText.Of(id); } }
    public static class SignalSubSystemIds { public static string Display(object id) { return ListText.Of(id); } }
    public static class EventLogMessageIds { public static string Display(object id) { return ListText.Of(id); } }
    public static class StartReqSourceName { public static string Display(object id) { return ListText.Of(id); } }
    public static class ExceptionSystemIds { public static string Display(object id) { return ListText.Of(id); } }
    public static class ExceptionReasonIds { public static string Display(object id) { return ListText.Of(id); } }
    public static class GCRunStateIds { public static string Display(object id) { return ListText.Of(id); } }
    public static class ALSRunStateIds { public static string Display(object id) { return ListText.Of(id); } }
    public static class DeviceTypeIds { public static string Display(object id) { return ListText.Of(id); } }
    public static class ReadinessIds { public static string Display(object id) { return ListText.Of(id); } }
    public static class PositionIds { public static string Display(object id) { return ListText.Of(id); } }
    public static class MSDStatus { public static string Display(object id) { return ListText.Of(id); } }
    public static class InstrumentModes { public static string Display(object id) { return ListText.Of(id); } }
    public static class HydrogenSensorStatus { public static string Display(object id) { return ListText.Of(id); } }
    public static class HeadspaceCommState { public static string Display(object id) { return ListText.Of(id); } }
    public static class ConnectionStateIds { public static string Display(object id) { return ListText.Of(id); } }
    public static class DectorPositions { public static string Display(object id) { return ListText.Of(id); } }
    public static class MaintenanceLogLookup { public static string Display(object id) { return ListText.Of(id); } }

    /// <summary>Constants of the MS sampling preparation (the driver names the class only).</summary>
    public static class CTCMSSIds { }

    /// <summary>Subsystems that report exceptions.</summary>
    public enum ExceptionSubsystem { Main = 0, External = 1 }

    /// <summary>Reasons of an exception.</summary>
    public enum ExceptionReason { None = 0 }

    /// <summary>Subsystem numbers of not-ready reasons.</summary>
    public enum GCSubsystemIds : uint
    {
        FrontInlet = 1,
        BackInlet = 2,
        SubsystemTrayChiller = 30,
        SubsystemGasSampleValve = 31,
        SubsystemMultiPositionValve = 32,
    }

    /// <summary>
    /// Reason codes are uint, like the subsystem numbers they belong to.
    /// </summary>
    public enum FrontInlet : uint { ADIAssemblyNotPesent = 1, ADIAssemblyOpen = 2 }
    public enum BackInlet : uint { ADIAssemblyNotPesent = 1, ADIAssemblyOpen = 2 }
    public enum SubsystemTrayChiller : uint { TemperaturetooslowtoreachTargetwithinTimeout = 1 }
    public enum SubsystemGasSampleValve : uint { GasSampleValveNotReady = 1 }
    public enum SubsystemMultiPositionValve : uint { MultiPositionValveNotReady = 1 }

    /// <summary>Maintenance log entry codes.</summary>
    public enum MaintenanceLogEntriesEnum { NoChange = 0, NP_Adjust_Front = 1, NP_Adjust_Back = 2 }
}
