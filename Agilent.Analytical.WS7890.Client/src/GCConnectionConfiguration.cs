/*
 * Gathers what the client keeps for one GC connection into a single XML-serializable object:
 * connection settings, GC configuration, instrument schedule, several special-purpose methods,
 * MSD, hydrogen sensor, headspace and barcode data. Nested objects sit behind plain get/set
 * properties over private fields, and flags and options are written as XML attributes on the
 * element. The constructor creates only some of the nested objects. On a fresh instance, MSD,
 * MSVentMethod, MSShutdownMethod, H2SensorInfo, Syringes, Liners and Headspace are null until they
 * are assigned or read from XML.
 */
using System;
using System.Xml.Serialization;

namespace Agilent.Analytical.WS7890.Client
{
    [Serializable()]
    [XmlType(Namespace = @"http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    public class GCConnectionConfiguration
    {
        private ConnectionSettings m_connectSettings;
        private GC_Configuration m_objGCConfiguration;
        private InstrumentScheduleEntryType[] m_instrumentSchedule;
        private MethodPlusType m_sleepMethod;
        private MethodPlusType m_wakeMethod;
        private MethodPlusType m_conditioningMethod;
        private MethodPlusType m_msVentMethod;
        private MethodPlusType m_msShutdownMethod;
        private MSDConfiguration m_msdConfig;
        private HydrogenSensorInfo m_h2SensorInfo;
        private LinerBarcodeData[] m_liners;
        private SyringeBarcodeData[] m_syringes;

        /// <summary>
        /// Each *Changed flag is serialized as an attribute next to its method. Nothing in this
        /// class updates a flag when the matching method property is set, so the flags change only
        /// when something outside the class sets them.
        /// </summary>
        [XmlAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool SleepMethodChanged;
        [XmlAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool WakeMethodChanged;
        [XmlAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool ConditioningMethodChanged;
        [XmlAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool MSVentMethodChanged;
        [XmlAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool MSShutdownMethodChanged;
        [XmlAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool KeyboardLocked;
        /// <summary>
        /// XmlSerializer treats a public bool named &lt;member&gt;Specified as a switch:
        /// KeyboardLocked is written only when this is true. After reading XML, this is true only
        /// if the attribute was present.
        /// </summary>
        [XmlIgnore]
        public bool KeyboardLockedSpecified;
        [XmlAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public KeyboardLockOptions KeyboardLockedExtended;
        /// <summary>
        /// This uses the same Specified convention for KeyboardLockedExtended, so with the default
        /// false the attribute is left out.
        /// </summary>
        [XmlIgnore]
        public bool KeyboardLockedExtendedSpecified;
        [XmlAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool NoPrepOnManual;
        [XmlAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ICFLicenseKey;
        /// <summary>
        /// This pairs with NoPrepOnManual by name, not by position. While it is false,
        /// NoPrepOnManual is neither written nor marked as read.
        /// </summary>
        [XmlIgnore]
        public bool NoPrepOnManualSpecified;
        /// <summary>
        /// SuppressMethodResolution has no Specified partner, so it is always written, as false
        /// when it has not been set.
        /// </summary>
        [XmlAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool SuppressMethodResolution;
        /// <summary>
        /// Headspace carries no XmlElement attribute and is not created by the constructor, so it
        /// stays null and is not written until it is assigned.
        /// </summary>
        public HeadspaceConfiguration Headspace;

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ConnectionSettings ConnectionSettings
        {
            get
            {
                return m_connectSettings;
            }
            set
            {
                m_connectSettings = value;
            }
        }

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public GC_Configuration GCConfiguration
        {
            get
            {
                return m_objGCConfiguration;
            }
            set
            { 
                m_objGCConfiguration = value;
            }
        }

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public InstrumentScheduleEntryType[] InstrumentSchedule
        {
            get
            {
                return m_instrumentSchedule;
            }
            set
            {
                m_instrumentSchedule = value;
            }
        }

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public MethodPlusType SleepMethod
        {
            get
            {
                return m_sleepMethod;
            }
            set
            {
                m_sleepMethod = value;
            }
        }

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public MethodPlusType WakeMethod
        {
            get
            {
                return m_wakeMethod;
            }
            set
            {
                m_wakeMethod = value;
            }
        }

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public MSDConfiguration MSD
        {
            get
            {
                return m_msdConfig;
            }
            set
            {
                m_msdConfig = value;
            }
        }

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public MethodPlusType ConditioningMethod
        {
            get
            {
                return m_conditioningMethod;
            }
            set
            {
                m_conditioningMethod = value;
            }
        }

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public MethodPlusType MSVentMethod
        {
            get
            {
                return m_msVentMethod;
            }
            set
            {
                m_msVentMethod = value;
            }
        }

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public MethodPlusType MSShutdownMethod
        {
            get
            {
                return m_msShutdownMethod;
            }
            set
            {
                m_msShutdownMethod = value;
            }
        }

        /// <summary>
        /// H2SensorInfo, Syringes and Liners have no XmlElement attribute, unlike the properties
        /// above, and start out null.
        /// </summary>
        public HydrogenSensorInfo H2SensorInfo
        {
            get
            {
                return m_h2SensorInfo;
            }
            set
            {
                m_h2SensorInfo = value;
            }
        }

        public SyringeBarcodeData[] Syringes
        {
            get
            {
                return m_syringes;
            }
            set
            {
                m_syringes = value;
            }
        }

        public LinerBarcodeData[] Liners
        {
            get
            {
                return m_liners;
            }
            set
            {
                m_liners = value;
            }
        }

        /// <summary>
        /// This creates the connection settings, GC configuration, an empty schedule array and the
        /// sleep, wake and conditioning methods, so those can be read without null checks on a new
        /// instance. The MSD, MS vent and MS shutdown objects are not created here.
        /// </summary>
        public GCConnectionConfiguration()
        {
            m_connectSettings = new ConnectionSettings();
            m_objGCConfiguration = new GC_Configuration();
            m_instrumentSchedule = new InstrumentScheduleEntryType[] { };
            m_sleepMethod = new MethodPlusType();
            m_wakeMethod = new MethodPlusType();
            m_conditioningMethod = new MethodPlusType();
        }
    }
}
