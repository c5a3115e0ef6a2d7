// Stand-in for the DevExpress XPO library (sessions, units of work, persistent base classes), written from its callers in this tree.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using DevExpress.Xpo.DB;

namespace DevExpress.Xpo
{
    /// <summary>Loads and stores persistent objects; keeps one object per row (identity map).</summary>
    public class Session : IDisposable
    {
        public static Session DefaultSession => XpoDefault.Session;

        IDataLayer layer;
        bool ownLayer;
        readonly Dictionary<Type, Dictionary<object, XPBaseObject>> map = new Dictionary<Type, Dictionary<object, XPBaseObject>>();
        internal readonly List<XPBaseObject> Pending = new List<XPBaseObject>();
        internal readonly List<XPBaseObject> Deleted = new List<XPBaseObject>();
        [ThreadStatic] internal static bool LoadingNow;
        internal event Action<XPBaseObject> ObjectDeleted;

        public Session() { }
        public Session(IDataLayer layer) { this.layer = layer; }

        public string ConnectionString { get; set; }
        public AutoCreateOption AutoCreateOption { get; set; } = AutoCreateOption.DatabaseAndSchema;

        public IDataLayer DataLayer
        {
            get
            {
                if (layer != null) return layer;
                if (!string.IsNullOrEmpty(ConnectionString)) { ownLayer = true; return layer = XpoDefault.GetDataLayer(ConnectionString, AutoCreateOption); }
                if (XpoDefault.DataLayer != null) return layer = XpoDefault.DataLayer;
                if (!string.IsNullOrEmpty(XpoDefault.ConnectionString)) { ownLayer = true; return layer = XpoDefault.GetDataLayer(XpoDefault.ConnectionString, AutoCreateOption); }
                throw new InvalidOperationException("The session has no data layer and no connection string.");
            }
        }
        public bool IsConnected => layer != null && !((SimpleDataLayer)layer).IsDisposed;
        public void Connect() { var _ = DataLayer; }
        public void Connect(IDataLayer dataLayer)
        {
            if (!ReferenceEquals(layer, dataLayer)) DropIdentityMap();
            layer = dataLayer;
            ownLayer = false;
        }
        public void Disconnect()
        {
            if (ownLayer) layer?.Dispose();
            layer = null;
            ownLayer = false;
        }
        public virtual void Dispose()
        {
            Disconnect();
            DropIdentityMap();
            Pending.Clear();
            Deleted.Clear();
        }
        /// <summary>Forgets loaded objects: later loads build new objects from the database.</summary>
        public void DropIdentityMap() => map.Clear();

        SQLiteConnectionProvider Provider => ((SimpleDataLayer)DataLayer).Store;

        protected virtual bool Deferred => false;
        public virtual NestedUnitOfWork BeginNestedUnitOfWork() => new NestedUnitOfWork(this);

        // ---- tracking ----
        internal void Track(XPBaseObject o) { if (!Pending.Contains(o)) Pending.Add(o); }

        public virtual void Save(XPBaseObject o)
        {
            if (Deferred) Track(o);
            else lock (Provider.Sync) SaveNow(o);
        }
        public void Delete(object theObject) => Delete((XPBaseObject)theObject);
        public virtual void Delete(XPBaseObject o)
        {
            if (o.IsDeleted) return;
            o.CallDeleting();
            var m = ClassMap.Get(o.GetType());
            foreach (var c in m.Collections.Where(c => c.Aggregated))
                foreach (XPBaseObject child in o.GetAssociation(c).Cast<XPBaseObject>().ToList())
                    Delete(child);
            o.IsDeleted = true;
            Pending.Remove(o);
            if (Deferred) Deleted.Add(o);
            else lock (Provider.Sync) DeleteNow(o);
            ObjectDeleted?.Invoke(o);
        }

        internal void SaveNow(XPBaseObject o)
        {
            if (o.IsDeleted) return;
            o.CallSaving();
            var m = ClassMap.Get(o.GetType());
            foreach (var r in m.Members.Where(x => x.IsRef))
                if (r.Get(o) is XPBaseObject target && target.IsNewObject && !target.IsDeleted)
                    target.Session.SaveNow(target);
            var values = m.Members.Select(x => x.ToDb(x.Get(o))).ToArray();
            var p = Provider;
            if (o.IsNewObject)
            {
                var key = p.Insert(m, values);
                if (m.Key.AutoKey) m.Key.Set(o, Member.FromStore(key, m.Key.Type));
                o.IsNewObject = false;
            }
            else p.Update(m, values, o.StoredKey);
            Forget(o);
            o.StoredKey = values[0];
            Map(m.Type)[o.StoredKey] = o;
            Pending.Remove(o);
            o.CallSaved();
        }

        internal void DeleteNow(XPBaseObject o)
        {
            var m = ClassMap.Get(o.GetType());
            // The row is removed at once. For XPCustomObject and XPObject, XPO instead marks the
            // row through GCRecord and leaves it in the table.
            if (!o.IsNewObject) Provider.Delete(m, o.StoredKey);
            Forget(o);
            o.CallDeleted();
        }

        void Forget(XPBaseObject o)
        {
            if (o.StoredKey != null && map.TryGetValue(o.GetType(), out var d) && d.TryGetValue(o.StoredKey, out var x) && x == o) d.Remove(o.StoredKey);
        }
        Dictionary<object, XPBaseObject> Map(Type t)
        {
            if (!map.TryGetValue(t, out var d)) map[t] = d = new Dictionary<object, XPBaseObject>();
            return d;
        }

        // ---- loading ----
        internal List<XPBaseObject> Query(Type t, IList<KeyValuePair<Member, object>> where)
        {
            var m = ClassMap.Get(t);
            var p = Provider;
            lock (p.Sync)
                return p.Select(m, where).Select(r => Materialize(m, r)).Where(o => o != null && !o.IsDeleted).ToList();
        }

        public T GetObjectByKey<T>(object key) where T : XPBaseObject => (T)GetObjectByKey(typeof(T), key);
        public object GetObjectByKey(Type t, object key)
        {
            if (key == null) return null;
            var m = ClassMap.Get(t);
            key = m.Key.ToDb(Member.FromStore(key, m.Key.StoreType));
            if (Map(t).TryGetValue(key, out var o)) return o.IsDeleted ? null : o;
            return Query(t, new[] { new KeyValuePair<Member, object>(m.Key, m.Key.FromDb(key)) }).FirstOrDefault();
        }

        XPBaseObject Materialize(ClassMap m, object[] row)
        {
            var d = Map(m.Type);
            var storedKey = m.Key.ToDb(m.Key.FromDb(row[0]));
            if (d.TryGetValue(storedKey, out var o))
            {
                // Known object: refresh it from the row unless it carries unsaved changes.
                if (o.IsDeleted || Pending.Contains(o)) return o;
            }
            else
            {
                LoadingNow = true;
                try
                {
                    var ctor = m.Type.GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(Session) }, null);
                    o = (XPBaseObject)(ctor != null ? ctor.Invoke(new object[] { this }) : Activator.CreateInstance(m.Type, true));
                }
                finally { LoadingNow = false; }
                o.Session = this;
                o.IsNewObject = false;
                o.StoredKey = storedKey;
                d[storedKey] = o;
            }
            o.IsLoading = true;
            try
            {
                for (int i = 0; i < row.Length; i++)
                {
                    var x = m.Members[i];
                    var v = x.FromDb(row[i]);
                    x.Set(o, x.IsRef ? GetObjectByKey(x.Type, v) : v);
                }
            }
            finally { o.IsLoading = false; }
            o.CallLoaded();
            return o;
        }
    }

    /// <summary>Session whose saves and deletes wait for CommitChanges.</summary>
    public class UnitOfWork : Session
    {
        public UnitOfWork() { }
        public UnitOfWork(IDataLayer layer) : base(layer) { }
        protected override bool Deferred => true;

        public virtual void CommitChanges()
        {
            var p = ((SimpleDataLayer)DataLayer).Store;
            lock (p.Sync)
                using (var tx = p.Connection.BeginTransaction())
                {
                    while (Pending.Count > 0) SaveNow(Pending[0]);
                    foreach (var o in Deleted.ToList()) DeleteNow(o);
                    Deleted.Clear();
                    tx.Commit();
                }
        }
        public void RollbackTransaction() { Pending.Clear(); Deleted.Clear(); DropIdentityMap(); }
        public override void Dispose() { Pending.Clear(); Deleted.Clear(); base.Dispose(); }
    }

    /// <summary>Unit of work started from a session; it works on the parent's data layer and commits to it.</summary>
    public class NestedUnitOfWork : UnitOfWork
    {
        /// <summary>
        /// This unit of work reads from and commits straight to the parent's data layer. In XPO a
        /// nested unit of work holds its own copies of the parent's objects, and its CommitChanges
        /// passes the changes to the parent session, not to the database.
        /// </summary>
        internal NestedUnitOfWork(Session parent) : base(parent.DataLayer) { Parent = parent; }
        public Session Parent { get; }
    }

    /// <summary>Base of persistent classes.</summary>
    [NonPersistent]
    public abstract class XPBaseObject : IXPSimpleObject, INotifyPropertyChanged
    {
        Dictionary<string, XPBaseCollection> collections;

        protected XPBaseObject() : this(XpoDefault.Session) { }
        protected XPBaseObject(Session session)
        {
            Session = session ?? XpoDefault.Session;
            if (Session.LoadingNow) return;
            IsNewObject = true;
            Session.Track(this);
            AfterConstruction();
        }

        [Browsable(false)] public Session Session { get; internal set; }
        [Browsable(false)] public bool IsLoading { get; internal set; }
        [Browsable(false)] public bool IsDeleted { get; internal set; }
        internal bool IsNewObject;
        internal object StoredKey;
        internal object KeyValue { get { var k = ClassMap.Get(GetType()).Key; return k.ToDb(k.Get(this)); } }

        public event PropertyChangedEventHandler PropertyChanged;

        public virtual void AfterConstruction() { }
        protected virtual void OnSaving() { }
        protected virtual void OnSaved() { }
        protected virtual void OnDeleting() { }
        protected virtual void OnDeleted() { }
        protected virtual void OnLoaded() { }
        protected virtual void OnChanged(string propertyName, object oldValue, object newValue)
            => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        internal void CallSaving() => OnSaving();
        internal void CallSaved() => OnSaved();
        internal void CallDeleting() => OnDeleting();
        internal void CallDeleted() => OnDeleted();
        internal void CallLoaded() => OnLoaded();

        public void Save() => Session.Save(this);
        public void Delete() => Session.Delete(this);

        protected bool SetPropertyValue<T>(string propertyName, ref T propertyValueHolder, T newValue)
        {
            if (EqualityComparer<T>.Default.Equals(propertyValueHolder, newValue)) return false;
            var old = propertyValueHolder;
            propertyValueHolder = newValue;
            if (IsLoading || Session.LoadingNow) return true;
            // Keep loaded association collections of the old and new owner in step.
            if (old is XPBaseObject was) was.SyncCollection(this, propertyName, false);
            if (newValue is XPBaseObject now) now.SyncCollection(this, propertyName, true);
            Session.Track(this);
            OnChanged(propertyName, old, newValue);
            return true;
        }
        protected bool SetPropertyValue(string propertyName, object newValue)
        {
            // This overload assigns through the property's own setter. In XPO it stores the value
            // in the object's internal value store, which GetPropertyValue reads back.
            var p = GetType().GetProperty(propertyName);
            if (Equals(p.GetValue(this, null), newValue)) return false;
            p.SetValue(this, newValue, null);
            return true;
        }

        void SyncCollection(XPBaseObject child, string refName, bool add)
        {
            if (collections == null) return;
            foreach (var c in collections.Values.OfType<IAssociationList>())
                if (c.Member.ElementType.IsInstanceOfType(child) && c.Member.Back.Name == refName) c.Sync(child, add);
        }

        internal XPBaseCollection GetAssociation(CollectionMember c)
        {
            if (collections == null) collections = new Dictionary<string, XPBaseCollection>();
            if (!collections.TryGetValue(c.Name, out var x))
                collections[c.Name] = x = (XPBaseCollection)Activator.CreateInstance(typeof(XPCollection<>).MakeGenericType(c.ElementType),
                    BindingFlags.NonPublic | BindingFlags.Instance, null, new object[] { this, c }, null);
            return x;
        }

        /// <summary>The objects of an association ([Association] collection property named propertyName).</summary>
        protected XPCollection<T> GetCollection<T>(string propertyName) where T : XPBaseObject
        {
            var c = ClassMap.Get(GetType()).Collections.FirstOrDefault(x => x.Name == propertyName)
                ?? throw new InvalidOperationException("No association collection " + propertyName + " in " + GetType().Name);
            return (XPCollection<T>)GetAssociation(c);
        }
    }

    public interface IXPSimpleObject
    {
        Session Session { get; }
    }

    [NonPersistent] public abstract class XPCustomObject : XPBaseObject
    {
        protected XPCustomObject() { }
        protected XPCustomObject(Session session) : base(session) { }
    }
    [NonPersistent] public abstract class XPLiteObject : XPBaseObject
    {
        protected XPLiteObject() { }
        protected XPLiteObject(Session session) : base(session) { }
    }
    /// <summary>Persistent object with an auto-generated integer key Oid.</summary>
    [NonPersistent] public abstract class XPObject : XPCustomObject
    {
        int oid;
        protected XPObject() { }
        protected XPObject(Session session) : base(session) { }
        [Key(true)]
        public int Oid { get => oid; set => SetPropertyValue("Oid", ref oid, value); }
    }
}
