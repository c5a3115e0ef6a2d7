/*
 * Wraps a license key object that lives in the assembly loaded by RealAgCLRUtil.RealUtil, and
 * forwards its members to that object through reflection. The constructor looks up the wrapped
 * type by name and builds an instance from the key string. After that, each member reads, writes
 * or invokes the member of the same name on that instance, using _keyType. The Level, Context and
 * Expiration getters unwrap a TargetInvocationException when its inner exception is an
 * ArgumentException, so callers get that ArgumentException directly. If construction fails, the
 * caller gets an InvalidLicenseKeyException.
 */
namespace Agilent.Analytical.Security
{
    using System;
    using System.Globalization;
    using System.Reflection;
    using System.Xml.Serialization;

    [Serializable]
    public class AgLicenseKey
    {
        /// <summary>
        /// Instance of the wrapped key type, which every instance member reads, writes or invokes.
        /// </summary>
        private object _key;
        /// <summary>
        /// Found by name with throwOnError false, so it is null if the loaded assembly has no type
        /// of that name.
        /// </summary>
        private Type _keyType;

        public AgLicenseKey(string s)
        {
            try
            {
                // The arguments are the type name, throwOnError false and ignoreCase false.
                _keyType = RealAgCLRUtil.RealUtil.GetType("Agilent.Analytical.Security.AgLicenseKey", false, false);

                // Passes s as the only constructor argument, so the wrapped type needs a
                // constructor that takes one string.
                _key = RealAgCLRUtil.RealUtil.CreateInstance("Agilent.Analytical.Security.AgLicenseKey", //strTypeName
                                               false,                                      // ignoreCase
                                               BindingFlags.CreateInstance,                // bindingAttr
                                               null,                                       // binder
                                               new object[] { s },                         // args
                                               CultureInfo.CurrentCulture,                 // culture
                                               null);                                      // activationAttributes
            }
            catch (Exception e)
            {
                _key = null;
                _keyType = null;
                // Any failure, including a TargetInvocationException from the wrapped constructor,
                // becomes an InvalidLicenseKeyException built from the caught exception's inner
                // exception. That way the wrapped constructor's own error supplies the message.
                throw new InvalidLicenseKeyException(e.InnerException);
            }
        }
                                     
        public override string ToString()
        {
            // Calls the wrapped instance's ToString, so the text comes from the wrapped key, not
            // from this wrapper.
            MethodInfo m = _keyType.GetMethod("ToString");
            object o = m.Invoke(_key, null);
            return ((string) o);
        }


        // this is a compatibility shim so we report the same exceptions as the real code (an
        // arg exception instead of a target invocation exception)
        [XmlIgnore]
        public short Level
        {
            get
            {
                try
                {
                    PropertyInfo p = _keyType.GetProperty("Level");

                    return ((short) p.GetValue(_key, null));
                }
                catch (TargetInvocationException t)
                {
                    // Only an inner exception whose type is exactly ArgumentException is
                    // unwrapped; a subclass does not match. Any other failure propagates as the
                    // TargetInvocationException.
                    if (t.InnerException != null && t.InnerException.GetType() == typeof (ArgumentException))
                    {
                        throw t.InnerException;
                    }
                    throw t;
                }
            }
            set
            {
                PropertyInfo p = _keyType.GetProperty("Level");

                // The setter has no unwrapping, so a failure in the wrapped setter arrives as a
                // TargetInvocationException.
                p.SetValue(_key, value, null);
            }
        }

        // this is a compatibility shim so we report the same exceptions as the real code (an
        // arg exception instead of a target invocation exception)
        [XmlIgnore]
        public virtual int Context
        {
            get
            {
                try
                {
                    PropertyInfo p = _keyType.GetProperty("Context");

                    // The wrapped property must yield a boxed int for this unboxing cast to
                    // succeed.
                    return ((int) p.GetValue(_key, null));
                }
                catch (TargetInvocationException t)
                {
                    if (t.InnerException != null && t.InnerException.GetType() == typeof (ArgumentException))
                    {
                        throw t.InnerException;
                    }
                    throw t;
                }
            }
            set
            {
                PropertyInfo p =  _keyType.GetProperty("Context");

                p.SetValue(_key, value, null);
            }
        }

        // this is a compatibility shim so we report the same exceptions as the real code (an
        // arg exception instead of a target invocation exception)
        [XmlIgnore]
        public virtual ValueType Expiration {
            get {
                try
                {
                    PropertyInfo p = _keyType.GetProperty("Expiration");

                    // Returns the wrapped value boxed as ValueType; its concrete type is whatever
                    // the wrapped property gives back.
                    return ((ValueType) p.GetValue(_key, null));
                }
                catch (TargetInvocationException t)
                {
                    if (t.InnerException != null && t.InnerException.GetType() == typeof (ArgumentException))
                    {
                        throw t.InnerException;
                    }
                    throw t;
                }
            }
            set {
                PropertyInfo p =  _keyType.GetProperty("Expiration");

                p.SetValue(_key, value, null);
            }
        }

        public bool MatchesContext(int p)
        {
            // Goes through the Context getter, so an unwrapped ArgumentException also reaches
            // callers of this method. For example, if the wrapped Context is 5, then
            // MatchesContext(5) returns true and MatchesContext(6) returns false.
            return Context == p;
        }

        [XmlIgnore]
        public virtual bool HasAlternateSemantics
        {
            get
            {
                // This getter and the getters below forward failures without unwrapping them.
                PropertyInfo p = _keyType.GetProperty("HasAlternateSemantics");

                return ((bool) p.GetValue(_key, null));
            }
            set
            {
                PropertyInfo p = _keyType.GetProperty("HasAlternateSemantics");

                p.SetValue(_key, value, null);
            }
        }

        [XmlIgnore]
        public virtual short ID
        {
            get
            {
                PropertyInfo p = _keyType.GetProperty("ID");

                return ((short) p.GetValue(_key, null));
            }
            set
            {
                PropertyInfo p = _keyType.GetProperty("ID");

                p.SetValue(_key, value, null);
            }
        }

        public virtual string Key
        {
            get
            {
                PropertyInfo p = _keyType.GetProperty("Key");

                return ((string) p.GetValue(_key, null));
            }
            set
            {
                PropertyInfo p = _keyType.GetProperty("Key");

                 p.SetValue(_key, value, null);
            }
        }

        /// <summary>
        /// Read-only here: only the wrapped getter is exposed.
        /// </summary>
        public virtual bool Valid {
            get {
                PropertyInfo p = _keyType.GetProperty("Valid");

                return ((bool) p.GetValue(_key, null));
            }
        }

        public static int Alder32Hash(string ctx)
        {
            // Needs no instance, because it resolves the wrapped type again on each call.
            Type wrapped_type = RealAgCLRUtil.RealUtil.GetType("Agilent.Analytical.Security.AgLicenseKey", false, false);
            if (wrapped_type != null)
            {
                // Asks for exactly a public static overload that takes a single string, so no
                // other overload can be picked.
                MethodInfo m = wrapped_type.GetMethod("Alder32Hash", BindingFlags.Static | BindingFlags.Public, null, new Type[] { typeof(string) }, null);
                object o = m.Invoke(null, new object[] { ctx });
                return (int) o;
            }
            else
            {
                // Returns 0 instead of throwing when the loaded assembly has no wrapped type.
                return 0;
            }
        }
    }
}
