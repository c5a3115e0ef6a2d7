using System;
using Agilent.Analytical.Security;
using Xunit;

namespace Security.Tests
{
    public class AgLicenseKeyTests
    {
        // GCController.SetupLicenseKey builds the key from the instrument's connection context;
        // the licensing library is not in the tree, so construction refuses and gives no key.
        [Fact]
        public void KeyFromConnectionContextIsRefusedWithoutTheLicensingLibrary()
        {
            AgLicenseKey key = null;
            Exception e = Record.Exception(() => key = new AgLicenseKey("GC-CONTEXT-1234"));
            Assert.Null(key);
            // RCConfigUI catches exactly these two around the key's validation.
            Assert.True(e is InvalidLicenseKeyException || e is NullReferenceException, e?.ToString());
        }
    }
}
