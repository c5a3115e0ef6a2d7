using System;
using System.Diagnostics;
using System.ServiceModel;
using System.Windows.Forms;
using System.ComponentModel;
using Agilent.Analytical.GC7890;
using Agilent.Analytical.WS7890.Client;

namespace Agilent.Analytical.GC7890.Driver
{
	/// <summary>
	/// Editor interface for the Remote Console driver.
	/// </summary>
	public class RC7820ConfigUI : RCConfigUI
	{
		#region Instrument Validation
		/// <summary>
		/// Instrument to be used to verify that the correct driver is being used. Check for model 7820
		/// </summary>
		public override bool ValidateInstrument(string theModel)
		{
			tsRC.TraceEvent(TraceEventType.Information, 1, "RC7820ConfigUI::ValidateInstrument");

			// This is an exact, case-sensitive match against u18N.MODEL_7820A. A null or empty
			// model is always rejected.
			if ((!string.IsNullOrEmpty(theModel)) && (theModel == u18N.MODEL_7820A))
			{
				return true;
			}
			else
			{
				tsRC.TraceEvent(TraceEventType.Information, 1, "RC7820ConfigUI::ValidateInstrument - Invalid instrument for 7820 driver.");
				return false;
			}
		}
		#endregion
	}

	//=====================================================================
	/// <summary>
	/// RC7820 UI for Editor base usage. This includes Wellswitch
	/// </summary>
    public class RC7820ConfigEdUI: RC7820ConfigUI
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public RC7820ConfigEdUI()
        {
            // Among the classes here, only the editor variants allow the IP address to be edited.
            this.AllowIPAddressEdits = true;
        }
    }

	//=====================================================================
	public class RC7820ConfigUIWithICFLicense : RC7820ConfigUI
	{
		public RC7820ConfigUIWithICFLicense() 
		{
			ICFLicenseRequired = true;
			// The license group's visibility follows ICFLicenseRequired, which is set just before.
			groupLicenseKeys.Visible = ICFLicenseRequired;
			licenseInputICF.Visible = true;
			// In this variant the ICF license box is shown but read-only.
			licenseInputICF.Enabled = false;
		}
	}

	//=====================================================================
	/// <summary>
	/// RC7820 UI for Editor base usage. This includes Wellswitch
	/// </summary>
	public class RC7820ConfigEdUIWithICFLicense : RC7820ConfigEdUI
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public RC7820ConfigEdUIWithICFLicense()
        {
			ICFLicenseRequired = true;
			groupLicenseKeys.Visible = ICFLicenseRequired;
			licenseInputICF.Visible = true;
			// In the editor variant the ICF license box is shown and accepts input.
			licenseInputICF.Enabled = true;
		}
    }
}
