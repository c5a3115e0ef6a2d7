using System;
using Agilent.Analytical.UIShared;
using Xunit;

namespace UIShared.Tests
{
    // Expected values worked out by hand from the formulas documented in FlowEngine:
    //   eta = eta0 (T/273.15 K)^xi,  t0 = 128 eta L^2 (pi^3 - po^3) / (3 d^2 (pi^2 - po^2)^2),  d = dc - 2 df.
    // Case: helium, 100 deg C, 30 m x 250 um, inlet 100 kPa gauge (pi = 201325 Pa), outlet ambient (po = 101325 Pa):
    //   eta = 18.63e-6 * (373.15/273.15)^0.6958 = 2.31463e-5 Pa s
    //   k = 128 eta (pi^3 - po^3) / (3 (pi^2 - po^2)^2) = 7.67636e-9 s/m^2
    //   t0 = k * 30^2 / (250e-6)^2 = 110.540 s = 1.84233 min
    public class FlowEngineTests
    {
        const double L = 30.0, Dc = 250e-6, Pin = 100000.0, T = 100.0;

        [Fact]
        public void ViscosityFollowsThePowerLawOfEachGas()
        {
            // 100 deg C helium as above; 25 deg C: H2 8.382e-6 * (298.15/273.15)^0.6892 = 8.9035e-6,
            // N2 16.62e-6 * (298.15/273.15)^0.7665 = 17.7739e-6 (handbook values: 8.90 and 17.8 uPa s).
            Assert.Equal(2.31463e-5, FlowEngine.Viscosity(GasType.Helium, 100.0), 10);
            Assert.Equal(8.9035e-6, FlowEngine.Viscosity(GasType.Hydrogen, 25.0), 10);
            Assert.Equal(17.7739e-6, FlowEngine.Viscosity(GasType.Nitrogen, 25.0), 10);
        }

        [Fact]
        public void HoldupFromCompressibleFlow()
        {
            // Outlet at ambient: 1.84233 min.
            Assert.Equal(1.84233, FlowEngine.ColumnHoldup(Pin, 0.0, T, L, Dc, 0.0, GasType.Helium), 4);
            // Vacuum outlet (gauge -PNTP, po = 0): t0 = 128 eta L^2 / (3 d^2 pi) = 70.637 s = 1.17729 min.
            Assert.Equal(1.17729, FlowEngine.ColumnHoldup(Pin, -FlowEngine.PNTP, T, L, Dc, 0.0, GasType.Helium), 4);
            // A 0.25 um film leaves a 249.5 um gas channel: 1.84233 * (250/249.5)^2 = 1.84972 min.
            Assert.Equal(1.84972, FlowEngine.ColumnHoldup(Pin, 0.0, T, L, Dc, 0.25e-6, GasType.Helium), 4);
            // No pressure drop, no flow: no holdup time (0).
            Assert.Equal(0.0, FlowEngine.ColumnHoldup(Pin, Pin, T, L, Dc, 0.0, GasType.Helium));
        }

        [Fact]
        public void CalibrationSolvesForTheChosenDimension()
        {
            // Measured holdup 2.0 min = 120 s with k = 7.67636e-9 s/m^2:
            //   length mode:   L = d sqrt(t0 / k) = 250e-6 * sqrt(120 / 7.67636e-9) = 31.2574 m
            //   diameter mode: d = L sqrt(k / t0) = 30 * sqrt(7.67636e-9 / 120) = 239.943 um
            double length = 0, diameter = 0;
            Assert.True(FlowEngine.CalibrateColumn(ref length, ref diameter, Pin, 0.0, T, L, Dc, 0.0, GasType.Helium,
                FlowEngine.PNTP, 0.0, 2.0, FlowEngine.CalibrationMode.Length));
            Assert.Equal(31.2574, length, 3);
            Assert.Equal(Dc, diameter, 12);

            Assert.True(FlowEngine.CalibrateColumn(ref length, ref diameter, Pin, 0.0, T, L, Dc, 0.0, GasType.Helium,
                FlowEngine.PNTP, 0.0, 2.0, FlowEngine.CalibrationMode.Diameter));
            Assert.Equal(L, length, 9);
            Assert.Equal(239.943e-6, diameter, 9);

            // Without a pressure drop there is no flow to calibrate from: refused, values kept.
            Assert.False(FlowEngine.CalibrateColumn(ref length, ref diameter, Pin, Pin, T, L, Dc, 0.0, GasType.Helium,
                FlowEngine.PNTP, 0.0, 2.0, FlowEngine.CalibrationMode.Length));
            Assert.Equal(L, length, 9);
        }

        [Fact]
        public void PhaseRatio()
        {
            // 250 um, 0.25 um film: exact (249.5)^2 / (4 * 0.25 * 249.75) = 249.250; thin-film dc/(4 df) = 250.
            Assert.Equal(249.250, FlowEngine.Phase_Ratio(250e-6, 0.25e-6), 3);
            Assert.Equal(250.0, FlowEngine.ApproximatePhase_Ratio(250e-6, 0.25e-6), 6);
        }
    }
}
