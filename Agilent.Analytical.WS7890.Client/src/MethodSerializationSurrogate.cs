using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Agilent.Analytical.WS7890.Client
{
    /// <summary>
    /// Custom serialization surrogate for the Method class.
    /// This class gains control over the serializatin logic for the Method class
    /// and all types derived from it.
    /// </summary>
	public class MethodSerializationSurrogate : ISerializationSurrogate
    {
        #region ISerializationSurrogate Members

        /// <summary>
        /// Serializes an Agilent.Analytical.WS7890.Client.Method object.
        /// </summary>
        /// <param name="obj">The object to serialize.</param>
        /// <param name="info">The SerializationInfo to populate with data.</param>
        /// <param name="context">The destination of the serialization.</param>
		public void GetObjectData(object obj, SerializationInfo info, StreamingContext context)
        {
            // A non-Method argument writes nothing to info, so a later SetObjectData finds no
            // entries and builds an empty Method.
            Method m = obj as Method;
            if (m != null)
            {
                // These entry names must match the ones read back in SetObjectData.
                SerializationHelper<CounterEnable>.SetValue(info, "counterField", m.Counter);
                SerializationHelper<MethodGC>.SetValue(info, "gcField", m.GC);
                SerializationHelper<ALSControl>.SetValue(info, "samplerField", m.Sampler);
            }
        }

        /// <summary>
        /// Initializes an existing Agilent.Analytical.WS7890.Client.Method object
        /// from a SerializationInfo.
        /// </summary>
        /// <param name="obj">An uninitialized Agilent.Analytical.WS7890.Client.Method object.</param>
        /// <param name="info">The SerializationInfo to populate.</param>
        /// <param name="context">The context of the deserialization.</param>
        /// <param name="selector">A surrogate selector to use next.</param>
        /// <returns>A Method object.</returns>
		public object SetObjectData(object obj, SerializationInfo info, StreamingContext context, ISurrogateSelector selector)
        {
            CounterEnable[] counter;
            // The TryGetValue results are ignored; a missing entry leaves counter and gc at their
            // out defaults, which are then assigned to the new Method.
            SerializationHelper<CounterEnable>.TryGetValue(info, "counterField", out counter);
            
            MethodGC gc;
            SerializationHelper<MethodGC>.TryGetValue(info, "gcField", out gc);

            // The sampler is read as object and cast, so a stored value of another type becomes
            // null.
            ALSControl sampler = info.GetValue("samplerField", typeof(object)) as ALSControl;

            // Return a configured object.
            Method m = new Method();
            // A new Method is returned rather than filling obj, so the formatter uses this
            // returned instance.
            m.Counter = counter;
            m.GC = gc;
            m.Sampler = sampler;

            return m;
        }

        #endregion
    }
}
