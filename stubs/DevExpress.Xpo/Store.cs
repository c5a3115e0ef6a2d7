// Stand-in for the DevExpress XPO library (data stores, data layers, connection providers, XpoDefault), written from its callers in this tree.
// Every provider hands on to a SQLite file through Mono.Data.Sqlite.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using DevExpress.Xpo.DB;
using DevExpress.Xpo.DB.Exceptions;
using DevExpress.Xpo.Metadata;
using Mono.Data.Sqlite;

namespace DevExpress.Xpo.DB
{
    /// <summary>
    /// XPO's IDataStore also declares the data and schema calls; in this stub it carries only
    /// AutoCreateOption.
    /// </summary>
    public interface IDataStore
    {
        AutoCreateOption AutoCreateOption { get; }
    }

    /// <summary>SQLite file store.</summary>
    public class SQLiteConnectionProvider : IDataStore, IDisposable
    {
        public static string GetConnectionString(string database) => "XpoProvider=SQLite;Data Source=" + database;
        public static string GetConnectionString(string database, string password) => GetConnectionString(database) + ";Password=" + password;

        readonly string path;
        SqliteConnection cn;
        readonly HashSet<string> ready = new HashSet<string>();
        internal readonly object Sync = new object();
        public AutoCreateOption AutoCreateOption { get; }

        internal SQLiteConnectionProvider(string connectionString, AutoCreateOption option)
        {
            AutoCreateOption = option;
            foreach (var part in (connectionString ?? "").Split(';'))
            {
                int eq = part.IndexOf('=');
                if (eq > 0 && part.Substring(0, eq).Trim().Equals("data source", StringComparison.OrdinalIgnoreCase))
                    path = part.Substring(eq + 1).Trim();
            }
            if (string.IsNullOrEmpty(path)) throw new UnableToOpenDatabaseException(connectionString, null);
        }

        internal SqliteConnection Connection
        {
            get
            {
                if (cn != null) return cn;
                if (AutoCreateOption != AutoCreateOption.DatabaseAndSchema && !File.Exists(path))
                    throw new UnableToOpenDatabaseException(path, null);
                try
                {
                    var c = new SqliteConnection("Data Source=" + path + ";Version=3");
                    c.Open();
                    return cn = c;
                }
                catch (Exception e) { throw new UnableToOpenDatabaseException(path, e); }
            }
        }

        internal SqliteCommand Command(string sql, IList<object> args)
        {
            var cmd = Connection.CreateCommand();
            cmd.CommandText = sql;
            for (int i = 0; i < args.Count; i++)
                cmd.Parameters.Add(new SqliteParameter("@p" + i, args[i] ?? DBNull.Value));
            return cmd;
        }

        static string Q(string identifier) => "\"" + identifier.Replace("\"", "\"\"") + "\"";

        /// <summary>Creates the table and missing columns and indexes of a mapped class (unless the option forbids it).</summary>
        internal void Ensure(ClassMap m)
        {
            if (ready.Contains(m.Table)) return;
            var have = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            using (var cmd = Command("PRAGMA table_info(" + Q(m.Table) + ")", new object[0]))
            using (var r = cmd.ExecuteReader())
                while (r.Read()) have.Add(r.GetString(1));
            var missing = m.Members.Where(x => !have.Contains(x.Column)).ToList();
            if (missing.Count > 0)
            {
                if (AutoCreateOption == AutoCreateOption.None || AutoCreateOption == AutoCreateOption.SchemaAlreadyExists)
                    throw new SchemaCorrectionNeededException("Table " + m.Table + " lacks " + string.Join(", ", missing.Select(x => x.Column)));
                string sql = null;
                try
                {
                    if (have.Count == 0)
                    {
                        var cols = m.Members.Select(x => Q(x.Column) + " " + (x == m.Key
                            ? (x.AutoKey ? "INTEGER PRIMARY KEY AUTOINCREMENT" : x.SqlType + " PRIMARY KEY")
                            : x.SqlType));
                        Exec(sql = "CREATE TABLE " + Q(m.Table) + " (" + string.Join(", ", cols) + ")");
                    }
                    else
                        foreach (var x in missing)
                            Exec(sql = "ALTER TABLE " + Q(m.Table) + " ADD COLUMN " + Q(x.Column) + " " + x.SqlType);
                    foreach (var x in m.Members.Where(x => x.Indexed && x != m.Key))
                        Exec(sql = "CREATE " + (x.Unique ? "UNIQUE " : "") + "INDEX IF NOT EXISTS " + Q("i" + m.Table + "_" + x.Column)
                            + " ON " + Q(m.Table) + " (" + Q(x.Column) + ")");
                }
                catch (SqliteException e) { throw new UnableToCreateDBObjectException(m.Table, sql, e); }
            }
            ready.Add(m.Table);
        }

        void Exec(string sql) { using (var c = Command(sql, new object[0])) c.ExecuteNonQuery(); }

        /// <summary>Rows of a table, each as the member values in map order (raw SQLite values); equality conditions optional.</summary>
        internal List<object[]> Select(ClassMap m, IList<KeyValuePair<Member, object>> where)
        {
            Ensure(m);
            var sql = new StringBuilder("SELECT " + string.Join(", ", m.Members.Select(x => Q(x.Column))) + " FROM " + Q(m.Table));
            var args = new List<object>();
            if (where != null && where.Count > 0)
                sql.Append(" WHERE ").Append(string.Join(" AND ", where.Select(w =>
                {
                    var v = w.Key.ToDb(w.Value);
                    if (v == null) return Q(w.Key.Column) + " IS NULL";
                    args.Add(v);
                    return Q(w.Key.Column) + " = @p" + (args.Count - 1);
                })));
            var rows = new List<object[]>();
            using (var cmd = Command(sql.ToString(), args))
            using (var r = cmd.ExecuteReader())
                while (r.Read())
                {
                    var row = new object[m.Members.Count];
                    // REAL is read as a double: Mono's provider gives a REAL column's value as a float
                    for (int i = 0; i < row.Length; i++)
                        row[i] = r.IsDBNull(i) ? null : m.Members[i].SqlType == "REAL" ? r.GetDouble(i) : r.GetValue(i);
                    rows.Add(row);
                }
            return rows;
        }

        /// <summary>Inserts the values (map order); returns the generated key for an auto key.</summary>
        internal object Insert(ClassMap m, object[] values)
        {
            Ensure(m);
            var cols = m.Members.Select((x, i) => i).Where(i => !(i == 0 && m.Key.AutoKey)).ToList();
            var sql = "INSERT INTO " + Q(m.Table) + " (" + string.Join(", ", cols.Select(i => Q(m.Members[i].Column)))
                + ") VALUES (" + string.Join(", ", cols.Select((i, n) => "@p" + n)) + ")";
            using (var cmd = Command(sql, cols.Select(i => values[i]).ToList())) cmd.ExecuteNonQuery();
            if (!m.Key.AutoKey) return null;
            using (var cmd = Command("SELECT last_insert_rowid()", new object[0])) return cmd.ExecuteScalar();
        }

        internal void Update(ClassMap m, object[] values, object oldKey)
        {
            Ensure(m);
            var args = values.ToList();
            args.Add(oldKey);
            var sql = "UPDATE " + Q(m.Table) + " SET " + string.Join(", ", m.Members.Select((x, i) => Q(x.Column) + " = @p" + i))
                + " WHERE " + Q(m.Key.Column) + " = @p" + values.Length;
            using (var cmd = Command(sql, args)) cmd.ExecuteNonQuery();
        }

        internal void Delete(ClassMap m, object key)
        {
            Ensure(m);
            using (var cmd = Command("DELETE FROM " + Q(m.Table) + " WHERE " + Q(m.Key.Column) + " = @p0", new[] { key })) cmd.ExecuteNonQuery();
        }

        public void Dispose()
        {
            cn?.Dispose();
            cn = null;
            ready.Clear();
        }
    }

    /// <summary>The Access provider of the callers; here it stores to a SQLite file at the given data source.</summary>
    public class AccessConnectionProviderMultiUserThreadSafe : SQLiteConnectionProvider
    {
        public static new string GetConnectionString(string database) => "XpoProvider=MSAccess;Provider=Microsoft.Jet.OLEDB.4.0;Mode=Share Deny None;data source=" + database + ";";
        internal AccessConnectionProviderMultiUserThreadSafe(string cs, AutoCreateOption o) : base(cs, o) { }
    }
}

namespace DevExpress.Xpo
{
    public interface IDataLayer : IDisposable
    {
        IDataStore ConnectionProvider { get; }
        XPDictionary Dictionary { get; }
    }

    public class SimpleDataLayer : IDataLayer
    {
        public SimpleDataLayer(IDataStore provider) : this(new ReflectionDictionary(), provider) { }
        public SimpleDataLayer(XPDictionary dictionary, IDataStore provider)
        {
            Dictionary = dictionary ?? new ReflectionDictionary();
            ConnectionProvider = provider ?? throw new ArgumentNullException(nameof(provider));
        }
        public IDataStore ConnectionProvider { get; }
        public XPDictionary Dictionary { get; }
        /// <summary>
        /// Any IDataStore other than SQLiteConnectionProvider or a subclass fails this cast,
        /// whereas XPO's data layer works with any IDataStore implementation.
        /// </summary>
        internal SQLiteConnectionProvider Store => IsDisposed ? throw new ObjectDisposedException("data layer") : (SQLiteConnectionProvider)ConnectionProvider;
        internal bool IsDisposed { get; private set; }
        public void Dispose()
        {
            if (IsDisposed) return;
            IsDisposed = true;
            lock (((SQLiteConnectionProvider)ConnectionProvider).Sync) (ConnectionProvider as IDisposable)?.Dispose();
        }
    }

    /// <summary>Same as SimpleDataLayer: every store call is made under the store's lock.</summary>
    public class ThreadSafeDataLayer : SimpleDataLayer
    {
        public ThreadSafeDataLayer(XPDictionary dictionary, IDataStore provider) : base(dictionary, provider) { }
    }

    public static class XpoDefault
    {
        static Session session;
        public static IDataLayer DataLayer { get; set; }
        public static string ConnectionString { get; set; }
        public static IdentityMapBehavior IdentityMapBehavior { get; set; }
        public static OptimisticLockingReadBehavior OptimisticLockingReadBehavior { get; set; }
        public static Session Session
        {
            get => session ?? (session = new Session());
            set => session = value;
        }

        /// <summary>
        /// Any string without "MSAccess" in it gets the SQLite provider, whatever its XpoProvider
        /// key names; XPO picks the provider that XpoProvider names.
        /// </summary>
        public static IDataStore GetConnectionProvider(string connectionString, AutoCreateOption autoCreateOption)
            => connectionString != null && connectionString.IndexOf("MSAccess", StringComparison.OrdinalIgnoreCase) >= 0
                ? new AccessConnectionProviderMultiUserThreadSafe(connectionString, autoCreateOption)
                : new SQLiteConnectionProvider(connectionString, autoCreateOption);
        public static IDataLayer GetDataLayer(string connectionString, AutoCreateOption autoCreateOption)
            => GetDataLayer(connectionString, new ReflectionDictionary(), autoCreateOption);
        public static IDataLayer GetDataLayer(string connectionString, XPDictionary dictionary, AutoCreateOption autoCreateOption)
            => new SimpleDataLayer(dictionary, GetConnectionProvider(connectionString, autoCreateOption));
    }
}
