/*
 * Holds how to reach one GC instrument as a plain XML-serializable record. Every field is public
 * and written as an unqualified element in the type's GC7890 namespace, and the constructor fills
 * each field with a placeholder so that a fresh instance has no null strings.
 */
using System;
using System.Xml.Serialization;

namespace Agilent.Analytical.WS7890.Client
{
    [Serializable()]
    [XmlType(Namespace = @"http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    public class ConnectionSettings
    {
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ConnectionType TypeOfConnection;
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ConnectionSpecification;
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string GCName;
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string GCNotes;
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SerialNumber;
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ModelName;
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int OwnershipTimeout;
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string WsdlVersion;

        public ConnectionSettings()
        {
            // A new instance reports its connection type as UNKNOWN until a caller or deserialized
            // XML sets one.
            TypeOfConnection = ConnectionType.UNKNOWN;
            ConnectionSpecification = String.Empty;
            GCName = String.Empty;
            GCNotes = String.Empty;
            SerialNumber = String.Empty;
            ModelName = String.Empty;
            // OwnershipTimeout starts at -1 rather than 0, so a default instance can be told apart
            // from one that was given a zero timeout.
            OwnershipTimeout = -1;
            WsdlVersion = String.Empty;
        }
    }
}
