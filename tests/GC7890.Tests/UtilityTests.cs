using System;
using Agilent.Analytical.GC7890;
using Agilent.Analytical.WS7890.Client;
using Xunit;

namespace GC7890.Tests
{
    public class UtilityTests
    {
        // The driver clones and stores methods through PutToXml/GetFromXml: a contextual method
        // comes back with its configuration and method values.
        [Fact]
        public void ContextualMethodRoundTripsThroughXml()
        {
            var m = new GCContextualMethod();
            m.configuration.ConnectionSettings.ModelName = "7890B";
            m.configuration.ConnectionSettings.SerialNumber = "US00000001";
            m.configuration.SleepMethodChanged = true;
            string xml = Utility.PutToXml(m);
            Assert.Contains(Utility.GC7890WSNamespace, xml);
            var back = Utility.GetFromXml<GCContextualMethod>(xml);
            Assert.Equal("7890B", back.configuration.ConnectionSettings.ModelName);
            Assert.Equal("US00000001", back.configuration.ConnectionSettings.SerialNumber);
            Assert.True(back.configuration.SleepMethodChanged);
            Assert.Equal(xml, Utility.PutToXml(back));
            Assert.NotNull(Utility.GetFromXml<GCContextualMethod>(string.Empty));
        }

        // The B-model features (EMF, hydrogen sensor, diagnostics) rest on Is7890B: the method's
        // model name decides; a method without one falls back to the saved model number.
        [Fact]
        public void Is7890BFollowsTheModelName()
        {
            var b = new GCContextualMethod(); b.configuration.ConnectionSettings.ModelName = "7890B";
            var a = new GCContextualMethod(); a.configuration.ConnectionSettings.ModelName = "7890A";
            Assert.True(Utility.Is7890B(b));
            Assert.False(Utility.Is7890B(a));
            var none = new GCContextualMethod(); none.configuration.ConnectionSettings.ModelName = "";
            Utility.SetSavedModelNumber("7890A");
            Assert.False(Utility.Is7890B(none));
            Utility.SetSavedModelNumber("7890B");
            Assert.True(Utility.Is7890B(none));
            Assert.True(Utility.IsGCModelNumber(Utility.GC78SeriesModelNumber.MODELNUMBER_7890));
            Assert.False(Utility.IsGCModelNumber(Utility.GC78SeriesModelNumber.GC7820A));
        }
    }
}
