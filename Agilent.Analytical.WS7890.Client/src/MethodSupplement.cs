/*
 * Carries data that goes with a method: signal sources and whether each is saved, signal zero
 * settings, per-signal time events, ALS options, overlapped-injection settings, an injector ID and
 * pretreatment commands. All of it is serialized in the GC7890 namespace. SignalEventList holds
 * one signal's timed events and caps them at MaxEvents when they are added through AddEvent.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Agilent.Analytical.WS7890.Client
{
    [Serializable()]
    [XmlType(Namespace = @"http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    public class MethodSupplement
    {
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public SignalSourceInfo[] signal;

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool[] signalIsSaved;

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public SubscribeToDataRequestZeroInfo[] signalZero;

        /// <summary>
        /// A list of SignalEvents for each signal configured
        /// </summary>
        [XmlArray(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public SignalEventList[] signalTimeEvents;

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int firstSamplePreferences;
        
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public SequenceAction AlsErrorAction;

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool enableAlsTray;
        public enum OverlappedInjectionMode
        {
            noOverlap = 0,

            immediateOverlap = 1,

            delayedOverlap = 2
        }
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public OverlappedInjectionMode overlappedInjectionMode;

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public double overlappedInjectionDelay;

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string InjectorID;

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public List<string> PretreatmentCommands;

        public MethodSupplement()
        {
            // This starts with exactly one signal, the one built by MakeDefaultSignal, paired with
            // a single true entry in signalIsSaved. signalZero and signalTimeEvents stay null, so
            // code reading them must allow for null.
            signal = new SignalSourceInfo[1] { MakeDefaultSignal() };
            signalIsSaved = new bool[1] { true };
            signalZero = null;
            signalTimeEvents = null;
            // The other defaults are: first-sample preference 1, no overlapped injection, ALS tray
            // disabled and an empty command list. overlappedInjectionDelay keeps 0.
            firstSamplePreferences = 1;
            overlappedInjectionMode = MethodSupplement.OverlappedInjectionMode.noOverlap;
            enableAlsTray = false;
            PretreatmentCommands = new List<string>();
        }

        /// <summary>
        /// Builds a new SignalSourceInfo with fixed P0 to P3 values on each call, so changing the
        /// returned object does not affect any other signal.
        /// </summary>
        public static SignalSourceInfo MakeDefaultSignal()
        {
            SignalSourceInfo returnInfo = new SignalSourceInfo();
            returnInfo.P0 = SignalSourceModuleID.TEST_PLOT;
            returnInfo.P1 = SignalSourceSubSystemID.DATA_CHANNEL;
            returnInfo.P2 = SignalSourceSignalID.UNKNOWN;
            returnInfo.P3 = 50;
            return returnInfo;
        }

    }

    [Serializable()]
    [XmlType(Namespace = @"http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    public class SignalEventList
    {
        /// <summary>
        /// The limit is checked only in AddEvent. The public Events list accepts more rows when it
        /// is filled directly or read from XML.
        /// </summary>
        [XmlIgnore]
        public static readonly int MaxEvents = 25;
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public List<SignalTimeTableRow> Events;

        public SignalEventList()
        {
            Events = new List<SignalTimeTableRow>();
        }

        /// <summary>
        /// Wraps the time and event in a SignalTimeTableRow and passes it through the checked
        /// overload, so both overloads share the MaxEvents limit.
        /// </summary>
        public void AddEvent(int time, SignalEvents signalEvent)
        {
            AddEvent(new SignalTimeTableRow(time, signalEvent));
        }

        public void AddEvent(SignalTimeTableRow item)
        {
            // With MaxEvents at 25, a call made while Count is already 25 throws
            // IndexOutOfRangeException, and the list stays at 25 rows.
            if (Events.Count >= MaxEvents) throw new IndexOutOfRangeException(String.Format("A Signal can have a maximum of {0} events.", MaxEvents));
            Events.Add(item);
        }

    }
}
