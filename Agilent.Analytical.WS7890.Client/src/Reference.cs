using System;
using System.Collections.Generic;

namespace Agilent.Analytical.WS7890.Client {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GetMfgLabelCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        
        internal GetMfgLabelCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public GetMfgLabelResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((GetMfgLabelResponse)(this.results[0]));
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GetLabelsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        
        internal GetLabelsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public CpfLabel[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((CpfLabel[])(this.results[0]));
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GetManufacturingDateCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        
        internal GetManufacturingDateCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public ManufacturingResponseArgs Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ManufacturingResponseArgs)(this.results[0]));
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GetGasIDVoltageCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        
        internal GetGasIDVoltageCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public double Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((double)(this.results[0]));
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GetAlsLogCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        
        internal GetAlsLogCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public AlsLogEntry[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((AlsLogEntry[])(this.results[0]));
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GetColCompInfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        
        internal GetColCompInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public ColCompInfoEntryColCompEntry[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ColCompInfoEntryColCompEntry[])(this.results[0]));
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GetCounterConfigurationCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        
        internal GetCounterConfigurationCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public CounterInfo[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((CounterInfo[])(this.results[0]));
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GetCounterStatusCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        
        internal GetCounterStatusCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public CounterStatus[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((CounterStatus[])(this.results[0]));
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GetServiceStateCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        
        internal GetServiceStateCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public DataSample[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((DataSample[])(this.results[0]));
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GetStatusEventsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        
        internal GetStatusEventsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public EventUnion[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((EventUnion[])(this.results[0]));
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SubscribeToStatusCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        
        internal SubscribeToStatusCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public Status Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((Status)(this.results[0]));
            }
        }
    }

    public class SerializationHelper<TBase>
    {
        private static System.Diagnostics.TraceSource Trace = new System.Diagnostics.TraceSource("Agilent.Analytical.WS7890.Client.SerializationHelper");

        public static bool TryGetValue(System.Runtime.Serialization.SerializationInfo info, string name, out TBase value)
        {
            try
            {
                if (typeof(System.Enum).IsAssignableFrom(typeof(TBase)))
                {
                    object iConverted = info.GetValue(name, typeof(object));
                    if (null != iConverted)
                    {
                        if (typeof(TBase).IsAssignableFrom(iConverted.GetType()))
                        {
                            value = (TBase)iConverted;
                        }
                        else if (typeof(int).IsAssignableFrom(iConverted.GetType()))
                        {
                            value = (TBase)System.Enum.ToObject(typeof(TBase), iConverted);
                        }
                        else
                        {
                            value = (TBase)System.Enum.Parse(typeof(TBase), iConverted.ToString());
                        }
                    }
                    else { value = default(TBase); }
                }
                else
                {
                    value = (TBase)info.GetValue(name, typeof(TBase));
                }
                return true;
            }
            catch (System.Exception e)
            {
                Trace.TraceEvent(System.Diagnostics.TraceEventType.Error, (int)0,
                    "Cannot deserialize {0} from {1} --> {2}", typeof(TBase).FullName, name, e);
                value = default(TBase);
                return false;
            }
        }

        public static bool TryGetValue(System.Runtime.Serialization.SerializationInfo info, string name, Type type, out Enum value)
        {
            try
            {
                object iConverted = info.GetValue(name, typeof(object));
                if (null != iConverted)
                {
                    if (typeof(int).IsAssignableFrom(iConverted.GetType()))
                    {
                        value = (Enum)System.Enum.ToObject(type, iConverted);
                    }
                    else
                    {
                        value = (Enum)Enum.Parse(type, iConverted.ToString());
                    }
                }
                else { value = (Enum)System.Enum.ToObject(type, 0); }                
                return true;
            }
            catch (System.Exception e)
            {
                Trace.TraceEvent(System.Diagnostics.TraceEventType.Error, (int)0,
                    "Cannot deserialize {0} from {1} --> {2}", typeof(TBase).FullName, name, e);
                value = (Enum)System.Enum.ToObject(type,0);
                return false;
            }
        }

        public static bool TryGetValue(System.Runtime.Serialization.SerializationInfo info, string name, out List<TBase> value)
        {
            try
            {
                value = (List<TBase>)info.GetValue(name, typeof(List<TBase>));
                return true;
            }
            catch (System.Exception e)
            {
                Trace.TraceEvent(System.Diagnostics.TraceEventType.Error, (int)0,
                    "Cannot deserialize {0} from {1} --> {2}", typeof(TBase).FullName, name, e);
                value = null;
                return false;
            }
        }

        public static bool TryGetValue(System.Runtime.Serialization.SerializationInfo info, string name, out TBase[] value)
        {
            try
            {
                value = (TBase[])info.GetValue(name, typeof(TBase[]));
                return true;
            }
            catch (System.Exception e)
            {
                Trace.TraceEvent(System.Diagnostics.TraceEventType.Error, (int)0,
                    "Cannot deserialize {0} from {1} --> {2}", typeof(TBase).FullName, name, e);
                value = null;
                return false;
            }
        }

        public static bool TryGetValue(System.Runtime.Serialization.SerializationInfo info, string name, out Uri value)
        {
            try
            {
                object strValue = info.GetValue(name, typeof(object));
                value = null;
                if (null != strValue)
                {
                    value = new Uri(strValue.ToString());
                }
                return true;
            }
            catch (System.Exception e)
            {
                Trace.TraceEvent(System.Diagnostics.TraceEventType.Error, (int)0,
                    "Cannot deserialize {0} from {1} --> {2}", typeof(TBase).FullName, name, e);
                value = null;
                return false;
            }
        }

        public static void SetValue(System.Runtime.Serialization.SerializationInfo info, string name, object value)
        {
            if (null != value) info.AddValue(name, value);
        }
    }
}
