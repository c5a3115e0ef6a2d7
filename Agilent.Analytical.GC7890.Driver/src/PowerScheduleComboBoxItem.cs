namespace Agilent.Analytical.GC7890.Driver {
    using System;
    using System.Resources;
    using Agilent.Analytical.GC7890.GCModel;
    using System.Globalization;
    
    //    Supports individual combo items with localized text representation.
    public class PowerScheduleComboBoxItem {
        
        private ResourceManager m_resMgr;
        
        private PowerScheduleType powerType = PowerScheduleType.Unknown;
         
        // Construct an item including a resource manager to obtain internationalized strings for display
        public PowerScheduleComboBoxItem(PowerScheduleType scheduleType, ResourceManager resMgr) {
            this.powerType = scheduleType;
            this.m_resMgr = resMgr;
        }
        
        public PowerScheduleType ScheduleType {
            get {
                return this.powerType;
            }
        }
        
        // Retrieve the localized power schedule-type name
        public string LocalizedString(CultureInfo desiredCulture) {
            if ((this.m_resMgr != null)) {
                // The enum member name is the resource key, so renaming a PowerScheduleType member
                // requires renaming its resource entry; a missing key returns null.
                return this.m_resMgr.GetString(Enum.GetName(typeof(PowerScheduleType), this.powerType), desiredCulture);
            }
            else {
                // Without a resource manager the plain enum name is shown untranslated.
                return this.powerType.ToString();
            }
        }  
        
        // Elaborate the powerType string, for display in the combo box
        public override string ToString() {
            // The combo box displays this text, so it follows the current UI culture each time it
            // is drawn.
            return this.LocalizedString(CultureInfo.CurrentUICulture);
        }
    }
}
