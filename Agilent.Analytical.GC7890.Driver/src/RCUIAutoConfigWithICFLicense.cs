/*
 * Shows the RCUIAutoConfig license input for ICF and marks that license as required.
 */
using System.Drawing.Imaging;
using System.Web.Services.Protocols;
using System.Windows.Forms;

using System.ServiceModel;
using System.ServiceModel.Channels;

using Agilent.Analytical.WS7890.Client;

namespace Agilent.Analytical.GC7890.Driver
{
    public class RCUIAutoConfigWithICFLicense : RCUIAutoConfig
    {
        #region Lifetime
        public RCUIAutoConfigWithICFLicense()
        {
            // This runs after the RCUIAutoConfig constructor. The base sets the flag and control;
            // here the ICF product numbers become the ids the input accepts.
            ICFLicenseRequired = true;
            licenseInputICF.Visible = true;

            // Setup the product ids.
            licenseInputICF.ValidProductIds = RCConfigUI.ICFProductNumbers;
        }
        #endregion
    }
}
