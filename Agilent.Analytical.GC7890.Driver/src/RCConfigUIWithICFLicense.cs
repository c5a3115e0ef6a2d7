/*
 * Standard configuration UI variant that requires an ICF license and shows the ICF license input
 * but leaves it disabled, so it cannot be edited here.
 */
using System.Windows.Forms;
using Agilent.Analytical.GC7890.Editors;
using Agilent.Analytical.AutomationEngine.SamplePrep;

namespace Agilent.Analytical.GC7890.Driver
{
    public class RCConfigUIWithICFLicense : RCConfigUI
    {

		#region Constructors

		public RCConfigUIWithICFLicense()
		{
            this.ICFLicenseRequired = true;
            
            // Shown when EasySamplePrep is installed or an ICF license is required; the flag is
            // set just above so this check sees it.
            groupLicenseKeys.Visible = (EasySamplePrepLicenseInfo.IsEasySamplePrepInstalled || this.ICFLicenseRequired);
            ((Control)licenseInputICF).Visible = true;
            ((Control)licenseInputICF).Enabled = false;
		}
        #endregion
    }
}
