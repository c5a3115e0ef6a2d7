/*
 * Sets up the inherited RCConfigUI screen with EZSP parts hidden, IP address edits off and the
 * connect tab hidden.
 */
using System.Windows.Forms;
using Agilent.Analytical.WS7890.Client;
using Agilent.Analytical.GC7890.GCModel;

namespace Agilent.Analytical.GC7890.Driver
{
    public class WBConfigUI : RCConfigUI
    {
        public WBConfigUI()
        {
            //hide any EZSP stuff
            setEZSPComponentVisibility(false);
            AllowIPAddressEdits = false;
            hideConnectTabPage();     
        }

        /// <summary>
        /// Each call returns a new WBChromatograph over the given contextual method.
        /// </summary>
        public override GasChromatograph getMyChromatographicModel(GCContextualMethod GCContextualMethod)
        {
            return new WBChromatograph(GCContextualMethod);
        }
    }
}
