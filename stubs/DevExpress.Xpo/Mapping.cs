// Stand-in for the DevExpress XPO library (class-to-table mapping, dictionary, value converter), written from its callers in this tree.
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using DevExpress.Xpo.Metadata;

namespace DevExpress.Xpo.Metadata
{
    public abstract class XPDictionary
    {
        /// <summary>Builds the mapping of every persistent class found in the assemblies.</summary>
        public void CollectClassInfos(params Assembly[] assemblies)
        {
            foreach (var a in assemblies)
            {
                Type[] types;
                try { types = a.GetTypes(); } catch (ReflectionTypeLoadException e) { types = e.Types.Where(t => t != null).ToArray(); }
                foreach (var t in types)
                    if (typeof(XPBaseObject).IsAssignableFrom(t) && !t.IsAbstract && !t.ContainsGenericParameters && ClassMap.HasTable(t))
                        ClassMap.Get(t);
            }
        }
    }
    public class ReflectionDictionary : XPDictionary { }

    public abstract class ValueConverter
    {
        public abstract object ConvertFromStorageType(object value);
        public abstract object ConvertToStorageType(object value);
        public abstract Type StorageType { get; }
    }
}

namespace DevExpress.Xpo
{
    /// <summary>One persistent member: property, backing field, column.</summary>
    internal sealed class Member
    {
        public string Name, Column, DbType;
        public PropertyInfo Prop;
        public FieldInfo Field;
        public Type Type;
        public bool IsRef, AutoKey, Unique, Indexed;
        public ValueConverter Conv;
        public string Association;

        public object Get(object o) => Field != null ? Field.GetValue(o) : Prop.GetValue(o, null);
        public void Set(object o, object v)
        {
            if (Field != null) Field.SetValue(o, v);
            else Prop.SetValue(o, v, null);
        }
        public Type StoreType => Conv != null ? Conv.StorageType : IsRef ? ClassMap.Get(Type).Key.StoreType : Type;

        public string SqlType
        {
            get
            {
                var t = Nullable.GetUnderlyingType(StoreType) ?? StoreType;
                if (t == typeof(string) || t == typeof(DateTime) || t == typeof(Guid) || t == typeof(char)) return "TEXT";
                if (t == typeof(double) || t == typeof(float) || t == typeof(decimal)) return "REAL";
                if (t == typeof(byte[])) return "BLOB";
                return "INTEGER";
            }
        }

        /// <summary>Value as written to SQLite.</summary>
        public object ToDb(object v)
        {
            if (IsRef) return v == null ? null : ((XPBaseObject)v).KeyValue;
            if (Conv != null) v = Conv.ConvertToStorageType(v);
            return ToStore(v);
        }
        internal static object ToStore(object v)
        {
            switch (v)
            {
                case null: return null;
                case DateTime d: return d.ToString("yyyy-MM-dd HH:mm:ss.fffffff", CultureInfo.InvariantCulture);
                case bool b: return b ? 1L : 0L;
                case Enum e: return Convert.ToInt64(e, CultureInfo.InvariantCulture);
                case Guid g: return g.ToString();
                case char c: return c.ToString();
                default: return v;
            }
        }

        /// <summary>Value read from SQLite, in the member's type (reference members: the key value).</summary>
        public object FromDb(object v)
        {
            var t = StoreType;
            v = FromStore(v, t);
            return Conv != null ? Conv.ConvertFromStorageType(v) : v;
        }
        internal static object FromStore(object v, Type t)
        {
            var u = Nullable.GetUnderlyingType(t);
            if (v == null || v is DBNull) return u != null || !t.IsValueType ? null : Activator.CreateInstance(t);
            t = u ?? t;
            if (t.IsInstanceOfType(v)) return v;
            if (t == typeof(DateTime))
                return v is string s ? DateTime.Parse(s, CultureInfo.InvariantCulture) : new DateTime(Convert.ToInt64(v));
            if (t == typeof(bool)) return Convert.ToInt64(v, CultureInfo.InvariantCulture) != 0;
            if (t.IsEnum) return Enum.ToObject(t, Convert.ToInt64(v, CultureInfo.InvariantCulture));
            if (t == typeof(Guid)) return new Guid(v.ToString());
            if (t == typeof(char)) return v.ToString()[0];
            if (t == typeof(string)) return Convert.ToString(v, CultureInfo.InvariantCulture);
            return Convert.ChangeType(v, t, CultureInfo.InvariantCulture);
        }
    }

    /// <summary>Association collection member of a class (owner side).</summary>
    internal sealed class CollectionMember
    {
        public string Name;
        public Type ElementType;
        public bool Aggregated;
        /// <summary>The reference member in the element class that points back to the owner.</summary>
        public Member Back => ClassMap.Get(ElementType).Members.FirstOrDefault(m => m.IsRef && m.Association == Association && m.Type.IsAssignableFrom(Owner))
            ?? throw new InvalidOperationException("No reference for association '" + Association + "' in " + ElementType.Name);
        public string Association;
        public Type Owner;
    }

    /// <summary>Mapping of a persistent class: one table holding the persistent members of the class and its bases.</summary>
    internal sealed class ClassMap
    {
        static readonly ConcurrentDictionary<Type, ClassMap> maps = new ConcurrentDictionary<Type, ClassMap>();
        public static ClassMap Get(Type t) => maps.GetOrAdd(t, x => new ClassMap(x));
        public static bool HasTable(Type t) => !t.IsDefined(typeof(NonPersistentAttribute), false) && t.Assembly != typeof(ClassMap).Assembly;

        public readonly Type Type;
        public readonly string Table;
        public readonly Member Key;
        public readonly List<Member> Members = new List<Member>();
        public readonly List<CollectionMember> Collections = new List<CollectionMember>();

        static bool Storable(Type t)
        {
            t = Nullable.GetUnderlyingType(t) ?? t;
            return t.IsPrimitive || t.IsEnum || t == typeof(string) || t == typeof(DateTime) || t == typeof(decimal) || t == typeof(Guid) || t == typeof(byte[])
                || typeof(XPBaseObject).IsAssignableFrom(t);
        }

        ClassMap(Type t)
        {
            if (!HasTable(t)) throw new InvalidOperationException(t.Name + " is not a persistent class");
            Type = t;
            // Members of the class and of all its bases go into this one table. By default XPO
            // gives each persistent class in a hierarchy its own table, joined on the key.
            Table = t.GetCustomAttribute<PersistentAttribute>(false)?.MapTo ?? t.Name;
            var seen = new HashSet<string>();
            foreach (var p in t.GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (!seen.Add(p.Name) || p.GetIndexParameters().Length > 0 || !p.CanRead || p.IsDefined(typeof(NonPersistentAttribute), true)) continue;
                // Oid is the only member mapped from the base classes here. XPO also adds
                // OptimisticLockField and GCRecord columns for XPCustomObject and XPObject.
                if (p.DeclaringType.Assembly == typeof(ClassMap).Assembly && p.Name != "Oid") continue;
                var assoc = p.GetCustomAttribute<AssociationAttribute>(true);
                if (typeof(XPBaseCollection).IsAssignableFrom(p.PropertyType))
                {
                    if (assoc != null)
                        Collections.Add(new CollectionMember
                        {
                            Name = p.Name, Association = assoc.Name, Owner = t,
                            ElementType = assoc.ElementType ?? p.PropertyType.GetGenericArguments().FirstOrDefault(),
                            Aggregated = p.IsDefined(typeof(AggregatedAttribute), true)
                        });
                    continue;
                }
                var pers = p.GetCustomAttribute<PersistentAttribute>(true);
                if ((p.GetSetMethod(true) == null && pers == null) || !Storable(p.PropertyType)) continue;
                var key = p.GetCustomAttribute<KeyAttribute>(true);
                var conv = p.GetCustomAttribute<ValueConverterAttribute>(true);
                var idx = p.GetCustomAttribute<IndexedAttribute>(true);
                var m = new Member
                {
                    Name = p.Name, Prop = p, Type = p.PropertyType, Column = pers?.MapTo ?? p.Name,
                    IsRef = typeof(XPBaseObject).IsAssignableFrom(p.PropertyType), Association = assoc?.Name,
                    Conv = conv == null ? null : (ValueConverter)Activator.CreateInstance(conv.ConverterType),
                    AutoKey = key != null && key.AutoGenerate, Indexed = idx != null, Unique = idx != null && idx.Unique,
                    DbType = p.GetCustomAttribute<DbTypeAttribute>(true)?.DbColumnTypeName,
                    Field = FindField(t, p)
                };
                Members.Add(m);
                if (key != null && Key == null) Key = m;
            }
            if (Key == null) throw new InvalidOperationException("No key member in persistent class " + t.Name);
            Members.Remove(Key);
            Members.Insert(0, Key);
        }

        /// <summary>Backing field of a property (m_name, fName, _name, name), so loading and storing bypass setter/getter logic.</summary>
        static FieldInfo FindField(Type t, PropertyInfo p)
        {
            var n = p.Name.ToLowerInvariant();
            var names = new[] { "m_" + n, "f" + n, "_" + n, n, "<" + n + ">k__backingfield" };
            for (var c = t; c != null && c != typeof(object); c = c.BaseType)
                foreach (var f in c.GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly))
                    if (f.FieldType == p.PropertyType && names.Contains(f.Name.ToLowerInvariant()))
                        return f;
            return null;
        }

        public Member Find(string name) => Members.FirstOrDefault(m => m.Name == name);
    }
}
