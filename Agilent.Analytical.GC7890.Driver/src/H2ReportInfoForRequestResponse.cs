using Agilent.Analytical.WS7890.Client;
using System;

namespace Agilent.Analytical.GC7890.Driver
{
    /// <summary>
    /// Enapsulates the information required by a Hydrogen sensor 'get information" service
    /// </summary>
    public class H2ReportInfoForRequestResponse
    {
        public HydrogenSensorInfo SensorInfo { get; set; }

        public HydrogenSensorCalibrationInfo CalibrationInfo { get; set; }

        public GCContextualMethod Config { get; set; }

        /// <summary>
        /// Kept as a string; no date parsing or format is applied here.
        /// </summary>
        public String ManufacturingDate { get; set; }
    }
}
