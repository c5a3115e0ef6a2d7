using System;
using System.Collections;
using System.ComponentModel;
using System.Configuration;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;
using Agilent.Analytical.UIShared;
using Agilent.Analytical.WS7890.Client;

namespace Agilent.Analytical.GC7890
{
    /// <summary>
    /// Helpers of the driver: XML of the web service types, configuration settings, the model of
    /// the connected GC and method arithmetic.
    /// </summary>
    public static class Utility
    {
        /// <summary>Model numbers of the 78 series and its relatives; each is found in the model name.</summary>
        public enum GC78SeriesModelNumber
        {
            GC7820, GC7820A, GC7820AII, GC7820T, GC7890A, GC7890B, GC7890WB, GC8890, GCModelMSD, GC_8860,
            M5975T8890, M6890, M8990_G370x, MCGS, MODELNUMBER_7820A, MODELNUMBER_7890, Model_7696A, Model_7820A,
            Model_7890A, OpenLab_CDS, k_6890, k_7697A, k_7890A, k_7890B
        }

        /// <summary>Channels of the analytical results.</summary>
        public enum AnalyticalChannelIDs { EMF, RunConditions, Run_Conditions }

        /// <summary>Signal channels of a 7890B.</summary>
        public const int Supported_Channels_7890B = 4;

        /// <summary>Longest run, minutes.</summary>
        public const double MaxRunTime = 999.99;

        /// <summary>Newest version date of the web service that this driver knows.</summary>
        public const string HighestKnownWsdlVersion = "2013-11-06";

        /// <summary>Namespace of the web service types, read from the binding on GCDevice.</summary>
        public static readonly string GC7890WSNamespace = ((System.Web.Services.WebServiceBindingAttribute)(typeof(GCDevice).GetCustomAttributes(typeof(System.Web.Services.WebServiceBindingAttribute), false)[0])).Namespace;

        private static string s_savedModelNumber = string.Empty;

        /// <summary>A null object serializes to an empty string.</summary>
        public static string PutToXml(this object obj)
        {
            if (obj == null)
                return String.Empty;
            return Serialize(obj, new XmlSerializer(obj.GetType(), GC7890WSNamespace));
        }

        /// <summary>XML of a type outside the web service schema (no default namespace).</summary>
        public static string PutToNonWSDLXml(object obj)
        {
            if (obj == null)
                return String.Empty;
            return Serialize(obj, new XmlSerializer(obj.GetType()));
        }

        private static string Serialize(object obj, XmlSerializer xs)
        {
            MemoryStream memoryStream = new MemoryStream();
            xs.Serialize(memoryStream, obj);
            return Encoding.UTF8.GetString(memoryStream.GetBuffer(), 0, (int)memoryStream.Length);
        }

        /// <summary>Empty input gives a new T for a reference type.</summary>
        public static T GetFromXml<T>(string xmlObject) where T : new()
        {
            if (String.IsNullOrEmpty(xmlObject))
            {
                if (default(T) != null)
                    return default(T);
                else
                    return new T();
            }
            MemoryStream memoryStream = new MemoryStream(new UTF8Encoding().GetBytes(xmlObject));
            XmlSerializer xr = new XmlSerializer(typeof(T), GC7890WSNamespace);
            return (T)xr.Deserialize(System.Xml.XmlReader.Create(memoryStream));
        }

        /// <summary>The application's appSettings entry for key, or defaultValue when missing or unreadable.</summary>
        public static T GetConfigSetting<T>(string key, T defaultValue)
        {
            try
            {
                string value = ConfigurationManager.AppSettings[key];
                if (value == null)
                    return defaultValue;
                return (T)TypeDescriptor.GetConverter(typeof(T)).ConvertFromInvariantString(value);
            }
            catch (Exception)
            {
                return defaultValue;
            }
        }

        /// <summary>The driver's setting for key (appSettings), or defaultValue.</summary>
        public static T GetMyConfigSetting<T>(string key, T defaultValue)
        {
            return GetConfigSetting(key, defaultValue);
        }

        public static bool IsNullOrEmpty(ICollection collection)
        {
            return collection == null || collection.Count == 0;
        }

        public static int TryParseDefault(string text, int defaultValue)
        {
            int value;
            return int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out value) ? value : defaultValue;
        }

        public static T[] NewArray<T>(int count) where T : new()
        {
            return Agilent.Analytical.UIShared.Utility.NewArray<T>(count);
        }

        public static string ShowObject(object o)
        {
            return Agilent.Analytical.UIShared.Utility.ShowObject(o);
        }

        /// <summary>True when both objects give the same XML.</summary>
        public static bool AreEqual(object a, object b)
        {
            return PutToXml(a) == PutToXml(b);
        }

        /// <summary>True when both objects give the same XML; differences lists each differing line as "line: a / b".</summary>
        public static bool AreEqual(object a, object b, out string differences)
        {
            string[] la = PutToXml(a).Split('\n'), lb = PutToXml(b).Split('\n');
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < Math.Max(la.Length, lb.Length); i++)
            {
                string x = i < la.Length ? la[i].Trim() : "-", y = i < lb.Length ? lb[i].Trim() : "-";
                if (x != y)
                    sb.AppendLine(string.Format("{0}: {1} / {2}", i + 1, x, y));
            }
            differences = sb.ToString();
            return differences.Length == 0;
        }

        public static bool ApproximatelyEqual(double a, double b)
        {
            return Math.Abs(a - b) <= 1e-9 * Math.Max(1.0, Math.Max(Math.Abs(a), Math.Abs(b)));
        }

        #region model number
        public static void SetSavedModelNumber(string modelNumber)
        {
            s_savedModelNumber = modelNumber ?? string.Empty;
        }

        public static void SetSavedModelNumber(GCContextualMethod method)
        {
            SetSavedModelNumber(GetModelNumberFull(method));
        }

        /// <summary>The model name of the method's GC, else the saved one, else the default name.</summary>
        public static string GetModelNumberFull(this GCContextualMethod method)
        {
            string model = null;
            if (method != null && method.configuration != null && method.configuration.ConnectionSettings != null)
                model = method.configuration.ConnectionSettings.ModelName;
            if (string.IsNullOrEmpty(model))
                model = s_savedModelNumber;
            return string.IsNullOrEmpty(model) ? u18N.DEFAULT_MODEL_NAME : model;
        }

        public static string GetModelNumberSuccinct(GCContextualMethod method)
        {
            return GetModelNumberFull(method).Trim();
        }

        /// <summary>Whether the saved model name is of the given model.</summary>
        public static bool IsGCModelNumber(GC78SeriesModelNumber model)
        {
            return IsModel(s_savedModelNumber, model);
        }

        public static bool Is7890B(GCContextualMethod method)
        {
            return IsModel(GetModelNumberFull(method), GC78SeriesModelNumber.GC7890B);
        }

        private static bool IsModel(string modelName, GC78SeriesModelNumber model)
        {
            return !string.IsNullOrEmpty(modelName)
                && modelName.IndexOf(ModelToken(model), StringComparison.OrdinalIgnoreCase) >= 0;
        }

        private static string ModelToken(GC78SeriesModelNumber model)
        {
            switch (model)
            {
                case GC78SeriesModelNumber.GC7820: return "7820";
                case GC78SeriesModelNumber.GC7820A:
                case GC78SeriesModelNumber.MODELNUMBER_7820A:
                case GC78SeriesModelNumber.Model_7820A: return "7820A";
                case GC78SeriesModelNumber.GC7820AII: return "7820AII";
                case GC78SeriesModelNumber.GC7820T: return "7820T";
                case GC78SeriesModelNumber.GC7890A:
                case GC78SeriesModelNumber.Model_7890A:
                case GC78SeriesModelNumber.k_7890A: return "7890A";
                case GC78SeriesModelNumber.GC7890B:
                case GC78SeriesModelNumber.k_7890B: return "7890B";
                case GC78SeriesModelNumber.GC7890WB: return "WB";
                case GC78SeriesModelNumber.MODELNUMBER_7890: return "7890";
                case GC78SeriesModelNumber.GC8890: return "8890";
                case GC78SeriesModelNumber.GC_8860: return "8860";
                case GC78SeriesModelNumber.GCModelMSD: return "MSD";
                case GC78SeriesModelNumber.M5975T8890: return "5975T";
                case GC78SeriesModelNumber.M6890:
                case GC78SeriesModelNumber.k_6890: return "6890";
                case GC78SeriesModelNumber.M8990_G370x: return "G370";
                case GC78SeriesModelNumber.Model_7696A: return "7696A";
                case GC78SeriesModelNumber.k_7697A: return "7697A";
                default: return model.ToString();
            }
        }
        #endregion

        public static bool IsWSDLFeatureSupported(string feature, string versionRequired, string versionPresent)
        {
            if (string.IsNullOrEmpty(versionPresent))
                return false;
            return string.CompareOrdinal(versionPresent, versionRequired) >= 0;
        }

        /// <summary>The pressure units of the web service as the units of the screens.</summary>
        public static Units.EPressureUnits wsPU(PressureUnitsEnum units)
        {
            string name = units.ToString().ToLowerInvariant();
            if (name.Contains("psi")) return Units.EPressureUnits.psi;
            if (name.Contains("bar")) return Units.EPressureUnits.Bar;
            return Units.EPressureUnits.kPa;
        }

        /// <summary>The units of the screens as the pressure units of the web service.</summary>
        public static PressureUnitsEnum wsPU(Units.EPressureUnits units)
        {
            foreach (PressureUnitsEnum e in Enum.GetValues(typeof(PressureUnitsEnum)))
                if (wsPU(e) == units)
                    return e;
            return default(PressureUnitsEnum);
        }

        #region ramps
        /// <summary>Minutes to the end of the ramp program: initial hold, ramps and their holds; a zero rate ends it.</summary>
        public static double TotalRampTime(RampControl ramp)
        {
            if (ramp == null)
                return 0;
            double total = ramp.InitialHoldTime;
            double value = ramp.InitialValue;
            if (ramp.Ramp != null)
                foreach (var line in ramp.Ramp)
                {
                    if (line == null || line.Rate <= 0)
                        break;
                    total += Math.Abs(line.Next - value) / line.Rate + line.HoldTime;
                    value = line.Next;
                }
            return total;
        }

        /// <summary>Highest value the ramp program reaches; includeInitial counts the initial value.</summary>
        public static double MaxRampValue(RampControl ramp, bool includeInitial)
        {
            if (ramp == null)
                return 0;
            double max = includeInitial ? ramp.InitialValue : double.MinValue;
            if (ramp.Ramp != null)
                foreach (var line in ramp.Ramp)
                {
                    if (line == null || line.Rate <= 0)
                        break;
                    max = Math.Max(max, line.Next);
                }
            return max == double.MinValue ? ramp.InitialValue : max;
        }
        #endregion

        #region screens
        /// <summary>Creates the handles of the control and its children on the calling thread.</summary>
        public static void FixControlMessageHandling(Control control)
        {
            if (!control.IsHandleCreated)
                control.CreateControl();
            foreach (Control child in control.Controls)
                FixControlMessageHandling(child);
        }

        /// <summary>Puts the children in z-order by their tab index, so docking follows the tab order.</summary>
        public static void ReorderControls(Control parent)
        {
            Control[] children = new Control[parent.Controls.Count];
            parent.Controls.CopyTo(children, 0);
            Array.Sort(children, (a, b) => b.TabIndex.CompareTo(a.TabIndex));
            for (int i = 0; i < children.Length; i++)
                parent.Controls.SetChildIndex(children[i], i);
        }

        /// <summary>Pads text to width columns, counting full-width characters as two.</summary>
        public static string CompensateForUnicodeHalfWidth(string text, int width)
        {
            if (text == null)
                return null;
            int columns = 0;
            foreach (char c in text)
                columns += (c >= 0x1100 && c < 0xFF61) || c >= 0xFFE0 ? 2 : 1;
            return columns < width ? text + new string(' ', width - columns) : text;
        }
        #endregion

        /// <summary>Unit of a detector's output value: flame and nitrogen-phosphorus detectors give a
        /// current, the conductivity cell a voltage in 25 microvolt steps, the electron capture
        /// detector a frequency, the mass selective detector counts.</summary>
        public static string DetectorUnits(DeviceTypeID type)
        {
            switch (type)
            {
                case DeviceTypeID.Detector_FID:
                case DeviceTypeID.FIDTC_NPD_Electrometer:
                case DeviceTypeID.KHz_GC_FLAMEIONDETECTORFID:
                case DeviceTypeID.KHz_GC_NITROGENPHOSPHORUSDETECTORNPD:
                case DeviceTypeID.KHz_GC_FLAMEPHOTOMETRICDETECTORFPD:
                case DeviceTypeID.KHz_GC_COOLEDFLAMEPHOTOMETRICDETECTOR_FPD:
                case DeviceTypeID.KHz_GC_FLAMEIONIZATIONDETECTOR_FPD_PFPD:
                case DeviceTypeID.KHz_GC_METHANIZER:
                    return "pA";
                case DeviceTypeID.KHz_GC_THERMAL_CONDUCTIVITY_DETECTOR_TCD_WITH_K2_CELL:
                    return "25 \u00b5V";
                case DeviceTypeID._7890_GC_ECD:
                    return "Hz";
                case DeviceTypeID._7890_GC_MSDMAIN:
                    return u18N.COUNTS;
                default:
                    return u18N.SIG_UNITS;
            }
        }

        /// <summary>Title of a chromatogram's height axis: the unit of the detector's output.</summary>
        public static string DetectorHeightUnits(DeviceTypeID type)
        {
            return DetectorUnits(type);
        }

        public static string QQQChannelName(int channel)
        {
            return channel == 0 ? u18N.QQQ_HeQuenchGas : u18N.QQQ_N2ArCollisionGas;
        }
    }
}
