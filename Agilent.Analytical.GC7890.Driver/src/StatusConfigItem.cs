using System.Resources;
using System.Xml.Serialization;
using Agilent.Analytical.WS7890.Client;
using Agilent.RapidControl;
using Agilent.RapidControl.DataInterfaces;
using Agilent.RapidControl.DriverStorageInterfaces;
using Agilent.RapidControl.GenericInterfaces;
using Agilent.RapidControl.InterfaceAccess;
using Agilent.RapidControl.Types;
using Agilent.Analytical.GC7890.Driver;
using System.Configuration;
using System.Windows.Forms;
using System.Diagnostics.CodeAnalysis;

namespace Agilent.Analytical.GC7890.Driver
{
    /// <summary>
    /// Describes Status for the System Configuration/System Setup access point.
    /// </summary>
    public class StatusConfigItem
    {
        public StatusConfigItem()
        {
        }

        public StatusConfigItem(StatusId id)
        {
            Id = id;
        }

        public StatusConfigItem(StatusId id, bool show) : this(id)
        {
            // The show argument is ignored: both flags are always set to true.
            this.Installed  = this.ItemSelected = true;
        }


        /// <summary>
        /// Gets/sets the status id enumeration.
        /// </summary>
        public StatusId Id { get; set; }
        /// <summary>
        /// Gets/sets the item selected flag (for UI checkbox) for README display.
        /// </summary>
        public bool ItemSelected { get; set; }
        /// <summary>
        /// Gets/sets the installed flag (for UI checkbox) for System Configuration.
        /// </summary>
        [XmlIgnore]
        public bool Installed { get; set; }

        public override string ToString()
        {
            // On an 8860 the front inlet and thermal aux items use other display texts; all other
            // ids use the enum's localized name.
            if (Utility.IsGCModelNumber(Utility.GC78SeriesModelNumber.GC_8860))
            {
                switch (Id)
                {
                    case StatusId.FrontInlet:
                        return u18N.INLET;
                    case StatusId.ThermalAux:
                        return u18N.HEATERS;
                    default:
                        return StatusIdName.Display(Id);
                }
            }
            return StatusIdName.Display(Id);
        }

        /// <summary>
        /// A shared static lookup of localized display names, built from the i18N resources.
        /// </summary>
        public static i18NEnum<StatusId> StatusIdName = new i18NEnum<StatusId>(i18N.ResourceManager);
    }
}
