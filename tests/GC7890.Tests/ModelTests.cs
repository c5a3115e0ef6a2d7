using System;
using System.Collections.Generic;
using System.Linq;
using Agilent.Analytical.GC7890.GCModel;
using Agilent.Analytical.WS7890.Client;
using Xunit;

namespace GC7890.Tests
{
    public class ModelTests
    {
        [Fact]
        public void ScheduleRoundTripKeepsWorkweekAndWakeOptions()
        {
            TimeSpan wake = TimeSpan.FromHours(7), sleep = TimeSpan.FromHours(19), wkWake = TimeSpan.FromHours(9), wkSleep = TimeSpan.FromHours(12);
            // Weekdays wake at 7 and sleep at 19, weekends at 9 and 12. Distinct weekend times
            // make the schedule a workweek.
            PowerOptionDay[] week = Enumerable.Range(0, 7).Select(d => (DayOfWeek)d)
                .Select(d => d == DayOfWeek.Saturday || d == DayOfWeek.Sunday
                    ? new PowerOptionDay(d, true, wkWake, true, wkSleep) : new PowerOptionDay(d, true, wake, true, sleep)).ToArray();
            Assert.Equal(PowerScheduleType.Workweek, InstrumentSchedule.DetermineType(week));

            InstrumentScheduleEntryType[] entries = InstrumentSchedule.UIScheduleToWSDLSchedule(week,
                new InstrumentSchedule.WakeOptions() { RunConditioning = true }, new List<InstrumentScheduleEntryType>());
            Assert.Equal(15, entries.Length); // 7 wake + 7 sleep + conditioning options
            List<InstrumentScheduleEntryType> rest = new List<InstrumentScheduleEntryType>();
            PowerOptionDay[] back = InstrumentSchedule.WSDLScheduleToUISchedule(entries, rest).ToArray();
            Assert.Equal(PowerScheduleType.Workweek, InstrumentSchedule.DetermineType(back));
            Assert.Equal(wkSleep, PowerOptionDay.FindDayInSchedule(back, DayOfWeek.Sunday).SleepTime);
            // The conditioning option is not a day, so it lands in the rest list as the single
            // entry there.
            Assert.True(rest.Single().RunConditioningMethod);
            // An empty schedule reads back as always on; the rest list may be null.
            Assert.Equal(PowerScheduleType.AlwaysOn, InstrumentSchedule.DetermineType(InstrumentSchedule.WSDLScheduleToUISchedule(new InstrumentScheduleEntryType[0], null).ToArray()));
        }

        /// <summary>
        /// One split/splitless inlet, one FID and a gas sampling valve. Oven: 50, held 1 min, then
        /// 10/min to 150, held 2 min.
        /// </summary>
        private static GCContextualMethod Method()
        {
            GCContextualMethod m = new GCContextualMethod();
            m.configuration.GCConfiguration = new GC_Configuration()
            {
                Fixed = new GC_ConfigurationFixed()
                {
                    Inlet = new[] { new GC_ConfigurationFixedInlet() { ConfiguredForGC = true, TypeID = DeviceTypeID.Inlet_7890_SS } },
                    Detector = new[] { new GC_ConfigurationFixedDetector() { Signal = new[] { new PoP_DeviceInfo() { ConfiguredForGC = true, TypeID = DeviceTypeID.Detector_FID } } } },
                },
                Variable = new VariableConfiguration() { Valve = new[] { new VariableConfigurationValve() { Type = ValveType.GasSampling, LoopVolume = 0.00025 } } },
            };
            m.method.GC = new MethodGC()
            {
                Oven = new OvenMethod() { Setpoints = new OvenMethodSetpoints() { Temperature = new RampControl()
                {
                    InitialValue = 50, InitialHoldTime = 1,
                    Ramp = new[] { new RampSpec() { Rate = 10, Next = 150, HoldTime = 2 } },
                } } },
            };
            return m;
        }

        [Fact]
        public void ModelReadsConfigurationAndSetsDriverItems()
        {
            GasChromatograph gc = new GasChromatograph(Method());
            Assert.Equal(DeviceTypeID.Inlet_7890_SS, gc.InletAt(0).TypeId);
            // An inlet index past the configured ones gives null, not an exception.
            Assert.Null(gc.InletAt(1));
            Assert.NotNull(gc.DetectorAt(0));
            Assert.Equal(ValveType.GasSampling, gc.Valves[0].Type);
            // A second valve slot exists but is not a gas sampling valve.
            Assert.NotEqual(ValveType.GasSampling, gc.Valves[1].Type);
            Assert.Equal(0.00025, gc.Valves[0].Configuration.LoopVolume);
            // 1 + (150 - 50) / 10 + 2 = 13 min.
            Assert.Equal(13.0, gc.RunTime(), 6);

            gc.SetDriverItem("Oven.Temperature.Ramp1.Rate", 20.0);
            // 1 + 100 / 20 + 2 = 8 min.
            Assert.Equal(8.0, gc.RunTime(), 6);
            double rate;
            gc.GetDriverItem("Oven.Temperature.Ramp1.Rate", out rate);
            Assert.Equal(20.0, rate);
            string missing;
            gc.GetDriverItem("NoSuchItem", out missing);
            // An unknown item yields "<ERROR>" instead of throwing.
            Assert.Equal("<ERROR>", missing);

            GasChromatograph other = new GasChromatograph(Method());
            Assert.Equal(2, other.GetAuditTrail(gc).AuditTrailEntryType.Length); // ramp rate and run time
        }

        [Fact]
        public void ConsistencyComparesHardware()
        {
            GCContextualMethod m = Method();
            string diffs = null;
            Assert.Equal(GasChromatograph.EInconsistency.Consistent, GasChromatograph.IsConsistentMethod(m, Method().configuration.GCConfiguration, ref diffs, false));
            GC_Configuration other = Method().configuration.GCConfiguration;
            // Only the detector type differs from the method's configuration.
            other.Fixed.Detector[0].Signal[0].TypeID = DeviceTypeID._7890_GC_ECD;
            Assert.Equal(GasChromatograph.EInconsistency.Inconsistent, GasChromatograph.IsConsistentMethod(m, other, ref diffs, true));
            // The differences text names the changed type.
            Assert.Contains("_7890_GC_ECD", diffs);
        }
    }
}
