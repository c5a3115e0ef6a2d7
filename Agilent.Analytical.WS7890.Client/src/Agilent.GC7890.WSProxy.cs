namespace Agilent.Analytical.WS7890.Client {
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.SerializableAttribute()]
    public class EventUnionALSStateTransition {
        
        private ALSStatusRunState stateField;
        
        private ALSStatusRunState previousStateField;
        
        private int failureCodeField;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public ALSStatusRunState State {
            get {
                return this.stateField;
            }
            set {
                this.stateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public ALSStatusRunState PreviousState {
            get {
                return this.previousStateField;
            }
            set {
                this.previousStateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int FailureCode {
            get {
                return this.failureCodeField;
            }
            set {
                this.failureCodeField = value;
            }
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.SerializableAttribute()]
    public class EventUnionAdvancedCtrThreshold {
        
        private uint counterIDField;
        
        private int thresholdField;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public uint CounterID {
            get {
                return this.counterIDField;
            }
            set {
                this.counterIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int Threshold {
            get {
                return this.thresholdField;
            }
            set {
                this.thresholdField = value;
            }
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.SerializableAttribute()]
    public class EventUnionBarCodeNotification {
        
        private int valueField;
        
        private string modelNumberField;
        
        private string serialNumberField;
        
        private string itemTypeField;
        
        private int itemLocationField;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ModelNumber {
            get {
                return this.modelNumberField;
            }
            set {
                this.modelNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string SerialNumber {
            get {
                return this.serialNumberField;
            }
            set {
                this.serialNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ItemType {
            get {
                return this.itemTypeField;
            }
            set {
                this.itemTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int ItemLocation {
            get {
                return this.itemLocationField;
            }
            set {
                this.itemLocationField = value;
            }
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.SerializableAttribute()]
    public class EventUnionConfigurationChanged {
        
        private bool remoteField;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool Remote {
            get {
                return this.remoteField;
            }
            set {
                this.remoteField = value;
            }
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.SerializableAttribute()]
    public class WFSType {
        
        private int eventField;
        
        private int valueField;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int Event {
            get {
                return this.eventField;
            }
            set {
                this.eventField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.SerializableAttribute()]
    public class EventUnionMethodChanged {
        
        private bool remoteField;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool Remote {
            get {
                return this.remoteField;
            }
            set {
                this.remoteField = value;
            }
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.SerializableAttribute()]
    public class EventUnionReadinessChange {
        
        private bool readyField;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool Ready {
            get {
                return this.readyField;
            }
            set {
                this.readyField = value;
            }
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.SerializableAttribute()]
    public class EventUnionRunEnded : RunningTime {
        
        private bool stopKeyPressedField;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool StopKeyPressed {
            get {
                return this.stopKeyPressedField;
            }
            set {
                this.stopKeyPressedField = value;
            }
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.SerializableAttribute()]
    public class EventUnionRunStateTransition {
        
        private RunStateEnum stateField;
        
        private RunStateEnum previousStateField;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public RunStateEnum State {
            get {
                return this.stateField;
            }
            set {
                this.stateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public RunStateEnum PreviousState {
            get {
                return this.previousStateField;
            }
            set {
                this.previousStateField = value;
            }
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.SerializableAttribute()]
    public class InstrumentModeStatus {
        
        private InstrumentModeType instrumentModeField;
        
        private bool sleepHoldField;
        
        private int sleepDeferredTimeField;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public InstrumentModeType InstrumentMode {
            get {
                return this.instrumentModeField;
            }
            set {
                this.instrumentModeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool SleepHold {
            get {
                return this.sleepHoldField;
            }
            set {
                this.sleepHoldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int SleepDeferredTime {
            get {
                return this.sleepDeferredTimeField;
            }
            set {
                this.sleepDeferredTimeField = value;
            }
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.SerializableAttribute()]
    public class NotReadyReason {
        
        private uint subsystemIDField;
        
        private uint exceptionIDField;
        
        private uint deviceIDField;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public uint SubsystemID {
            get {
                return this.subsystemIDField;
            }
            set {
                this.subsystemIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public uint ExceptionID {
            get {
                return this.exceptionIDField;
            }
            set {
                this.exceptionIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public uint DeviceID {
            get {
                return this.deviceIDField;
            }
            set {
                this.deviceIDField = value;
            }
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.SerializableAttribute()]
    public class HydrogenSensorStatus {
        
        private uint concentrationField;
        
        private int aDC_ActualField;
        
        private uint resistanceField;
        
        private HydrogenSensorState sensorStateField;
        
        private int dateOfLastCalibrationField;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public uint Concentration {
            get {
                return this.concentrationField;
            }
            set {
                this.concentrationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int ADC_Actual {
            get {
                return this.aDC_ActualField;
            }
            set {
                this.aDC_ActualField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public uint Resistance {
            get {
                return this.resistanceField;
            }
            set {
                this.resistanceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public HydrogenSensorState SensorState {
            get {
                return this.sensorStateField;
            }
            set {
                this.sensorStateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int DateOfLastCalibration {
            get {
                return this.dateOfLastCalibrationField;
            }
            set {
                this.dateOfLastCalibrationField = value;
            }
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.SerializableAttribute()]
    public class StartRequestSampleSource {
        
        private object itemField;
        
        private ItemChoiceType2 itemElementNameField;
        
        private int rtnFlgField;
        
        private bool rtnFlgFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute("MiniSampleStation", typeof(int), Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlElementAttribute("External", typeof(int), Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlElementAttribute("Immediate", typeof(int), Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlElementAttribute("ALSDefaultLocation", typeof(int), Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemElementName")]
        [System.Xml.Serialization.XmlElementAttribute("GasSamplingValve", typeof(int), Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlElementAttribute("BlankRun", typeof(StartRequestSampleSourceBlankRun), Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlElementAttribute("TrayLocation", typeof(int), Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlElementAttribute("TurretLocation", typeof(int), Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlElementAttribute("InternalValve", typeof(int), Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemChoiceType2 ItemElementName {
            get {
                return this.itemElementNameField;
            }
            set {
                this.itemElementNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int RtnFlg {
            get {
                return this.rtnFlgField;
            }
            set {
                this.rtnFlgField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RtnFlgSpecified {
            get {
                return this.rtnFlgFieldSpecified;
            }
            set {
                this.rtnFlgFieldSpecified = value;
            }
        }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.SerializableAttribute()]
    public class StartRequest {
        
        private StartRequestSampleSource[] sampleSourceField;
        
        private uint multipositionValvePositionField;
        
        private bool multipositionValvePositionFieldSpecified;
        
        private StartCommandIssuerEnum startCommandIssuerField;
        
        [System.Xml.Serialization.XmlElementAttribute("SampleSource", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public StartRequestSampleSource[] SampleSource {
            get {
                return this.sampleSourceField;
            }
            set {
                this.sampleSourceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public uint MultipositionValvePosition {
            get {
                return this.multipositionValvePositionField;
            }
            set {
                this.multipositionValvePositionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MultipositionValvePositionSpecified {
            get {
                return this.multipositionValvePositionFieldSpecified;
            }
            set {
                this.multipositionValvePositionFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public StartCommandIssuerEnum StartCommandIssuer {
            get {
                return this.startCommandIssuerField;
            }
            set {
                this.startCommandIssuerField = value;
            }
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.SerializableAttribute()]
    public class SetMethodPlusParameters {
        
        private string whichField;
        
        private MethodPlusType methodField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="integer")]
        public string Which {
            get {
                return this.whichField;
            }
            set {
                this.whichField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public MethodPlusType Method {
            get {
                return this.methodField;
            }
            set {
                this.methodField = value;
            }
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.SerializableAttribute()]
    public class MethodPlusType {
        
        private Method methodField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public Method Method {
            get {
                return this.methodField;
            }
            set {
                this.methodField = value;
            }
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.SerializableAttribute()]
    public class Method {
        
        private MethodGC gcField;
        
        private ALSControl samplerField;
        
        private CounterEnable[] counterField;
        
        private MSSMethod mSSField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public MethodGC GC {
            get {
                return this.gcField;
            }
            set {
                this.gcField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ALSControl Sampler {
            get {
                return this.samplerField;
            }
            set {
                this.samplerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Counter", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public CounterEnable[] Counter {
            get {
                return this.counterField;
            }
            set {
                this.counterField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public MSSMethod MSS {
            get {
                return this.mSSField;
            }
            set {
                this.mSSField = value;
            }
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.SerializableAttribute()]
    public class MethodGC {
        
        private InletMethod[] inletField;
        
        private ColumnMethod[] columnField;
        
        private OvenMethod ovenField;
        
        private DetectorMethod[] detectorField;
        
        private AuxThermalZoneMethod[] auxThermalZoneField;
        
        private AuxPressureMethod[] auxPressureField;
        
        private PCMModuleControl[] pCMField;
        
        private RuntimeEvent[] persistentRuntimeEventsField;
        
        private RuntimeEvent[] volatileRuntimeEventsField;
        
        private GCxGCValveMethod gCxGCValveField;
        
        private ValveMethod[] valveField;
        
        private ValveBoxMethod valveBoxField;
        
        private CryoFocusMethod cryoFocusField;
        
        private QQQMethod qQQField;
        
        private double postRunHoldTimeField;
        
        private OnOffState autoPrepRunField;
        
        [System.Xml.Serialization.XmlElementAttribute("Inlet", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public InletMethod[] Inlet {
            get {
                return this.inletField;
            }
            set {
                this.inletField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Column", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ColumnMethod[] Column {
            get {
                return this.columnField;
            }
            set {
                this.columnField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public OvenMethod Oven {
            get {
                return this.ovenField;
            }
            set {
                this.ovenField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Detector", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public DetectorMethod[] Detector {
            get {
                return this.detectorField;
            }
            set {
                this.detectorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("AuxThermalZone", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public AuxThermalZoneMethod[] AuxThermalZone {
            get {
                return this.auxThermalZoneField;
            }
            set {
                this.auxThermalZoneField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("AuxPressure", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public AuxPressureMethod[] AuxPressure {
            get {
                return this.auxPressureField;
            }
            set {
                this.auxPressureField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("PCM", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public PCMModuleControl[] PCM {
            get {
                return this.pCMField;
            }
            set {
                this.pCMField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("PersistentRuntimeEvents", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public RuntimeEvent[] PersistentRuntimeEvents {
            get {
                return this.persistentRuntimeEventsField;
            }
            set {
                this.persistentRuntimeEventsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("VolatileRuntimeEvents", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public RuntimeEvent[] VolatileRuntimeEvents {
            get {
                return this.volatileRuntimeEventsField;
            }
            set {
                this.volatileRuntimeEventsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public GCxGCValveMethod GCxGCValve {
            get {
                return this.gCxGCValveField;
            }
            set {
                this.gCxGCValveField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Valve", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ValveMethod[] Valve {
            get {
                return this.valveField;
            }
            set {
                this.valveField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ValveBoxMethod ValveBox {
            get {
                return this.valveBoxField;
            }
            set {
                this.valveBoxField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public CryoFocusMethod CryoFocus {
            get {
                return this.cryoFocusField;
            }
            set {
                this.cryoFocusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public QQQMethod QQQ {
            get {
                return this.qQQField;
            }
            set {
                this.qQQField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double PostRunHoldTime {
            get {
                return this.postRunHoldTimeField;
            }
            set {
                this.postRunHoldTimeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public OnOffState AutoPrepRun {
            get {
                return this.autoPrepRunField;
            }
            set {
                this.autoPrepRunField = value;
            }
        }
    }
    
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DetectorMethod))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(QQQMethod))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OvenMethod))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MSSMethod))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(InletMethod))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AuxPressureMethod))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AuxThermalZoneMethod))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ColumnMethod))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.SerializableAttribute()]
    public class ReadinessControl {
        
        private bool determinesReadinessField;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool DeterminesReadiness {
            get {
                return this.determinesReadinessField;
            }
            set {
                this.determinesReadinessField = value;
            }
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.SerializableAttribute()]
    public class InletMethod : ReadinessControl {
        
        private InletMethodSetpoints setpointsField;

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public InletMethodSetpoints Setpoints {
            get {
                return this.setpointsField;
            }
            set {
                this.setpointsField = value;
            }
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.SerializableAttribute()]
    public class InletMethodSetpoints {
        
        private RampControl temperatureField;
        
        private RampControl pressureField;
        
        private CryoControl cryoField;
        
        private InletGasSaverControl gasSaverField;
        
        private InletMethodSetpointsOperation operationField;
        
        private InletMethodSetpointsPostRun postRunField;
        
        private bool cOCTrackOvenField;
        
        private double septumPurgeFlowField;
        
        private OnOffState septumPurgeStateField;
        
        private bool septumPurgeSwitchingField;
        
        private double septumPurgeSwitchTimeField;
        
        private double totalFlowField;
        
        private OnOffState totalFlowStateField;
        
        private PneumaticControlMode controlModeField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public RampControl Temperature {
            get {
                return this.temperatureField;
            }
            set {
                this.temperatureField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public RampControl Pressure {
            get {
                return this.pressureField;
            }
            set {
                this.pressureField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public CryoControl Cryo {
            get {
                return this.cryoField;
            }
            set {
                this.cryoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public InletGasSaverControl GasSaver {
            get {
                return this.gasSaverField;
            }
            set {
                this.gasSaverField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public InletMethodSetpointsOperation Operation {
            get {
                return this.operationField;
            }
            set {
                this.operationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public InletMethodSetpointsPostRun PostRun {
            get {
                return this.postRunField;
            }
            set {
                this.postRunField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool COCTrackOven {
            get {
                return this.cOCTrackOvenField;
            }
            set {
                this.cOCTrackOvenField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double SeptumPurgeFlow {
            get {
                return this.septumPurgeFlowField;
            }
            set {
                this.septumPurgeFlowField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public OnOffState SeptumPurgeState {
            get {
                return this.septumPurgeStateField;
            }
            set {
                this.septumPurgeStateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool SeptumPurgeSwitching {
            get {
                return this.septumPurgeSwitchingField;
            }
            set {
                this.septumPurgeSwitchingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double SeptumPurgeSwitchTime {
            get {
                return this.septumPurgeSwitchTimeField;
            }
            set {
                this.septumPurgeSwitchTimeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double TotalFlow {
            get {
                return this.totalFlowField;
            }
            set {
                this.totalFlowField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public OnOffState TotalFlowState {
            get {
                return this.totalFlowStateField;
            }
            set {
                this.totalFlowStateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public PneumaticControlMode ControlMode {
            get {
                return this.controlModeField;
            }
            set {
                this.controlModeField = value;
            }
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.SerializableAttribute()]
    public class RampControl {
        
        private RampSpec[] rampField;
        
        private OnOffState stateField;
        
        private double initialHoldTimeField;
        
        private double initialValueField;
        
        private double postRunValueField;
        
        [System.Xml.Serialization.XmlElementAttribute("Ramp", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public RampSpec[] Ramp {
            get {
                return this.rampField;
            }
            set {
                this.rampField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public OnOffState State {
            get {
                return this.stateField;
            }
            set {
                this.stateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double InitialHoldTime {
            get {
                return this.initialHoldTimeField;
            }
            set {
                this.initialHoldTimeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double InitialValue {
            get {
                return this.initialValueField;
            }
            set {
                this.initialValueField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double PostRunValue {
            get {
                return this.postRunValueField;
            }
            set {
                this.postRunValueField = value;
            }
        }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.SerializableAttribute()]
    public class RampSpec {
        
        private double rateField;
        
        private double nextField;
        
        private double holdTimeField;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double Rate {
            get {
                return this.rateField;
            }
            set {
                this.rateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double Next {
            get {
                return this.nextField;
            }
            set {
                this.nextField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double HoldTime {
            get {
                return this.holdTimeField;
            }
            set {
                this.holdTimeField = value;
            }
        }
    }
}
