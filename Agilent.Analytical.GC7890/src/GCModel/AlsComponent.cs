using System;
using Agilent.Analytical.WS7890.Client;

namespace Agilent.Analytical.GC7890.GCModel
{
    /// <summary>Questions about the autosampler parts of a configuration.</summary>
    public static class AlsComponent
    {
        /// <summary>Model of the high-speed sample tray.</summary>
        public const string RoverTrayModel = "G4514A";

        /// <summary>True when the configuration has the high-speed sample tray installed.</summary>
        public static bool HasRoverTray(GCContextualMethod method)
        {
            return method != null && method.configuration != null && method.configuration.GCConfiguration != null &&
                   method.configuration.GCConfiguration.Fixed != null && HasRoverTray(method.configuration.GCConfiguration.Fixed.ALS);
        }

        /// <summary>True when the autosampler has the high-speed sample tray installed.</summary>
        public static bool HasRoverTray(GC_ConfigurationFixedALS als)
        {
            return als != null && als.Tray != null && als.Tray.Present &&
                   string.Compare(als.Tray.Model, RoverTrayModel, StringComparison.OrdinalIgnoreCase) == 0;
        }
    }
}
