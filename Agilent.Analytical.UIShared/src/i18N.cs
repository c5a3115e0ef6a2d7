using System.Globalization;
using System.Resources;

namespace Agilent.Analytical.UIShared
{
    /// <summary>this library's display strings (i18N.resx)</summary>
    public class i18N
    {
        /// <summary>
        /// Created on first use by Resources.
        /// </summary>
        static ResourceManager s_resources;

        static ResourceManager Resources
        {
            get
            {
                // The base name must match the namespace plus the resx name; otherwise GetString
                // throws MissingManifestResourceException.
                if (s_resources == null)
                    s_resources = new ResourceManager("Agilent.Analytical.UIShared.i18N", typeof(i18N).Assembly);
                return s_resources;
            }
        }

        /// <summary>
        /// When null, ResourceManager uses the thread's CurrentUICulture.
        /// </summary>
        public static CultureInfo Culture { get; set; }

        /// <summary>
        /// GetString returns null for a key missing from every culture fallback.
        /// </summary>
        public static string Segment { get { return Resources.GetString("Segment", Culture); } }
        public static string InSegment { get { return Resources.GetString("InSegment", Culture); } }
        public static string MainSegment { get { return Resources.GetString("MainSegment", Culture); } }
        public static string OutSegment { get { return Resources.GetString("OutSegment", Culture); } }
        public static string Segment2 { get { return Resources.GetString("Segment2", Culture); } }
    }
}
