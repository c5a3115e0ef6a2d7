using System;
using System.Xml.Serialization;

namespace Agilent.Analytical.WS7890.Client
{
    /// <summary>
    /// The document that host and driver exchange: connection configuration, method and method supplement.
    /// </summary>
    [Serializable()]
    [XmlType(Namespace = @"http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    public class GCContextualMethod
    {
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public GCConnectionConfiguration configuration;

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public Method method;

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public MethodSupplement supplement;

        /// <summary>
        /// All three parts are created here, so XmlSerializer, which calls this constructor, leaves
        /// an empty part rather than null when an element is missing from the input.
        /// </summary>
        public GCContextualMethod()
        {
            configuration = new GCConnectionConfiguration();
            method = new Method();
            supplement = new MethodSupplement();
        }
    }

    [Serializable()]
    [XmlType(Namespace = @"http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    public class SignalTimeTableRow
    {
        [XmlAttribute()]
        public int Time;

        [XmlAttribute()]
        public SignalEvents Event;

        /// <summary>
        /// XmlSerializer needs this parameterless constructor to rebuild rows from XML.
        /// </summary>
        public SignalTimeTableRow()
        {
        }

        public SignalTimeTableRow(int time, SignalEvents signalEvent)
        {
            Time = time;
            Event = signalEvent;
        }
    }
}
