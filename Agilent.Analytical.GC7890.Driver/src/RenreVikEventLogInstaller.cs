/*
 * Registers the event log source named by GCController.EventSourceName at install time: Install
 * creates an EventLogInstaller for that source and adds it to this installer's children before the
 * base install runs.
 */
namespace Agilent.Analytical.GC7890.Driver
{
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Configuration.Install;
    using System.Collections;
    using System.ComponentModel;          // needed for the RunInstaller attribute.

    [RunInstaller(true)]
    public class RenreVikEventLogInstaller : System.Configuration.Install.Installer
    {
        private EventLogInstaller myEventLogInstaller;

        public RenreVikEventLogInstaller()
        {
        }

        public override void Install(IDictionary savedState)
        {
            myEventLogInstaller = new EventLogInstaller();
            myEventLogInstaller.Source = GCController.EventSourceName;

            // The child has to be added before base.Install, because the base method only installs
            // the children it holds in Installers when it runs.
            Installers.Add(myEventLogInstaller);
            base.Install(savedState);
        }
    }
}
