/*
 * Models catalog products for XML serialization: a base type holds the part number, manufacturer,
 * description and classification data, and a column subtype adds dimensions, temperature limits
 * and a normalized cage size. The description and phase setters strip anything between angle
 * brackets before storing. GetKeyWords flattens "=>"-separated classification paths into one
 * de-duplicated, semicolon-joined string. Members marked XmlIgnore are skipped by the
 * XmlSerializer, so after deserialization they hold only what the constructor gives them, and any
 * other values must be assigned separately.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Agilent.Analytical.ColumnDB;
using System.Xml.Serialization;
using System.Text.RegularExpressions;
using System.ComponentModel;

namespace Agilent.Analytical.JaldeZa
{
    public class ProductDef
    {
        public string PartNumber { get; set; }
        public string Manufacturer { get; set; }
        private string m_description;
        public string Description
        {
            get { return m_description; }
            // The value goes through RemoveMarkup, which calls IndexOf on it, so assigning null
            // throws instead of storing null.
            set { m_description =  RemoveMarkup( value); }
        }
        public string SelectedCategory { get; set; }
        public string Keywords { get; set; }

        [XmlIgnore]
        public bool IsObsolete { get; set; }
        [XmlIgnore]
        public List<string> Categories { get; set; }
        [XmlIgnore]
        public List<KeyValuePair<string, string>> Classifications { get; set; }
        /// <summary>
        /// Produces an empty string when Classifications is null, even for an obsolete item.
        /// Otherwise each value is split on "=&gt;" and its segments are appended in order,
        /// skipping duplicates. The top-level segment is dropped unless keepTopLevel is set or the
        /// value has only one segment. Example: "Columns=&gt;GC=&gt;Capillary" gives "GC;
        /// Capillary", while "Columns" alone stays "Columns".
        /// </summary>
        public virtual string GetKeyWords(bool keepTopLevel = false) {
          if (Classifications == null) {
            return string.Empty;
          }
          var keyWords = new List<string>();
          if (IsObsolete) {
            keyWords.Add("No Longer Available");
          }
          foreach (var pair in Classifications) {
            var split = pair.Value.Split(new[] {"=>"}, StringSplitOptions.None);
            if (split.Length <= 0) {
              continue;
            }
            var first = 0;
            if (!keepTopLevel && split.Length > 1) {
              first++;
            }
            for (var i = first; i < split.Length; i++) {
              var item = split[i];
              // A linear Contains check keeps the first occurrence of each keyword and its
              // original position.
              if (!keyWords.Contains(item)) {
                keyWords.Add(item);
              }
            }
          }
          if (keyWords.Count <= 0) {
            return string.Empty;
          }
          var buffer = new StringBuilder(keyWords[0]);
          for (var i = 1; i < keyWords.Count; i++) {
            buffer.Append("; ").Append(keyWords[i]);
          }
          return buffer.ToString();
        }
        [Browsable(false), XmlIgnore]
        public Dictionary<string, string> Attribs { get; set; }
        [XmlIgnore]
        public List<KeyValuePair<string, string>> Attributes { get; set; }
        public override string ToString() {
            return string.Format("{0}: '{1}'", PartNumber, Description);
        }
        /// <summary>
        /// Repeatedly removes the first '&lt;' through the next '&gt;'. An unclosed '&lt;' removes
        /// everything to the end, and a lone '&gt;' is kept. Example: "a&lt;b&gt;c&lt;d" becomes
        /// "ac&lt;d", then "ac".
        /// </summary>
        protected static string RemoveMarkup(string html)
        {
            int pos;
            while ((pos = html.IndexOf('<')) >= 0){
                var next = html.IndexOf('>', pos);
                // When no '>' is found, IndexOf returns -1, which is below pos, so the removal
                // extends to the last character.
                if (next < pos){
                    next = html.Length - 1;
                }
                html = html.Remove(pos, next - pos + 1);
            }
            return html;
        }
    }

    public class ColumnDef : ProductDef
    {
        public ColumnDef()
        {
        }

        /// <summary>
        /// Builds the column from a database description. ProgTemp starts equal to MaxTemp and
        /// MinTemp is fixed at -60. The phase text, stripped of markup, also becomes the
        /// Description.
        /// </summary>
        public ColumnDef(ColumnDescription description)
        {
            string man, pn;
            ColumnDescription.SplitName(description.Name, out man, out pn);
            Manufacturer = man;
            PartNumber = pn;
            MaxTemp = description.ColumnMaxTemp;
            ProgTemp = MaxTemp;
            MinTemp = -60d;
            Film = description.FilmThickness;
            Diameter = description.NominalDiameter;
            Length = description.NominalLength;
            Phase = description.Type;
            Description = Phase;
        }
        
        private string m_phase;
        public string Phase
        {
            get { return m_phase; }
            set { m_phase = RemoveMarkup(value); }
        }

        public string CageDesc { get; set; }
        private static Regex rgxLtmTest = new Regex("ltm|module", RegexOptions.IgnoreCase);
        private string m_cageSize;
        public string CageSize
        {
            get { return m_cageSize; }
            // CageDesc keeps the raw text, while the stored size is chosen by the first two
            // characters. For example, "7 inch" maps to colForm7inch, "LTM module" maps to
            // colFormLTM, and anything else maps to empty.
            set{
                CageDesc = value;
                if (string.IsNullOrEmpty(value)){
                    m_cageSize = string.Empty;
                    return;
                }
                switch(value.Length >= 2 ? value.Substring(0, 2) : value) {
                    case "4 " :
                        m_cageSize = DBAccess.colForm4inch;
                        return;
                    case "5 " :
                        m_cageSize = DBAccess.colForm5inch;
                        return;
                    case "7 " :
                        m_cageSize = DBAccess.colForm7inch;
                        return;
                    case "8 ":
                        m_cageSize = DBAccess.colForm8inch;
                        return;
                }
                // LTM - the Low Thermal Mass cages have no individual size
                m_cageSize = rgxLtmTest.IsMatch(value) ? DBAccess.colFormLTM : string.Empty;
            }
        }

        [Browsable(false)]
        public string Dims { get; set; }

        public double Length { get; set; }
        public double Guard { get; set; }
        public double Diameter { get; set; }
        public double Film { get; set; }
        [XmlIgnore]
        public double PhaseRatio { get; set; }
        [XmlIgnore]
        public string TempRange { get; set; }
        
        public double MinTemp { get; set; }
        public double MaxTemp { get; set; }
        public double ProgTemp { get; set; }
        /// <summary>
        /// Diameter and Film are scaled by 1e6 for the "um" label, so a stored 0.00025 prints as
        /// 250.
        /// </summary>
        public override string ToString() {
            return string.Format("Column: {0} {1}m x {2}um x {3}um", base.ToString(), 
                Length, Diameter * 1e6, Film * 1e6);
        }
    }

}
