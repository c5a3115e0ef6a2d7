using System.Collections;
using System.Diagnostics;
using System.Linq;
using Agilent.Analytical.GC7890.Driver;
using Xunit;

namespace Driver.Tests
{
    public class EventLogInstallerTests
    {
        // installutil's run of the driver's installer registers the driver's event source as a child
        // installer of this install (under Mono, base.Install installs nothing, so no event log is touched).
        [Fact]
        public void InstallRegistersTheDriversEventSource()
        {
            var installer = new RenreVikEventLogInstaller();
            installer.Install(new Hashtable());
            Assert.Contains(installer.Installers.OfType<EventLogInstaller>(), i => i.Source == GCController.EventSourceName);
        }
    }
}
