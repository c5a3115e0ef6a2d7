using System;
using System.Drawing;
using System.Windows.Forms;
using Agilent.Analytical.Security;

namespace Agilent.Analytical.UIShared
{
    /// <summary>
    /// Entry of a licence key (heading and key box). The key is checked by
    /// <see cref="AgLicenseKey"/>: it must be valid and for one of <see cref="ValidProductIds"/>.
    /// </summary>
    public class LicenseInput : UserControl
    {
        readonly Label m_heading = new Label { Dock = DockStyle.Top, Height = 18, Text = "License key" };
        readonly TextBox m_license = new TextBox { Dock = DockStyle.Top };

        public LicenseInput()
        {
            Controls.Add(m_license);
            Controls.Add(m_heading);
            Height = 42;
        }

        /// <summary>the key as entered</summary>
        public string License
        {
            get { return m_license.Text; }
            set { m_license.Text = value; }
        }

        /// <summary>product numbers whose keys are accepted</summary>
        public short[] ValidProductIds { get; set; } = new short[0];

        public Font HeadingFont
        {
            get { return m_heading.Font; }
            set { m_heading.Font = value; }
        }

        public Font LicenseFont
        {
            get { return m_license.Font; }
            set { m_license.Font = value; }
        }

        /// <summary>
        /// True only if the licensing library accepts the key as valid for one of the product
        /// numbers; a key it refuses (or its absence) gives false.
        /// </summary>
        public bool ValidateLicense()
        {
            try
            {
                AgLicenseKey key = new AgLicenseKey(License);
                return key.Valid && Array.IndexOf(ValidProductIds, key.ID) >= 0;
            }
            catch (InvalidLicenseKeyException)
            {
                return false;
            }
            catch (NullReferenceException)
            {
                return false;
            }
        }
    }
}
