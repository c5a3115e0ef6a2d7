// Stand-in for the DevExpress XPO library (XPCollection, XPQuery), written from its callers in this tree.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;

namespace DevExpress.Xpo
{
    internal interface IAssociationList
    {
        CollectionMember Member { get; }
        void Sync(XPBaseObject child, bool add);
    }

    /// <summary>Bindable list of persistent objects, loaded on first use.</summary>
    public abstract class XPBaseCollection : IBindingList, ITypedList, IDisposable
    {
        List<object> items;
        protected XPBaseCollection(Session session)
        {
            Session = session ?? XpoDefault.Session;
            Session.ObjectDeleted += OnDeleted;
        }
        public Session Session { get; }
        /// <summary>Semicolon-separated property paths the grid shows (e.g. "CatalogItem.PartNumber;Oid").</summary>
        public string DisplayableProperties { get; set; }
        internal abstract Type ElementType { get; }
        protected abstract IEnumerable<XPBaseObject> Fetch();

        internal List<object> Items => items ?? (items = Fetch().Cast<object>().ToList());
        public int Count => Items.Count;
        public bool IsLoaded => items != null;
        public void Load() { var _ = Items; }
        /// <summary>Reads the objects again from the database on next use.</summary>
        public void Reload()
        {
            items = null;
            ListChanged?.Invoke(this, new ListChangedEventArgs(ListChangedType.Reset, -1));
        }
        public object BaseIndexer(int index) => Items[index];
        public virtual int BaseAdd(object newObject)
        {
            if (Items.Contains(newObject)) return Items.IndexOf(newObject);
            Items.Add(newObject);
            ListChanged?.Invoke(this, new ListChangedEventArgs(ListChangedType.ItemAdded, Items.Count - 1));
            return Items.Count - 1;
        }
        /// <summary>When set, removing an object from the collection deletes it.</summary>
        public bool DeleteObjectOnRemove { get; set; }
        public virtual bool BaseRemove(object theObject)
        {
            if (!DeleteObjectOnRemove) return RemoveItem(theObject);
            Session.Delete(theObject);
            return true;
        }
        internal bool RemoveItem(object theObject)
        {
            int i = Items.IndexOf(theObject);
            if (i < 0) return false;
            Items.RemoveAt(i);
            ListChanged?.Invoke(this, new ListChangedEventArgs(ListChangedType.ItemDeleted, i));
            return true;
        }
        void OnDeleted(XPBaseObject o) { if (items != null && ElementType.IsInstanceOfType(o)) RemoveItem(o); }
        public void Dispose() => Session.ObjectDeleted -= OnDeleted;

        // IBindingList
        public event ListChangedEventHandler ListChanged;
        /// <summary>
        /// This stub has AllowNew false and AddNew throws, unlike XPO, whose collections can create
        /// a new persistent object through AddNew.
        /// </summary>
        object IBindingList.AddNew() => throw new NotSupportedException();
        bool IBindingList.AllowEdit => true;
        bool IBindingList.AllowNew => false;
        bool IBindingList.AllowRemove => true;
        bool IBindingList.IsSorted => false;
        ListSortDirection IBindingList.SortDirection => ListSortDirection.Ascending;
        PropertyDescriptor IBindingList.SortProperty => null;
        bool IBindingList.SupportsChangeNotification => true;
        bool IBindingList.SupportsSearching => false;
        bool IBindingList.SupportsSorting => false;
        void IBindingList.AddIndex(PropertyDescriptor property) { }
        void IBindingList.ApplySort(PropertyDescriptor property, ListSortDirection direction) => throw new NotSupportedException();
        int IBindingList.Find(PropertyDescriptor property, object key) => Items.FindIndex(o => Equals(property.GetValue(o), key));
        void IBindingList.RemoveIndex(PropertyDescriptor property) { }
        void IBindingList.RemoveSort() { }
        // IList
        object IList.this[int index] { get => Items[index]; set => throw new NotSupportedException(); }
        bool IList.IsFixedSize => false;
        bool IList.IsReadOnly => false;
        int IList.Add(object value) => BaseAdd(value);
        void IList.Clear() { foreach (var o in Items.ToList()) BaseRemove(o); }
        bool IList.Contains(object value) => Items.Contains(value);
        int IList.IndexOf(object value) => Items.IndexOf(value);
        void IList.Insert(int index, object value) => BaseAdd(value);
        void IList.Remove(object value) => BaseRemove(value);
        void IList.RemoveAt(int index) => BaseRemove(Items[index]);
        void ICollection.CopyTo(Array array, int index) => ((ICollection)Items).CopyTo(array, index);
        bool ICollection.IsSynchronized => false;
        object ICollection.SyncRoot => this;
        IEnumerator IEnumerable.GetEnumerator() => Items.GetEnumerator();

        // ITypedList: browsable properties of the element type, or the DisplayableProperties paths.
        public string GetListName(PropertyDescriptor[] listAccessors) => ElementType.Name;
        public PropertyDescriptorCollection GetItemProperties(PropertyDescriptor[] listAccessors)
        {
            var t = ElementType;
            string display = DisplayableProperties;
            if (listAccessors != null && listAccessors.Length > 0)
            {
                var last = listAccessors[listAccessors.Length - 1].PropertyType;
                t = last.IsGenericType ? last.GetGenericArguments()[0] : last;
                display = null;
            }
            return Properties(t, display);
        }
        internal static PropertyDescriptorCollection Properties(Type t, string display)
        {
            var all = TypeDescriptor.GetProperties(t);
            if (string.IsNullOrEmpty(display))
                return new PropertyDescriptorCollection(all.Cast<PropertyDescriptor>().Where(p => p.IsBrowsable).ToArray());
            var list = new List<PropertyDescriptor>();
            foreach (var path in display.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                var parts = path.Trim().Split('.');
                var chain = new List<PropertyDescriptor>();
                var pt = t;
                foreach (var part in parts)
                {
                    var pd = TypeDescriptor.GetProperties(pt)[part];
                    if (pd == null) { chain = null; break; }
                    chain.Add(pd);
                    pt = pd.PropertyType;
                }
                if (chain != null) list.Add(chain.Count == 1 ? chain[0] : new PathDescriptor(path.Trim(), chain));
            }
            return new PropertyDescriptorCollection(list.ToArray());
        }

        /// <summary>Read-only descriptor of a dotted property path.</summary>
        sealed class PathDescriptor : PropertyDescriptor
        {
            readonly List<PropertyDescriptor> chain;
            public PathDescriptor(string name, List<PropertyDescriptor> chain) : base(name, null) { this.chain = chain; }
            public override string DisplayName => chain[chain.Count - 1].DisplayName;
            public override Type ComponentType => chain[0].ComponentType;
            public override bool IsReadOnly => true;
            public override Type PropertyType => chain[chain.Count - 1].PropertyType;
            public override bool CanResetValue(object component) => false;
            public override object GetValue(object component)
            {
                foreach (var p in chain) { if (component == null) return null; component = p.GetValue(component); }
                return component;
            }
            public override void ResetValue(object component) { }
            public override void SetValue(object component, object value) => throw new NotSupportedException();
            public override bool ShouldSerializeValue(object component) => false;
        }
    }

    /// <summary>All persistent objects of T in a session, or the objects of one association of an owner.</summary>
    public class XPCollection<T> : XPBaseCollection, IList<T>, IAssociationList where T : XPBaseObject
    {
        readonly XPBaseObject owner;
        readonly CollectionMember assoc;

        public XPCollection() : this(XpoDefault.Session) { }
        public XPCollection(Session session) : base(session) { }
        internal XPCollection(XPBaseObject owner, CollectionMember member) : base(owner.Session) { this.owner = owner; assoc = member; }

        internal override Type ElementType => typeof(T);
        CollectionMember IAssociationList.Member => assoc;

        protected override IEnumerable<XPBaseObject> Fetch()
        {
            if (assoc == null) return Session.Query(typeof(T), null);
            if (owner.IsNewObject) return Enumerable.Empty<XPBaseObject>();
            var back = assoc.Back;
            return Session.Query(typeof(T), new[] { new KeyValuePair<Member, object>(back, owner) })
                .Where(o => back.Get(o) == owner);
        }

        void IAssociationList.Sync(XPBaseObject child, bool add)
        {
            if (!IsLoaded) return;
            if (add) base.BaseAdd(child); else RemoveItem(child);
        }
        public override int BaseAdd(object newObject)
        {
            if (assoc != null) assoc.Back.Prop.SetValue(newObject, owner, null);
            return base.BaseAdd(newObject);
        }
        public override bool BaseRemove(object theObject)
        {
            if (assoc != null && assoc.Back.Get(theObject) == owner) assoc.Back.Prop.SetValue(theObject, null, null);
            return base.BaseRemove(theObject);
        }

        public T this[int index] { get => (T)Items[index]; set => throw new NotSupportedException(); }
        public int Add(T item) => BaseAdd(item);
        void ICollection<T>.Add(T item) => BaseAdd(item);
        public void AddRange(IEnumerable<T> items) { foreach (var i in items) BaseAdd(i); }
        public bool Remove(T item) => BaseRemove(item);
        public bool Contains(T item) => Items.Contains(item);
        public int IndexOf(T item) => Items.IndexOf(item);
        public void CopyTo(T[] array, int arrayIndex) { foreach (var o in Items) array[arrayIndex++] = (T)o; }
        void IList<T>.Insert(int index, T item) => BaseAdd(item);
        void IList<T>.RemoveAt(int index) => BaseRemove(Items[index]);
        void ICollection<T>.Clear() { foreach (var o in Items.ToList()) BaseRemove(o); }
        bool ICollection<T>.IsReadOnly => false;
        public IEnumerator<T> GetEnumerator() => Items.Cast<T>().ToList().GetEnumerator();
    }

    /// <summary>LINQ over the persistent objects of T: equality tests on stored members of the first
    /// predicate become a SQL WHERE, then the whole query runs over the loaded objects.</summary>
    public class XPQuery<T> : IOrderedQueryable<T>
    {
        public XPQuery(Session session) { Provider = new XPQueryProvider(session, this); Expression = Expression.Constant(this); }
        internal XPQuery(XPQueryProvider provider, Expression expression) { Provider = provider; Expression = expression; }
        public Type ElementType => typeof(T);
        public Expression Expression { get; }
        public IQueryProvider Provider { get; }
        public IEnumerator<T> GetEnumerator() => ((XPQueryProvider)Provider).Execute<IEnumerable<T>>(Expression).GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    internal sealed class XPQueryProvider : IQueryProvider
    {
        readonly Session session;
        readonly object root;
        readonly Type rootType;
        public XPQueryProvider(Session session, object root) { this.session = session; this.root = root; rootType = root.GetType().GetGenericArguments()[0]; }

        public IQueryable<TE> CreateQuery<TE>(Expression expression) => new XPQuery<TE>(this, expression);
        public IQueryable CreateQuery(Expression expression)
        {
            var t = expression.Type.GetInterfaces().Concat(new[] { expression.Type })
                .First(i => i.IsGenericType && i.GetGenericTypeDefinition() == typeof(IEnumerable<>)).GetGenericArguments()[0];
            return (IQueryable)Activator.CreateInstance(typeof(XPQuery<>).MakeGenericType(t),
                System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new object[] { this, expression }, null);
        }
        public object Execute(Expression expression) => Execute<object>(expression);

        public TR Execute<TR>(Expression expression)
        {
            var objects = session.Query(rootType, PushDown(expression));
            var list = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(rootType));
            foreach (var o in objects) list.Add(o);
            var source = Queryable.AsQueryable(list);
            var rewritten = new RootReplacer(root, Expression.Constant(source, typeof(IQueryable<>).MakeGenericType(rootType))).Visit(expression);
            return source.Provider.Execute<TR>(rewritten);
        }

        /// <summary>Equality conditions of the innermost predicate, when it filters the root directly.</summary>
        List<KeyValuePair<Member, object>> PushDown(Expression e)
        {
            var result = new List<KeyValuePair<Member, object>>();
            var call = e as MethodCallExpression;
            while (call != null && !(call.Arguments[0] is ConstantExpression)) call = call.Arguments[0] as MethodCallExpression;
            if (call == null || call.Method.DeclaringType != typeof(Queryable) || call.Arguments.Count != 2) return result;
            if (!new[] { "Where", "First", "FirstOrDefault", "Single", "SingleOrDefault", "Any", "Count" }.Contains(call.Method.Name)) return result;
            var arg = call.Arguments[1];
            while (arg.NodeType == ExpressionType.Quote) arg = ((UnaryExpression)arg).Operand;
            if (!(arg is LambdaExpression lambda)) return result;
            var map = ClassMap.Get(rootType);
            var parts = new Stack<Expression>();
            parts.Push(lambda.Body);
            while (parts.Count > 0)
            {
                var p = parts.Pop();
                if (p.NodeType == ExpressionType.AndAlso) { parts.Push(((BinaryExpression)p).Left); parts.Push(((BinaryExpression)p).Right); continue; }
                if (p.NodeType != ExpressionType.Equal) continue;
                var b = (BinaryExpression)p;
                Try(b.Left, b.Right, lambda.Parameters[0], map, result);
                Try(b.Right, b.Left, lambda.Parameters[0], map, result);
            }
            return result;
        }

        static void Try(Expression side, Expression other, ParameterExpression param, ClassMap map, List<KeyValuePair<Member, object>> result)
        {
            if (!(side is MemberExpression me) || me.Expression != param) return;
            var m = map.Find(me.Member.Name);
            // Only plain string and integer members reach the SQL here. Ordering, paging and every
            // other filter run in memory after loading, unlike XPO, which sends them to the
            // database.
            if (m == null || m.IsRef || m.Conv != null || !(m.Type == typeof(string) || m.Type == typeof(int) || m.Type == typeof(long) || m.Type == typeof(short))) return;
            if (new ParamFinder(param).Has(other)) return;
            var value = Expression.Lambda<Func<object>>(Expression.Convert(other, typeof(object))).Compile()();
            result.Add(new KeyValuePair<Member, object>(m, value));
        }

        sealed class ParamFinder : ExpressionVisitor
        {
            readonly ParameterExpression p; bool found;
            public ParamFinder(ParameterExpression p) { this.p = p; }
            public bool Has(Expression e) { Visit(e); return found; }
            protected override Expression VisitParameter(ParameterExpression node) { if (node == p) found = true; return node; }
        }
        sealed class RootReplacer : ExpressionVisitor
        {
            readonly object root; readonly Expression with;
            public RootReplacer(object root, Expression with) { this.root = root; this.with = with; }
            protected override Expression VisitConstant(ConstantExpression node) => node.Value == root ? with : node;
        }
    }
}
