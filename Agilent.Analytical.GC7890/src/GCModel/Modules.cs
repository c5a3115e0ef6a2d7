using System;
using System.Collections.Generic;
using Agilent.Analytical.JaldeZa;
using Agilent.Analytical.WS7890.Client;

namespace Agilent.Analytical.GC7890.GCModel
{
    /// <summary>An inlet position of the GC.</summary>
    public class GCInlet
    {
        public int Position { get; internal set; }
        public DeviceTypeID TypeId { get; internal set; }
        public string Name { get; internal set; }
        /// <summary>How many inlets the position can hold (1: the position is named by the inlet alone).</summary>
        public int InstallableLimit { get; internal set; }
        /// <summary>The liner installed (null when unknown).</summary>
        public Liner Liner { get; set; }
        /// <summary>The inlet's part of the method (null when the model has no method).</summary>
        public InletMethod Method { get; internal set; }
    }

    /// <summary>A detector position of the GC.</summary>
    public class GCDetector
    {
        public int Position { get; internal set; }
        public DeviceTypeID TypeId { get; internal set; }
        public string Name { get; internal set; }
        /// <summary>Name of the first detector gas (fuel, or reference for a conductivity cell).</summary>
        public string LabelGas1 { get; internal set; }
        /// <summary>Name of the second detector gas (utility, or makeup).</summary>
        public string LabelGas2 { get; internal set; }
        public DetectorMethod Method { get; internal set; }
    }

    /// <summary>A thermal aux zone.</summary>
    public class GCAux
    {
        public int Position { get; internal set; }
        public PositionID HeaterType { get; internal set; }
        public string Name { get; internal set; }
    }

    /// <summary>A pneumatic module with named channels (aux EPC or PCM).</summary>
    public class GCPneumaticModule
    {
        private readonly string[] m_channels;

        internal GCPneumaticModule(params string[] channels)
        {
            m_channels = channels;
        }

        public string ChannelName(int channel)
        {
            return channel >= 0 && channel < m_channels.Length ? m_channels[channel] : string.Empty;
        }
    }

    /// <summary>Configuration of a valve.</summary>
    public class GCValveConfiguration
    {
        /// <summary>Sample loop volume in litres (gas sampling valves).</summary>
        public double LoopVolume { get; internal set; }
    }

    /// <summary>A valve position (1..8). Positions without a valve have an undefined Type value.</summary>
    public class GCValve
    {
        internal const ValveType NotInstalled = (ValveType)(-1);

        public int Number { get; internal set; }
        public ValveType Type { get; internal set; }
        public GCValveConfiguration Configuration { get; internal set; }
    }

    /// <summary>How many stops an injector's plunger makes when taking sample.</summary>
    public enum NumberOfStops
    {
        One,
        Two,
    }

    /// <summary>An ALS injector as configured.</summary>
    public class ALSInjector
    {
        public bool Present { get; internal set; }
        public string Model { get; internal set; }
        /// <summary>Syringe size in microlitres.</summary>
        public double SyringeVolume { get; internal set; }
        public NumberOfStops NumberOfSampleStops { get; internal set; }

        internal static ALSInjector From(ALSInjectorInfo info, ALSInjectorVariableInfo variable)
        {
            ALSInjector injector = new ALSInjector();
            if (info != null)
            {
                injector.Present = info.Present;
                injector.Model = info.Model ?? string.Empty;
                injector.SyringeVolume = info.SyringeVolume;
            }
            else
            {
                injector.Model = string.Empty;
            }
            if (variable != null && variable.SyringeVolumeSpecified)
                injector.SyringeVolume = variable.SyringeVolume;
            // The G4513A injector takes sample in two plunger stops; older injectors in one.
            injector.NumberOfSampleStops = injector.Model.StartsWith("G4513", StringComparison.OrdinalIgnoreCase) ? NumberOfStops.Two : NumberOfStops.One;
            return injector;
        }
    }

    /// <summary>The autosampler configuration: front and back injector.</summary>
    public class ALSInfo
    {
        public ALSInjector FrontInjector { get; internal set; }
        public ALSInjector BackInjector { get; internal set; }
    }

    /// <summary>The autosampler of the model: configuration, method and installed syringes.</summary>
    public class GCALS
    {
        public ALSInfo AlsConfiguration { get; internal set; }
        /// <summary>The sampler part of the method (never null).</summary>
        public ALSControl AlsMethod { get; internal set; }
        public Syringe FrontSyringe { get; set; }
        public Syringe BackSyringe { get; set; }

        /// <summary>Sample volume in microlitres of injector 0 (front) or 1 (back): the method's
        /// percentage of the syringe size.</summary>
        public double uLSampleVolume(int injector)
        {
            ALSInjectorControl control = injector == 0 ? AlsMethod.FrontInjector : AlsMethod.BackInjector;
            ALSInjector config = injector == 0 ? AlsConfiguration.FrontInjector : AlsConfiguration.BackInjector;
            if (control == null || control.Sample == null || control.Sample.Length == 0 || control.Sample[0] == null)
                return 0.0;
            return control.Sample[0].Volume * config.SyringeVolume / 100.0;
        }
    }

    /// <summary>Model strings of the mini sample station.</summary>
    public static class MINISampleStation
    {
        /// <summary>The enhanced one-stage thermal desorption station (needs carrier gas).</summary>
        public const string ENHANCED_ONESTAGE_TD = "ENHANCED_ONESTAGE_TD";
    }

    /// <summary>Column checks on a column's information.</summary>
    public static class GCColumn
    {
        /// <summary>A column is defined when it is present and has a length and a diameter.</summary>
        public static bool IsColumnDefined(GC_ColumnInfo info)
        {
            return info != null && info.Present && info.NominalLength > 0 && info.NominalDiameter > 0;
        }

        /// <summary>A defined capillary column (not packed; diameter under 0.55 mm, in mm or micrometres as the schema carries it).</summary>
        public static bool IsDefinedColumnCapillary(GC_ColumnInfo info)
        {
            if (!IsColumnDefined(info))
                return false;
            if (!string.IsNullOrEmpty(info.Type) && info.Type.IndexOf(u18N.PACKED, StringComparison.OrdinalIgnoreCase) >= 0)
                return false;
            double mm = info.NominalDiameter > 10 ? info.NominalDiameter / 1000.0 : info.NominalDiameter;
            return mm < 0.55;
        }

        /// <summary>Carries what lies outside the column itself (its heater and its inlet and
        /// outlet connections) from the installed column over to a new definition of it.</summary>
        public static void TransferColumnExternals(GC_ColumnInfo installed, GC_ColumnInfo definition)
        {
            if (installed == null || definition == null)
                return;
            definition.HeaterID = installed.HeaterID;
            definition.InletConnection = installed.InletConnection;
            definition.OutletConnection = installed.OutletConnection;
        }
    }

    /// <summary>Low thermal mass column modules.</summary>
    public static class GCLtm
    {
        /// <summary>An LTM column whose data come from its electronic tag: it has a tag and the tag
        /// carries column properties, so the column's own values are not edited.</summary>
        public static bool IsReadOnlyLtm(GC_ColumnInfo info)
        {
            return info != null && info.Tag != null && info.Tag.Properties != null;
        }
    }

    /// <summary>Names of the thermal aux zones.</summary>
    public static class AuxHeater
    {
        /// <summary>The name of aux zone pos (0-based) when the zone has no name of its own.</summary>
        public static string GetDefaultThermalAuxName(int pos)
        {
            return string.Format("{0} {1}", u18N.THERMAL_AUX, pos + 1);
        }
    }

    /// <summary>The model variant used by the workbench screens; it reads like the GC model.</summary>
    public class WBChromatograph : GasChromatograph
    {
        public WBChromatograph(GCContextualMethod method) : base(method)
        {
        }
    }
}
