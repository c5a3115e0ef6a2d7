using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Xml.Linq;

namespace Agilent.Analytical.GC7890
{
    /// <summary>
    /// Named values of the driver kept in an XML file, one file per name and folder (the folder
    /// is per instrument, e.g. its serial number), under the user's application data.
    /// </summary>
    public class DriverSettings : IDisposable
    {
        private readonly string m_path;
        private readonly Dictionary<string, string> m_values = new Dictionary<string, string>();

        public DriverSettings(string fileName, string uniquePath)
        {
            string root = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "GC7890Driver");
            // Slashes are trimmed so that Path.Combine does not treat a leading slash as a rooted
            // path and drop the root. For example, "/Settings" would otherwise replace the
            // application-data folder.
            m_path = Path.Combine(Path.Combine(root, uniquePath.Trim('/', '\\')), fileName.Trim('/', '\\'));
            // When the file is missing, the settings start empty. If a key appears twice in the
            // file, the later element wins.
            if (File.Exists(m_path))
                foreach (XElement e in XElement.Load(m_path).Elements("setting"))
                    m_values[(string)e.Attribute("key")] = e.Value;
        }

        public string GetString(string key, string defaultValue)
        {
            string value;
            return m_values.TryGetValue(key, out value) ? value : defaultValue;
        }

        public T GetValue<T>(string key, T defaultValue)
        {
            string value;
            if (!m_values.TryGetValue(key, out value))
                return defaultValue;
            try
            {
                // Text is read with the invariant culture, the same form SetValue writes. Text
                // that cannot be converted gives defaultValue instead of an exception.
                return (T)TypeDescriptor.GetConverter(typeof(T)).ConvertFromInvariantString(value);
            }
            catch (Exception)
            {
                return defaultValue;
            }
        }

        public int GetInt32(string key, int defaultValue)
        {
            return GetValue<int>(key, defaultValue);
        }

        public bool GetBoolean(string key, bool defaultValue)
        {
            return GetValue<bool>(key, defaultValue);
        }

        public double GetDouble(string key, double defaultValue)
        {
            return GetValue<double>(key, defaultValue);
        }

        /// <summary>All settings as text, one "key = value" line each.</summary>
        public string GetSettings()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            // Lines come out in dictionary enumeration order, not in any sorted order.
            foreach (KeyValuePair<string, string> kv in m_values)
                sb.AppendLine(kv.Key + " = " + kv.Value);
            return sb.ToString();
        }

        public void SetValue(string key, object value)
        {
            // A null value is stored as null and saved as an empty element, so after a reload it
            // reads back as an empty string.
            m_values[key] = value == null ? null : TypeDescriptor.GetConverter(value.GetType()).ConvertToInvariantString(value);
        }

        /// <summary>Writes the settings to another file name and folder (same root as the constructor's).</summary>
        public void SaveSettingsToFile(string fileName, string uniquePath)
        {
            // This root must match the constructor's root, or a DriverSettings built with the same
            // names will not find the file.
            string root = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "GC7890Driver");
            Save(Path.Combine(Path.Combine(root, uniquePath.Trim('/', '\\')), fileName.Trim('/', '\\')));
        }

        public void SaveSettingsToFile()
        {
            Save(m_path);
        }

        private void Save(string path)
        {
            // The folder is created so the first save for a new instrument does not fail.
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            XElement root = new XElement("settings");
            foreach (KeyValuePair<string, string> kv in m_values)
                root.Add(new XElement("setting", new XAttribute("key", kv.Key), kv.Value ?? string.Empty));
            root.Save(path);
        }

        public void Close()
        {
            Dispose();
        }

        /// <summary>
        /// Nothing is written on Close or Dispose. Values set since the last SaveSettingsToFile
        /// call are lost.
        /// </summary>
        public void Dispose()
        {
        }
    }
}
