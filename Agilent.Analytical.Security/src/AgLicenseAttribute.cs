namespace Agilent.Analytical.Security {
    using System;

    // AgLicenseAttribute : Attribute
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public class AgLicenseAttribute : Attribute {
        /// <summary>
        /// Holds the key string exactly as given; it is never parsed or checked here.
        /// </summary>
        private string m_LicenseKey;

        ///<summary>
        ///Constructs a LicenseAttribute from the specified license key.
        ///</summary>
        ///<param name="strKey">
        ///License to assign to this attribute.
        ///</param>
        public AgLicenseAttribute(string strKey) {
            m_LicenseKey = strKey;
        }

        /// <summary>
        /// Returns the stored key unchanged, so callers can read the license back from attribute
        /// metadata.
        /// </summary>
        public override string ToString()
        {
            return m_LicenseKey;
        }
    }    
}
