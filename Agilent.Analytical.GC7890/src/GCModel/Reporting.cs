using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml.Serialization;
using Agilent.Analytical.GC7890.GCModel.Reporting;

namespace Agilent.Analytical.GC7890.GCModel.Reporting
{
    /// <summary>One reported value of the model: an identifier, a name, the value as text and its unit.</summary>
    [Serializable]
    public class ParameterType
    {
        /// <summary>
        /// XmlSerializer needs this parameterless constructor to read a report back.
        /// </summary>
        public ParameterType()
        {
        }

        public ParameterType(string id, string name, string value, string unit)
        {
            ID = id;
            Name = name;
            Value = value;
            Unit = unit;
        }

        /// <summary>
        /// These are written as attributes, so a null property is left out of the XML and reads
        /// back as null.
        /// </summary>
        [XmlAttribute]
        public string ID { get; set; }
        [XmlAttribute]
        public string Name { get; set; }
        [XmlAttribute]
        public string Value { get; set; }
        [XmlAttribute]
        public string Unit { get; set; }

        /// <summary>Writes a new value into the model (null for values that cannot be set).</summary>
        [XmlIgnore]
        internal Action<string> Setter { get; set; }
    }

    /// <summary>A titled group of parameters and sub-sections.</summary>
    [Serializable]
    public class SectionType
    {
        public SectionType()
        {
        }

        public SectionType(string name)
        {
            Name = name;
        }

        [XmlAttribute]
        public string Name { get; set; }

        [XmlElement("Parameter")]
        public ParameterType[] Parameter { get; set; }

        [XmlElement("Section")]
        public SectionType[] Section { get; set; }

        internal SectionType Add(SectionType section)
        {
            // The array is copied on every add, and a null array counts as empty. The section
            // passed in is returned so the caller can go on filling it.
            Section = (Section ?? new SectionType[0]).Concat(new[] { section }).ToArray();
            return section;
        }

        internal ParameterType Add(string id, string name, object value, string unit, Action<string> setter = null)
        {
            // Only doubles get the invariant "0.###" format: 12.5 gives "12.5", 2.0 gives "2",
            // 0.12345 gives "0.123". Other values go through Convert.ToString, and null becomes
            // "". Audit entries compare these texts, so a value must always be added with the same
            // type.
            string text = value is double ? ((double)value).ToString("0.###", System.Globalization.CultureInfo.InvariantCulture) : Convert.ToString(value);
            // The setter lives in memory only. It is not serialized and is null after a report is
            // read back.
            ParameterType p = new ParameterType(id, name, text, unit) { Setter = setter };
            Parameter = (Parameter ?? new ParameterType[0]).Concat(new[] { p }).ToArray();
            return p;
        }

        /// <summary>All parameters of this section and its sub-sections, depth first.</summary>
        public IEnumerable<ParameterType> Flatten()
        {
            // Runs lazily, when enumerated. Parameters of this section come before those of its
            // sub-sections, and null arrays yield nothing.
            foreach (ParameterType p in Parameter ?? new ParameterType[0])
                yield return p;
            foreach (SectionType s in Section ?? new SectionType[0])
                foreach (ParameterType p in s.Flatten())
                    yield return p;
        }
    }

    /// <summary>The whole report of a model (method or configuration).</summary>
    [Serializable]
    [XmlRoot("Report")]
    public class ReportType : SectionType
    {
        public ReportType()
        {
        }

        public ReportType(string name) : base(name)
        {
        }
    }

    public static class ReportExtensions
    {
        /// <summary>The report as indented text: section titles, then "name: value unit" lines.</summary>
        public static string ToFormattedString(this SectionType section)
        {
            StringBuilder sb = new StringBuilder();
            Format(section, 0, sb);
            return sb.ToString();
        }

        private static void Format(SectionType section, int depth, StringBuilder sb)
        {
            if (section == null)
                return;
            // Four spaces per level, with parameters one level further in. At depth 1 the title
            // gets 4 spaces and lines like "Temperature: 50 °C" get 8.
            string indent = new string(' ', 4 * depth);
            // An unnamed section prints no title but keeps its depth's indent for its parameters.
            if (!string.IsNullOrEmpty(section.Name))
                sb.AppendLine(indent + section.Name);
            foreach (ParameterType p in section.Parameter ?? new ParameterType[0])
                sb.AppendLine(indent + "    " + p.Name + ": " + p.Value + (string.IsNullOrEmpty(p.Unit) ? string.Empty : " " + p.Unit));
            foreach (SectionType s in section.Section ?? new SectionType[0])
                Format(s, depth + 1, sb);
        }
    }
}

namespace Agilent.Analytical.GC7890.GCModel.AuditTrail
{
    /// <summary>
    /// XmlSerializer writes enum members by name, so renaming one changes the stored XML.
    /// </summary>
    public enum AuditTrailOperation
    {
        Added = 0,
        Changed = 1,
        Deleted = 2,
    }

    [Serializable]
    [XmlRoot(Namespace = "", IsNullable = false)]
    public class ArrayOfAuditTrailEntryType
    {
        [XmlElement("AuditTrailEntryType")]
        public AuditTrailEntryType[] AuditTrailEntryType { get; set; }
    }

    /// <summary>One difference between two reports.</summary>
    [Serializable]
    public class AuditTrailEntryType
    {
        public AuditTrailOperation Operation { get; set; }
        public string AuditTrailText { get; set; }

        /// <summary>
        /// The differences from an old report to a new one, matched by parameter ID: changed
        /// values, added and deleted parameters. With includeUnchanged, equal values are listed
        /// as well (operation Changed, text "unchanged"). prefix goes before each text.
        /// </summary>
        public static IEnumerable<AuditTrailEntryType> CompareSectionTypes(SectionType oldSection, SectionType newSection, bool includeUnchanged, string prefix)
        {
            List<AuditTrailEntryType> result = new List<AuditTrailEntryType>();
            // Both sides are keyed by ID, so moving a parameter to another section is not
            // reported.
            Dictionary<string, ParameterType> oldValues = Index(oldSection);
            Dictionary<string, ParameterType> newValues = Index(newSection);
            // A prefix of "Front" gives "Front Pressure: 10 psi -> 12 psi". A null or empty prefix
            // adds nothing.
            string lead = string.IsNullOrEmpty(prefix) ? string.Empty : prefix + " ";
            foreach (KeyValuePair<string, ParameterType> kv in newValues)
            {
                ParameterType before;
                // Only Value and Unit are compared, as exact text. A renamed parameter with an
                // equal value gives no entry, while "50" against "50.0" counts as changed.
                if (!oldValues.TryGetValue(kv.Key, out before))
                    result.Add(Entry(AuditTrailOperation.Added, lead + kv.Value.Name + ": " + u18N.ADDED + " " + Text(kv.Value)));
                else if (before.Value != kv.Value.Value || before.Unit != kv.Value.Unit)
                    result.Add(Entry(AuditTrailOperation.Changed, lead + kv.Value.Name + ": " + Text(before) + " -> " + Text(kv.Value)));
                else if (includeUnchanged)
                    result.Add(Entry(AuditTrailOperation.Changed, lead + kv.Value.Name + ": " + Text(kv.Value)));
            }
            // Deletions always follow the added and changed entries.
            foreach (KeyValuePair<string, ParameterType> kv in oldValues)
                if (!newValues.ContainsKey(kv.Key))
                    result.Add(Entry(AuditTrailOperation.Deleted, lead + kv.Value.Name + ": " + u18N.REMOVED + " " + Text(kv.Value)));
            return result;
        }

        private static Dictionary<string, ParameterType> Index(SectionType section)
        {
            // Parameters without an ID are skipped. For duplicate IDs the first one found
            // depth-first wins. A null section indexes as empty, so every parameter of the other
            // side is listed as added or deleted.
            Dictionary<string, ParameterType> d = new Dictionary<string, ParameterType>();
            if (section != null)
                foreach (ParameterType p in section.Flatten())
                    if (p.ID != null && !d.ContainsKey(p.ID))
                        d.Add(p.ID, p);
            return d;
        }

        private static string Text(ParameterType p)
        {
            return p.Value + (string.IsNullOrEmpty(p.Unit) ? string.Empty : " " + p.Unit);
        }

        private static AuditTrailEntryType Entry(AuditTrailOperation operation, string text)
        {
            return new AuditTrailEntryType() { Operation = operation, AuditTrailText = text };
        }
    }
}
