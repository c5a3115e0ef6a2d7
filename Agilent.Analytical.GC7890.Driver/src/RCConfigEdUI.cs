/*
 * Configuration editor variant of RCConfigUI that allows IP address edits and hides the resource
 * conservation display.
 */
using Agilent.Analytical.GC7890.Editors;

namespace Agilent.Analytical.GC7890.Driver
{
    public class RCConfigEdUI : RCConfigUI
    {
        public RCConfigEdUI()
        {
            this.AllowIPAddressEdits = true;
            m_displayResourceConservation = false;
        }
    }
}
