/*
 * Extends the editing configuration UI to require an ICF license, showing the license key group
 * and the ICF license input.
 */
using System.Windows.Forms;
using Agilent.Analytical.AutomationEngine.SamplePrep;

namespace Agilent.Analytical.GC7890.Driver
{
    public class RCConfigEdUIWithICFLicense : RCConfigEdUI
    {
        public RCConfigEdUIWithICFLicense()
        {
            this.ICFLicenseRequired = true;
            // ICFLicenseRequired is set first so it is already true when this visibility check
            // reads it.
            groupLicenseKeys.Visible = (EasySamplePrepLicenseInfo.IsEasySamplePrepInstalled || this.ICFLicenseRequired);
            ((Control)licenseInputICF).Visible = true;
        }
    }

}
