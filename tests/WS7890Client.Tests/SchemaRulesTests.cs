using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using Agilent.Analytical.WS7890.Client;
using Xunit;

namespace WS7890Client.Tests
{
    public class SchemaRulesTests
    {
        static string ToXml<T>(T value)
        {
            var sw = new StringWriter();
            new XmlSerializer(typeof(T)).Serialize(sw, value);
            return sw.ToString();
        }

        static T FromXml<T>(string xml)
        {
            return (T)new XmlSerializer(typeof(T)).Deserialize(new StringReader(xml));
        }

        static XmlElement Root(string xml)
        {
            var doc = new XmlDocument();
            doc.LoadXml(xml);
            return doc.DocumentElement;
        }

        [Fact]
        public void SignalEventList_AcceptsTwentyFiveEventsInCallOrder_AndRefusesTheTwentySixth()
        {
            var list = new SignalEventList();
            // Times go down from 100 to 76, to show the list keeps call order instead of sorting
            // by time.
            for (int i = 0; i < SignalEventList.MaxEvents; i++)
                list.AddEvent(100 - i, SignalEvents.RunStart);

            Assert.Equal(25, list.Events.Count);
            Assert.Equal(100, list.Events[0].Time);
            Assert.Equal(76, list.Events[24].Time);
            // The 26th event throws and leaves the list at 25.
            Assert.Throws<IndexOutOfRangeException>(() => list.AddEvent(new SignalTimeTableRow(1, SignalEvents.RunStart)));
            Assert.Equal(25, list.Events.Count);
        }

        [Fact]
        public void MethodSupplement_DefaultsToOneSavedTestSignal_AndLeavesZeroAndTimeEventsOut()
        {
            var supplement = new MethodSupplement();

            SignalSourceInfo signal = Assert.Single(supplement.signal);
            Assert.Equal(SignalSourceModuleID.TEST_PLOT, signal.P0);
            Assert.Equal(SignalSourceSubSystemID.DATA_CHANNEL, signal.P1);
            Assert.Equal(SignalSourceSignalID.UNKNOWN, signal.P2);
            Assert.Equal(50, signal.P3);
            Assert.True(Assert.Single(supplement.signalIsSaved));
            Assert.Equal(1, supplement.firstSamplePreferences);
            Assert.Equal(MethodSupplement.OverlappedInjectionMode.noOverlap, supplement.overlappedInjectionMode);

            // The zero signal and empty time events are not written to the XML at all.
            XmlElement root = Root(ToXml(supplement));
            Assert.Null(root["signalZero"]);
            Assert.Null(root["signalTimeEvents"]);
            Assert.Single(root.GetElementsByTagName("signal"));
        }

        [Fact]
        public void MethodSupplement_DefaultSignalIsANewObjectEachTime()
        {
            SignalSourceInfo first = MethodSupplement.MakeDefaultSignal();
            // Changing one default signal must not change the next one or a new supplement's.
            first.P3 = 7;
            Assert.Equal(50, MethodSupplement.MakeDefaultSignal().P3);
            Assert.Equal(50, new MethodSupplement().signal[0].P3);
        }

        [Fact]
        public void MethodSupplement_OverlapModeFollowsItsNumbers_AndTimeEventsRoundTripInsideAWrapper()
        {
            // The numeric values of the mode are part of the stored format.
            Assert.Equal(MethodSupplement.OverlappedInjectionMode.delayedOverlap, (MethodSupplement.OverlappedInjectionMode)2);

            var supplement = new MethodSupplement();
            supplement.overlappedInjectionMode = MethodSupplement.OverlappedInjectionMode.immediateOverlap;
            var events = new SignalEventList();
            events.AddEvent(30, SignalEvents.RunStart);
            // Added as 30 then 10; the round trip keeps that order.
            events.AddEvent(10, SignalEvents.RunStart);
            supplement.signalTimeEvents = new[] { events };

            string xml = ToXml(supplement);
            Assert.NotNull(Root(xml)["signalTimeEvents"]);
            MethodSupplement back = FromXml<MethodSupplement>(xml);
            Assert.Equal(MethodSupplement.OverlappedInjectionMode.immediateOverlap, back.overlappedInjectionMode);
            Assert.Equal(new[] { 30, 10 }, back.signalTimeEvents[0].Events.ConvertAll(e => e.Time).ToArray());
        }

        [Fact]
        public void ConnectionSettings_WritesEmptyStringsAsElements_AndKeepsTheUnsetTimeout()
        {
            // Empty strings are written as empty elements, not omitted.
            XmlElement root = Root(ToXml(new ConnectionSettings()));
            Assert.NotNull(root["GCName"]);
            Assert.Equal(string.Empty, root["GCName"].InnerText);
            Assert.Equal("UNKNOWN", root["TypeOfConnection"].InnerText);

            ConnectionSettings back = FromXml<ConnectionSettings>(ToXml(new ConnectionSettings()));
            // -1 marks the timeout as unset and must survive the round trip.
            Assert.Equal(-1, back.OwnershipTimeout);
            Assert.Equal(string.Empty, back.SerialNumber);
        }

        [Fact]
        public void GCConnectionConfiguration_WritesKeyboardAttributesOnlyWhenSpecified_AndChangedFlagsAlways()
        {
            var config = new GCConnectionConfiguration();
            XmlElement root = Root(ToXml(config));
            // The changed flags are written even when false.
            Assert.Equal("false", root.GetAttribute("SleepMethodChanged"));
            Assert.Equal("false", root.GetAttribute("SuppressMethodResolution"));
            // The Specified flags gate these attributes; unset, they are left out.
            Assert.False(root.HasAttribute("KeyboardLocked"));
            Assert.False(root.HasAttribute("KeyboardLockedExtended"));
            Assert.False(root.HasAttribute("NoPrepOnManual"));
            Assert.Null(root["MSD"]);
            Assert.Null(root["MSVentMethod"]);
            Assert.NotNull(root["ConnectionSettings"]);
            Assert.NotNull(root["SleepMethod"]);

            config.KeyboardLocked = true;
            config.KeyboardLockedSpecified = true;
            config.NoPrepOnManual = true;
            config.NoPrepOnManualSpecified = true;
            GCConnectionConfiguration back = FromXml<GCConnectionConfiguration>(ToXml(config));
            Assert.True(back.KeyboardLockedSpecified);
            Assert.True(back.KeyboardLocked);
            Assert.True(back.NoPrepOnManualSpecified);
            // Only the flags set with their Specified partner come back as specified.
            Assert.False(back.KeyboardLockedExtendedSpecified);
        }
    }
}
