// Stand-in for the sample-prep automation library (Agilent.Analytical.AutomationEngine.SamplePrep),
// written from its callers in this tree: the resource status (vial and hole allocations with their
// layouts) that the instrument reports as XML and the screens show.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Serialization;

namespace Agilent.Analytical.AutomationEngine.SamplePrep
{
    /// <summary>Kind of resource. 004 and 008 name the kinds differently; the second names are aliases.</summary>
    public enum EzspResourceTypeEnum
    {
        EzspResourceChemical, EzspResourceContainer, EzspResourceVial, EzspResourceHole,
        ChemicalResource = EzspResourceChemical, EmptyContainer = EzspResourceContainer,
        TrayLocation = EzspResourceVial, TurretLocation = EzspResourceHole,
    }

    public interface IEzspLocation { string Name { get; } }

    public class EzspLocation : IEzspLocation
    {
        [XmlAttribute] public string Name { get; set; }
        /// <summary>A location given by its name alone.</summary>
        public static implicit operator EzspLocation(string name) => name == null ? null : new EzspLocation { Name = name };
    }

    /// <summary>How a layout is drawn: a known colour.</summary>
    public class EzspLayoutInfo
    {
        [XmlAttribute] public KnownColor LayoutColor { get; set; }
        [XmlIgnore] public string LayoutColorName => LayoutColor.ToString();
    }

    /// <summary>A named resource laid out over a range of vial positions, used by count or by volume.</summary>
    public class EzspLayout
    {
        [XmlAttribute] public string DisplayName { get; set; }
        [XmlAttribute] public EzspResourceTypeEnum ResourceType { get; set; }
        [XmlAttribute] public bool ByUse { get; set; }
        [XmlAttribute] public string VialRangeSpec { get; set; }
        [XmlAttribute] public int PermittedUsesPerVial { get; set; }
        /// <summary>uL.</summary>
        [XmlAttribute] public double PermittedVolumeUsePerVial { get; set; }
        [XmlElement("LayoutInfo")] public EzspLayoutInfo EszpLayoutInfo { get; set; }
        [XmlElement("Location", typeof(EzspLocation))] public List<EzspLocation> Locations { get; set; } = new List<EzspLocation>();
        [XmlIgnore] public IEnumerable<IEzspLocation> EzspLayoutLocations => Locations.Cast<IEzspLocation>();
    }

    public interface IEzspVialAllocation
    {
        EzspLayout EzspLayout { get; }
        /// <summary>The vial currently drawn from.</summary>
        IEzspLocation CurrentVialLocation { get; }
        int MaximumUses { get; }
        int CurrentUses { get; }
        int ReservedUses { get; }
        int RemainingUses { get; }
        int RemainingUnreservedUses { get; }
        int CurrentVialRemainingUses { get; }
        double MaximumVolume { get; }
        double UsedVolume { get; }
        double ReservedVolume { get; }
        double RemainingVolume { get; }
        double RemainingUnreservedVolume { get; }
        double CurrentVialRemainingVolume { get; }
    }

    public interface IEzspHoleAllocation { EzspLayout EzspLayout { get; } }

    /// <summary>A resource in vials: totals over all its vials; remaining = maximum - used, unreserved = remaining - reserved.</summary>
    public class EzspVialAllocation : IEzspVialAllocation
    {
        public EzspLayout EzspLayout { get; set; }
        public EzspLocation CurrentVialLocation { get; set; }
        IEzspLocation IEzspVialAllocation.CurrentVialLocation => CurrentVialLocation;
        [XmlAttribute] public int MaximumUses { get; set; }
        [XmlAttribute] public int CurrentUses { get; set; }
        [XmlAttribute] public int ReservedUses { get; set; }
        [XmlAttribute] public int CurrentVialUses { get; set; }
        [XmlAttribute] public double MaximumVolume { get; set; }
        [XmlAttribute] public double UsedVolume { get; set; }
        [XmlAttribute] public double ReservedVolume { get; set; }
        [XmlAttribute] public double CurrentVialUsedVolume { get; set; }
        public int RemainingUses => Math.Max(0, MaximumUses - CurrentUses);
        public int RemainingUnreservedUses => Math.Max(0, RemainingUses - ReservedUses);
        public int CurrentVialRemainingUses => Math.Max(0, (EzspLayout?.PermittedUsesPerVial ?? 0) - CurrentVialUses);
        public double RemainingVolume => Math.Max(0, MaximumVolume - UsedVolume);
        public double RemainingUnreservedVolume => Math.Max(0, RemainingVolume - ReservedVolume);
        public double CurrentVialRemainingVolume => Math.Max(0, (EzspLayout?.PermittedVolumeUsePerVial ?? 0) - CurrentVialUsedVolume);
    }

    public class EzspHoleAllocation : IEzspHoleAllocation
    {
        public EzspLayout EzspLayout { get; set; }
    }

    public interface IEzspResourceManager
    {
        IList<IEzspVialAllocation> IVialAllocations { get; }
        IList<IEzspHoleAllocation> IHoleAllocations { get; }
        /// <summary>A manager holding the status in the XML (the form Serialize writes).</summary>
        IEzspResourceManager DeserializeXml(string xml);
        string Serialize();
        void ReturnAll();
        void ReplenishAllResources();
        void ReplenishResources(List<string> vialNames);
        void UpdateResourceLayout();
        void ResetReservations();
    }

    public interface IEzspSamplePrepSummary { string GetSamplePrepSummary(); }

    /// <summary>Resource status as reported by the instrument: read from XML, summarised, and written back.
    /// Replenishing or returning vials is instrument work and needs the licensed engine.</summary>
    [XmlRoot("EzspResourceManagerStatus")]
    public class EzspResourceManagerStatus : IEzspResourceManager, IEzspSamplePrepSummary
    {
        [XmlElement("VialAllocation")] public List<EzspVialAllocation> VialAllocations { get; set; } = new List<EzspVialAllocation>();
        [XmlElement("HoleAllocation")] public List<EzspHoleAllocation> HoleAllocations { get; set; } = new List<EzspHoleAllocation>();
        [XmlIgnore] public IList<IEzspVialAllocation> IVialAllocations => VialAllocations.Cast<IEzspVialAllocation>().ToList();
        [XmlIgnore] public IList<IEzspHoleAllocation> IHoleAllocations => HoleAllocations.Cast<IEzspHoleAllocation>().ToList();

        static readonly XmlSerializer Ser = new XmlSerializer(typeof(EzspResourceManagerStatus));
        public static EzspResourceManagerStatus Parse(string xml)
        {
            if (string.IsNullOrWhiteSpace(xml)) return new EzspResourceManagerStatus();
            using (var r = new StringReader(xml)) return (EzspResourceManagerStatus)Ser.Deserialize(r);
        }
        public IEzspResourceManager DeserializeXml(string xml) => Parse(xml);
        public string Serialize()
        {
            using (var w = new StringWriter()) { Ser.Serialize(w, this); return w.ToString(); }
        }
        public string GetSamplePrepSummary()
        {
            var sb = new StringBuilder();
            foreach (var v in VialAllocations)
                sb.AppendLine(v.EzspLayout == null ? v.CurrentVialLocation?.Name : v.EzspLayout.ByUse
                    ? string.Format("{0}: {1} of {2} uses left", v.EzspLayout.DisplayName, v.RemainingUses, v.MaximumUses)
                    : string.Format("{0}: {1:0.##} of {2:0.##} uL left", v.EzspLayout.DisplayName, v.RemainingVolume, v.MaximumVolume));
            return sb.ToString();
        }
        public void ReturnAll() => throw EasySamplePrepLicenseInfo.Refused();
        public void ReplenishAllResources() => throw EasySamplePrepLicenseInfo.Refused();
        public void ReplenishResources(List<string> vialNames) => throw EasySamplePrepLicenseInfo.Refused();
        public void UpdateResourceLayout() => throw EasySamplePrepLicenseInfo.Refused();
        public void ResetReservations() => throw EasySamplePrepLicenseInfo.Refused();
    }
}
