using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml.Serialization;

namespace Agilent.Analytical.GC7890.GCModel
{
    /// <summary>
    /// The instrument setup file handed to the parts lookup application: one entry per instrument
    /// (GC, MSD, injectors, headspace samplers), in the order they were added.
    /// </summary>
    [Serializable]
    [XmlRoot("IPBModelConfigurations")]
    public class IPBModelConfigurations
    {
        private List<IPBModelConfiguration> m_configurations = new List<IPBModelConfiguration>();

        [XmlElement("IPBModelConfiguration")]
        public IPBModelConfiguration[] Configurations
        {
            get { return m_configurations.ToArray(); }
            set { m_configurations = new List<IPBModelConfiguration>(value ?? new IPBModelConfiguration[0]); }
        }

        public void AddConfiguration(IPBModelConfiguration configuration)
        {
            m_configurations.Add(configuration);
        }

        /// <summary>Writes the list as UTF-8 XML to path, replacing any file there.</summary>
        public void SerializeToFile(string path)
        {
            using (StreamWriter writer = new StreamWriter(path, false, new UTF8Encoding(false)))
            {
                new XmlSerializer(typeof(IPBModelConfigurations)).Serialize(writer, this);
            }
        }
    }

    /// <summary>One instrument: its identity and its components.</summary>
    [Serializable]
    public class IPBModelConfiguration
    {
        [XmlAttribute]
        public string modelName { get; set; }

        [XmlAttribute]
        public string instrumentSerialNum { get; set; }

        [XmlAttribute]
        public string instrumentFWVersion { get; set; }

        [XmlAttribute]
        public string instrumentDateOfManuf { get; set; }

        [XmlArray("ComponentConfigurations")]
        [XmlArrayItem("ComponentConfiguration")]
        public IPBModelConfigurationComponentConfiguration[] ComponentConfigurations { get; set; }
    }

    /// <summary>A component of an instrument (an inlet, a detector, a pump...): its position or
    /// role as name, its kind as Type, and the parts fitted to it.</summary>
    [Serializable]
    public class IPBModelConfigurationComponentConfiguration
    {
        [XmlAttribute]
        public string name { get; set; }

        public string Type { get; set; }

        [XmlArray("Parts")]
        [XmlArrayItem("Part")]
        public IPBModelConfigurationComponentConfigurationPart[] Parts { get; set; }
    }

    /// <summary>A part fitted to a component (a liner, a column): its kind, part number and description.</summary>
    [Serializable]
    public class IPBModelConfigurationComponentConfigurationPart
    {
        [XmlAttribute]
        public string type { get; set; }

        public string Number { get; set; }

        public string Description { get; set; }
    }
}
