using Agilent.Analytical.GC7890.Driver;
using Agilent.RapidControl.DataInterfaces;
using Xunit;

namespace Driver.Tests
{
    public class ConfigIFDefaultsTests
    {
        // The host's first read of a new instrument: the driver's default configuration, handed back
        // to it, and the options the host lays its screens out by. No connection is needed.
        [Fact]
        public void DefaultConfigurationAndOptionsAsTheHostReadsThem()
        {
            var cif = new RCConfigIF();
            string xml;
            cif.GetDefaultConfigSettings(out xml);
            Assert.Contains("<GCContextualMethod", xml);
            Assert.Contains("TEST_PLOT", xml);

            cif.SetConfigSettings(xml);
            IRCConfigOptions o;
            cif.GetConfigOptions(out o);
            Assert.Equal("GC7890", o.UniqueStorageName);
            Assert.True(o.WantPrePostSequencePhases);
            Assert.True(o.WantUploadMethodSupport);
            Assert.Equal(4, cif.GetTotalNumberOfChromTraces());
        }
    }
}
