using System;
using System.Buffers;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using MediaBrowser.Model.Logging;
using SQLitePCL.pretty;
using SQLitePCLEx;

namespace Emby.Sqlite
{
    /// <summary>
    /// Holds one connection manager per instance, plus static flags that record what the loaded
    /// SQLite library supports and that all instances share.
    /// </summary>
    public abstract class BaseSqliteRepository : IDisposable
    {
        /// <summary>
        /// Static, so the version and compile-option banner is logged once per process, not once
        /// per repository.
        /// </summary>
        private static bool _versionLogged;
        private static readonly object _naturalSortCollationLock = new object();
        /// <summary>
        /// Case-insensitive set of collation names reported by the native library; it is written
        /// once under _naturalSortCollationLock and then only read.
        /// </summary>
        private static HashSet<string> _nativeNaturalSortCollationNames;
        /// <summary>
        /// Volatile so the early-return check inside the lock sees a completed load published by
        /// another thread.
        /// </summary>
        private static volatile bool _nativeNaturalSortCollationNamesLoaded;
        /// <summary>
        /// Starts true and is lowered to false by the native probe when GetPrefixNative is missing
        /// or returns anything other than "A".
        /// </summary>
        protected static volatile bool NativeSqliteFeaturesAvailable = true;
        protected static volatile bool NativeSqliteCollationsAvailable;
        /// <summary>
        /// Gates the whole native collation probe; the static constructor sets it to false, and it
        /// is protected so only derived code can turn it on.
        /// </summary>
        protected static bool UseNativeNaturalSortCollation;
        
        /// <summary>
        /// Runs once per process, after the static property initializers, so SqliteThreadingMode
        /// already holds SingleThreaded before this body runs.
        /// </summary>
        static BaseSqliteRepository()
        {
            NativeSqliteFeaturesAvailable = true;
            UseNativeNaturalSortCollation = false;

            // Shared cache is turned off before any connection exists; connections also open with
            // PrivateCache.
            DisableSharedCache();

            // Turns off SQLite's global memory-usage statistics, so allocations skip that
            // bookkeeping.
            int rc = raw.sqlite3_config(raw.SQLITE_CONFIG_MEMSTATUS, 0);

            // sqlite3_threadsafe returns 0 when the library was built without mutexes; in that
            // case no threading mode is configured and the mode stays SingleThreaded.
            SqliteThreadSafe = raw.sqlite3_threadsafe();
            if (SqliteThreadSafe > 0)
            {
                var newMode = SqliteThreadingMode.MultiThreaded;
                
                switch (newMode)
                {
                    case SqliteThreadingMode.SingleThreaded:
                        rc = raw.sqlite3_config(raw.SQLITE_CONFIG_SINGLETHREAD);
                        break;
                    case SqliteThreadingMode.MultiThreaded:
                        rc = raw.sqlite3_config(raw.SQLITE_CONFIG_MULTITHREAD);
                        break;
                    case SqliteThreadingMode.Serialized:
                        rc = raw.sqlite3_config(raw.SQLITE_CONFIG_SERIALIZED);
                        break;
                    default:
                        break;
                }

                // SqliteThreadingMode changes only when sqlite3_config succeeds, and
                // sqlite3_config is refused once SQLite has been initialized. Any failure leaves
                // the mode at SingleThreaded, which later forces every repository onto a single
                // connection.
                if (rc.Equals(raw.SQLITE_OK))
                {
                    SqliteThreadingMode = newMode;
                }
            }
        }

        /// <summary>
        /// Skips the call when the library was compiled with OMIT_SHARED_CACHE. Any exception from
        /// setting the flag is swallowed, so a refusal never stops type initialization.
        /// </summary>
        private static void DisableSharedCache()
        {
            if (SQLite3.CompilerOptions.ToArray().Any(i => i.IndexOf("OMIT_SHARED_CACHE", StringComparison.OrdinalIgnoreCase) != -1))
            {
                return;
            }

            try
            {
                SQLite3.EnableSharedCache = false;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Pool or externally supplied manager that hands out connections; DisposeConnection closes
        /// it unless the database is externally owned.
        /// </summary>
        public DatabaseConnectionManager ConnectionManager { get; private set; }

        /// <summary>
        /// Must be set by the subclass before the first connection is requested, because
        /// CreateNewConnection opens this path and BackupToDirectory takes its file name from it.
        /// </summary>
        protected string DbFilePath { get; set; }

        protected ILogger Logger { get; private set; }

        protected virtual bool EnableProfiling => false;

        protected BaseSqliteRepository(ILogger logger, int maxSimultaneousConnections)
        {
            Logger = logger;

            // A pool of several connections is allowed only when SQLite runs in multi-thread mode
            // and more than one connection was requested. For example, a request for 4 connections
            // in SingleThreaded mode becomes 1.
            EnableSingleConnection = SqliteThreadingMode != SqliteThreadingMode.MultiThreaded || maxSimultaneousConnections <= 1;
            if (EnableSingleConnection) 
            {
                maxSimultaneousConnections = 1;
            }

            ConnectionManager = new PooledDatabaseConnectionManager(
                CreateNewConnection,
                Logger,
                maxSimultaneousConnections,
                GetType().Name);
        }

        /// <summary>
        /// Uses a manager built elsewhere. EnableSingleConnection keeps its default of false here,
        /// so connections from this instance use NORMAL locking.
        /// </summary>
        protected BaseSqliteRepository(ILogger logger, DatabaseConnectionManager databaseConnectionManager)
        {
            Logger = logger;
            ConnectionManager = databaseConnectionManager;
        }

        /// <summary>
        /// Immediate transactions take the write lock at BEGIN, so writers fail or wait at the
        /// start and not partway through a transaction.
        /// </summary>
        protected static TransactionMode TransactionMode
        {
            get { return TransactionMode.Immediate; }
        }

        /// <summary>
        /// Deferred transactions take no lock until the first read, which suits read-only work such
        /// as GetTableNames.
        /// </summary>
        protected static TransactionMode ReadTransactionMode
        {
            get { return TransactionMode.Deferred; }
        }

        internal static SqliteThreadingMode SqliteThreadingMode { get; private set; } = SqliteThreadingMode.SingleThreaded;

        internal static int SqliteThreadSafe { get; private set; } = 0;

        protected bool EnableSingleConnection { get; private set; }
        protected IDatabaseConnection CreateConnection()
        {
            return CreateConnection(false);
        }

        protected IDatabaseConnection CreateConnection(bool isReadOnly)
        {
            return CreateConnection(isReadOnly, CancellationToken.None);
        }

        /// <summary>
        /// All overloads end here; whether a new or a pooled connection comes back is decided by
        /// ConnectionManager.
        /// </summary>
        protected IDatabaseConnection CreateConnection(bool isReadOnly, CancellationToken cancellationToken)
        {
            return ConnectionManager.CreateConnection(isReadOnly, cancellationToken);
        }

        private IDatabaseConnection CreateNewConnection(bool isReadOnly)
        {
            // Throws once Dispose has run, so the pool cannot open new connections for a disposed
            // repository.
            CheckDisposed();

            // The check and the set are not done under a lock, so more than one thread can get
            // past this check and log the banner.
            if (!_versionLogged)
            {
                _versionLogged = true;

                Logger.Info("Sqlite version: " + SQLite3.Version);
                Logger.Info("Sqlite compiler options: " + string.Join(",", SQLite3.CompilerOptions.ToArray()));
                Logger.Info("Sqlite ThreadSafe: " + SqliteThreadSafe);
                Logger.Info("Sqlite ThreadingMode: " + SqliteThreadingMode);
            }

            ConnectionFlags connectionFlags;

            if (isReadOnly)
            {
                connectionFlags = ConnectionFlags.ReadOnly;
            }
            else
            {
                connectionFlags = ConnectionFlags.Create;
                connectionFlags |= ConnectionFlags.ReadWrite;
            }

            // NoMutex skips SQLite's per-connection mutex. PrivateCache keeps each connection's
            // page cache separate, in line with the shared cache being disabled at startup.
            connectionFlags |= ConnectionFlags.NoMutex;
            connectionFlags |= ConnectionFlags.PrivateCache;

            Logger.Info("Opening sqlite connection to {0}. isReadOnly: {1}", DbFilePath, isReadOnly);

            var enableMultiThreading = true;
            var db = SQLite3.Open(
                DbFilePath,
                connectionFlags,
                null,
                GetCollationFunctions(),
                GetScalarFunctions(),
                enableMultiThreading,
                EnableProfiling);

            db.Profile = Db_Profile;
            // Read-only connections never run optimize on close, since they cannot write the
            // statistics it updates.
            db.OptimizeOnClose = OptimizeOnConnectionClose && !isReadOnly;
            db.PragmaAnalysisLimit = PragmaAnalysisLimit;
            db.OnClosing = OnClosingDbConnection;
            db.OnOptimizing = OnOptimizingDb;
            db.IsReadOnly = isReadOnly;

            try
            {
                LoadNativeNaturalSortCollationNames(db);

                if (string.IsNullOrWhiteSpace(_defaultWal))
                {
                    using (var statement = PrepareStatement(db, "PRAGMA journal_mode"))
                    {
                        foreach (var row in statement.ExecuteQuery())
                        {
                            _defaultWal = row.GetString(0);
                            break;
                        }
                    }

                    Logger.Info("Default journal_mode for {0} is {1}", DbFilePath, _defaultWal);
                }

                var queries = new List<string>
                {
                    "PRAGMA synchronous=Normal",
                    "PRAGMA secure_delete=0"
                };

                // With a single connection, EXCLUSIVE locking lets that connection keep its file
                // lock between transactions. A pool needs NORMAL so its other connections can get
                // the lock.
                if (EnableSingleConnection)
                {
                    queries.Add("PRAGMA locking_mode=EXCLUSIVE");
                }
                else
                {
                    queries.Add("PRAGMA locking_mode=NORMAL");
                }

                if (CacheSize.HasValue)
                {
                    int cacheSize = CacheSize.Value;
                    // The negative sign is intentional.
                    // https://www.sqlite.org/pragma.html#pragma_cache_size
                    int cacheSizeInKiBytes = -1 * cacheSize * 1024;
                    queries.Add(string.Format(CultureInfo.InvariantCulture, "PRAGMA cache_size={0:D}", cacheSizeInKiBytes));
                }

                if (MmioSize.HasValue)
                {
                    // Only emitted when MmioSize is overridden to return a value; the base returns
                    // null, so by default the mmap setting is left alone.
                    queries.Add(string.Format(CultureInfo.InvariantCulture, "PRAGMA mmap_size={0:D}", MmioSize.Value));
                }

                // WAL is requested on every connection; SQLite stores this mode in the database
                // file, so later connections find it already set.
                queries.Add("pragma journal_mode=WAL");
                
                queries.AddRange(new[]
                    {
                        "pragma default_temp_store = memory",
                        "pragma temp_store = memory"
                    });

                ExecuteAll(db, queries);

                // The values read back below are logged so the effective settings can be compared
                // with those requested, since SQLite may clamp mmap_size.
                if (MmioSize.HasValue)
                {
                    using (var statement = PrepareStatement(db, "PRAGMA mmap_size"))
                    {
                        foreach (var row in statement.ExecuteQuery())
                        {
                            Logger.Info("PRAGMA mmap_size={0}", row.GetInt64(0));
                        }
                    }
                }

                using (var statement = PrepareStatement(db, "PRAGMA cache_size"))
                {
                    foreach (var row in statement.ExecuteQuery())
                    {
                        Logger.Info("PRAGMA cache_size={0}", row.GetInt64(0));
                    }
                }

                using (var statement = PrepareStatement(db, "PRAGMA page_size"))
                {
                    foreach (var row in statement.ExecuteQuery())
                    {
                        Logger.Info("PRAGMA page_size={0}", row.GetInt64(0));
                    }
                }

                // query_only makes SQLite reject writes on this connection even if the file itself
                // is writable.
                if (isReadOnly)
                {
                    try
                    {
                        SetQueryOnly(db, true);
                    }
                    catch (Exception ex)
                    {
                        Logger.ErrorException("Error setting foreign_keys to 1", ex);
                    }
                }

                try
                {
                    // SQLite's foreign-key enforcement is a per-connection setting, so it must be
                    // turned on for every new connection; a failure is logged and the connection
                    // is still used.
                    SetForeignKeyConstraintsEnabled(db, true);
                }
                catch (Exception ex)
                {
                    Logger.ErrorException("Error setting foreign_keys to 1", ex);
                }

                using (var statement = PrepareStatement(db, "PRAGMA foreign_keys"))
                {
                    foreach (var row in statement.ExecuteQuery())
                    {
                        Logger.Info("PRAGMA foreign_keys={0}", row.GetInt64(0));
                    }
                }

                using (var statement = PrepareStatement(db, "PRAGMA SECURE_DELETE"))
                {
                    foreach (var row in statement.ExecuteQuery())
                    {
                        Logger.Info("PRAGMA SECURE_DELETE={0}", row.GetInt64(0));
                    }
                }
            }
            catch
            {
                db.Dispose();

                throw;
            }

            try
            {
                int configResult;

                // Turns off SQLite's fallback of treating double-quoted identifiers as string
                // literals in schema statements; the result code is only logged.
                db.sqlite3_db_config(raw.SQLITE_DBCONFIG_DQS_DDL, 0, out configResult);
                Logger.Info("Result of setting SQLITE_DBCONFIG_DQS_DDL to 0 is {0}", configResult);
            }
            catch (Exception ex)
            {
                Logger.ErrorException("Error setting SQLITE_DBCONFIG_DQS_DDL to 0", ex);
            }

            try
            {
                int configResult;

                // Same setting for data statements, so a misspelled double-quoted column name
                // raises an error instead of silently matching a string.
                db.sqlite3_db_config(raw.SQLITE_DBCONFIG_DQS_DML, 0, out configResult);
                Logger.Info("Result of setting SQLITE_DBCONFIG_DQS_DML to 0 is {0}", configResult);
            }
            catch (Exception ex)
            {
                Logger.ErrorException("Error setting SQLITE_DBCONFIG_DQS_DML to 0", ex);
            }

            return db;
        }

        private void OnOptimizingDb(IDatabaseConnection db)
        {
            Logger.Info("Running pragma optimize on {0}", DbFilePath);
        }

        private void OnClosingDbConnection(IDatabaseConnection db)
        {
            Logger.Info("Closing sqlite connection to {0}", DbFilePath);
        }

        protected void SetQueryOnly(IDatabaseConnection db, bool enabled)
        {
            db.Execute("pragma query_only=" + (enabled ? "1" : "0"));
        }

        protected void SetForeignKeyConstraintsEnabled(IDatabaseConnection db, bool enabled)
        {
            db.Execute("pragma foreign_keys=" + (enabled ? "1" : "0"));
        }

        /// <summary>
        /// Logs a query only when it took at least 800 ms; the StringBuilder is handed to the
        /// logger as is, so the query text is not copied into a string here.
        /// </summary>
        protected void LogQueryTime(string methodName, StringBuilder commandTextBuilder, DateTimeOffset startDate)
        {
            var elapsedMs = (DateTimeOffset.UtcNow - startDate).TotalMilliseconds;

            const int slowThreshold = 800;

            if (elapsedMs >= slowThreshold)
            {
                string slowness = elapsedMs >= 800 ? "6x" :
                    elapsedMs >= 500 ? "5x" :
                    elapsedMs >= 200 ? "4x" :
                    elapsedMs >= 100 ? "3x" :
                    elapsedMs >= 50 ? "2x" :
                    elapsedMs >= 1 ? "1x" :
                    "0x";

                Logger.LogMultiline(
                    string.Format(CultureInfo.InvariantCulture, "{1} query time (slow {2}): {0}ms. Query:", Convert.ToInt32(elapsedMs), methodName, slowness),
                    LogSeverity.Debug,
                    commandTextBuilder);
            }
        }

        /// <summary>
        /// String counterpart of the overload above. The format puts the method name first, for
        /// example "GetItems query time (slow 6x): 812ms. Query: ...".
        /// </summary>
        protected void LogQueryTime(string methodName, string commandText, DateTimeOffset startDate)
        {
            var elapsedMs = (DateTimeOffset.UtcNow - startDate).TotalMilliseconds;

            const int slowThreshold = 800;

            if (elapsedMs >= slowThreshold)
            {
                string slowness = elapsedMs >= 800 ? "6x" :
                    elapsedMs >= 500 ? "5x" :
                    elapsedMs >= 200 ? "4x" :
                    elapsedMs >= 100 ? "3x" :
                    elapsedMs >= 50 ? "2x" :
                    elapsedMs >= 1 ? "1x" :
                    "0x";

                Logger.Debug("{2} query time (slow {3}): {0}ms. Query: {1}",
                    Convert.ToInt32(elapsedMs),
                    commandText,
                    methodName,
                    slowness);
            }
        }

        /// <summary>
        /// Callback for SQLite profiling, which is enabled when EnableProfiling returns true. For
        /// 1234.5 ms it logs 1234.5ms, 1200ms100 (rounded down to whole hundreds) and 1s1 (whole
        /// seconds).
        /// </summary>
        private void Db_Profile(DatabaseProfileEventArgs e)
        {
            var duration = e.ExecutionTime;
            var ms = duration.TotalMilliseconds;
            var seconds = duration.TotalSeconds;

            Logger.Info("Statement time: {0}ms {1}ms100 {2}s1, command: {3}", ms, ms - (ms % 100), Math.Floor(seconds), e.Statement);
        }

        /// <summary>
        /// Keys are passed straight through as positional indices, so they must follow SQLite's
        /// numbering, which starts at 1.
        /// </summary>
        protected static void BindParams(IStatement statement, List<KeyValuePair<int, string>> bindParams)
        {
            foreach (var item in bindParams)
            {
                int index = item.Key;
                statement.TryBind(index, item.Value);
            }
        }

        protected static void BindParams(IStatement statement, List<KeyValuePair<string, string>> bindParams)
        {
            foreach (var item in bindParams)
            {
                string index = item.Key;

                statement.TryBind(index, item.Value);
            }
        }

        public void BackupToFile(string file)
        {
            // Uses a writable connection from the pool, which is returned when the using block
            // ends.
            using (var sourceDb = this.CreateConnection())
            {
                // The cast requires the manager to hand out SQLiteDatabaseConnection instances;
                // any other connection type throws InvalidCastException here.
                BackupToFile((SQLiteDatabaseConnection)sourceDb, file, Logger);
            }
        }

        private static void BackupToFile(SQLiteDatabaseConnection sourceDb, string destinationFile, ILogger logger)
        {
            logger.Info("Backing up to file {0}", destinationFile);

            var connectionFlags = ConnectionFlags.Create;
            connectionFlags |= ConnectionFlags.ReadWrite;
            connectionFlags |= ConnectionFlags.NoMutex;
            connectionFlags |= ConnectionFlags.PrivateCache;
            
            using (var db = SQLite3.Open(
                destinationFile,
                connectionFlags,
                null,
                new Dictionary<string, delegate_collation>(),
                new Dictionary<Tuple<string, int>, Action<IReadOnlyList<sqlite3_value>, sqlite3_context>>(),
                true))
            {
                db.OptimizeOnClose = false;

                var queries = new List<string>
                {
                    "PRAGMA synchronous=Normal",
                    "PRAGMA secure_delete=0"
                };

                queries.Add("PRAGMA temp_store = memory");

                // NORMAL locking lets the destination file be opened by others once the copy ends.
                queries.Add("PRAGMA locking_mode=NORMAL");

                ExecuteAll(db, queries);

                DatabaseConnection.Backup(sourceDb, db);
            }
        }

        protected virtual bool EnableForeignKeyEnforcement => true;

        protected static string GetInOrEquals(string column, int value)
        {
            return GetInOrEquals(column, new[] { value });
        }

        protected static string GetInOrEquals(string column, long value)
        {
            return GetInOrEquals(column, new[] { value });
        }

        protected static string GetEquals(string column, bool value)
        {
            return column + (value ? "=1" : "=0");
        }

        /// <summary>
        /// Builds a placeholder clause for positional binding: 0 values gives null, 1 gives
        /// "col&lt;&gt;?", 3 gives "col not in (?,?,?)". Callers must handle the null.
        /// </summary>
        protected static string GetParameterizedNotInOrEquals(string column, int valueCount)
        {
            switch (valueCount)
            {
                case 0:
                    return null;
                case 1:
                    return column + "<>" + "?";
                default:
                    // A new bool array is used only for its length; each element becomes one "?".
                    var inClause = string.Join(",", new bool[valueCount].Select(i => "?").ToArray());
                    return column + " not in (" + inClause + ")";
            }
        }

        /// <summary>
        /// Same shape as the negated form: 1 value gives "col=?", 2 give "col in (?,?)", 0 gives
        /// null.
        /// </summary>
        protected static string GetParameterizedInOrEquals(string column, int valueCount)
        {
            switch (valueCount)
            {
                case 0:
                    return null;
                case 1:
                    return column + "=" + "?";
                default:
                    var inClause = string.Join(",", new bool[valueCount].Select(i => "?").ToArray());
                    return column + " in (" + inClause + ")";
            }
        }

        protected static string GetParameterizedNotInOrEquals(string column, string baseName, long[] values, List<KeyValuePair<string, string>> bindParams)
        {
            return GetParameterizedNotInOrEquals(column, baseName, values.Select(i => i.ToString(CultureInfo.InvariantCulture)).ToArray(), bindParams);
        }

        protected static string GetParameterizedNotInOrEquals(string column, string baseName, string[] values, List<KeyValuePair<string, string>> bindParams)
        {
            switch (values.Length)
            {
                case 0:
                    return null;
                case 1:
                    var singleId = "@" + baseName;
                    bindParams.Add(new KeyValuePair<string, string>(singleId, values[0]));
                    return column + "<>" + singleId;
                default:
                    var builder = new StringBuilder();
                    var index = 0;
                    foreach (var id in values)
                    {
                        var paramName = "@" + baseName + index.ToString(CultureInfo.InvariantCulture);
                        if (index > 0)
                        {
                            builder.Append(',');
                        }
                        builder.Append(paramName);
                        bindParams.Add(new KeyValuePair<string, string>(paramName, id));
                        index++;
                    }

                    return column + " not in (" + builder + ")";
            }
        }

        protected static string GetParameterizedInOrEquals(string column, string baseName, long[] values, List<KeyValuePair<string, string>> bindParams)
        {
            return GetParameterizedInOrEquals(column, baseName, values.Select(i => i.ToString(CultureInfo.InvariantCulture)).ToArray(), bindParams);
        }

        protected static string GetParameterizedInOrEquals(string column, string baseName, string[] values, List<KeyValuePair<string, string>> bindParams)
        {
            switch (values.Length)
            {
                case 0:
                    return null;
                case 1:
                    var singleId = "@" + baseName;
                    bindParams.Add(new KeyValuePair<string, string>(singleId, values[0]));
                    return column + "=" + singleId;
                default:
                    var builder = new StringBuilder();
                    var index = 0;
                    foreach (var id in values)
                    {
                        var paramName = "@" + baseName + index.ToString(CultureInfo.InvariantCulture);
                        if (index > 0)
                        {
                            builder.Append(',');
                        }
                        builder.Append(paramName);
                        bindParams.Add(new KeyValuePair<string, string>(paramName, id));
                        index++;
                    }

                    return column + " in (" + builder + ")";
            }
        }

        protected IStatement GetParameterizedCachedStatement(IDatabaseConnection db, string baseName, string query, string columnName, int valueCount)
        {
            return GetParameterizedCachedStatement(db, baseName, query, new List<Tuple<string, string, int>> { new Tuple<string, string, int>(columnName, string.Empty, valueCount) });
        }

        /// <summary>
        /// Each tuple is (column, text placed before the clause, value count). The clauses fill
        /// {0}, {1} ... of query in order, and a count of 0 or less fills its slot with an empty
        /// string.
        /// </summary>
        protected IStatement GetParameterizedCachedStatement(IDatabaseConnection db, string baseName, string query, List<Tuple<string, string, int>> columns)
        {
            var inClauses = columns.Select(i => i.Item3 <= 0 ? string.Empty : i.Item2 + GetParameterizedInOrEquals(i.Item1, i.Item3)).ToArray();
            // The query must contain one format slot per tuple. Any other braces in it must be
            // doubled, or string.Format throws.
            query = string.Format(query, inClauses);

            // The cache key carries each column's name, prefix and count, because statements with
            // different placeholder counts differ. For example ("Id", " and ", 3) adds "Id and 3"
            // to baseName.
            var whereClauseId = string.Join("", columns.Select(i => i.Item1 + i.Item2 + i.Item3.ToString(CultureInfo.InvariantCulture)).ToArray());

            return db.GetCachedStatement(baseName + whereClauseId, query);
        }

        /// <summary>
        /// Inlines the numbers as literals using invariant culture, so a negative value becomes
        /// "-5" in every locale; 0 values give null.
        /// </summary>
        protected static string GetInOrEquals(string column, int[] values)
        {
            switch (values.Length)
            {
                case 0:
                    return null;
                case 1:
                    return column + "=" + values[0].ToString(CultureInfo.InvariantCulture);
                default:
                    var csv = string.Join(",", values.Select(i => i.ToString(CultureInfo.InvariantCulture)).ToArray());
                    return column + " in (" + csv + ")";
            }
        }

        protected static string GetInOrEquals(string column, List<long> values)
        {
            return GetInOrEquals(column, values.ToArray());
        }

        protected static string GetInOrEquals(string column, long[] values)
        {
            switch (values.Length)
            {
                case 0:
                    return null;
                case 1:
                    return column + "=" + values[0].ToString(CultureInfo.InvariantCulture);
                default:
                    var csv = string.Join(",", values.Select(i => i.ToString(CultureInfo.InvariantCulture)).ToArray());
                    return column + " in (" + csv + ")";
            }
        }

        protected static string GetNotInOrEquals(string column, int[] values)
        {
            switch (values.Length)
            {
                case 0:
                    return null;
                case 1:
                    return column + "<>" + values[0].ToString(CultureInfo.InvariantCulture);
                default:
                    var csv = string.Join(",", values.Select(i => i.ToString(CultureInfo.InvariantCulture)).ToArray());
                    return column + " not in (" + csv + ")";
            }
        }

        /// <summary>
        /// Delegates to GetParameterizedInOrEquals, with the prefix used as the parameter base
        /// name.
        /// </summary>
        protected static string GetInOrEquals(string column, string[] values, List<KeyValuePair<string, string>> bindParams, string paramPrefix)
        {
            return GetParameterizedInOrEquals(column, paramPrefix, values, bindParams);
        }

        /// <summary>
        /// Writes the delimiter only between parts; an empty list leaves the builder unchanged.
        /// </summary>
        protected static void Append(StringBuilder builder, List<string> parts, string delimeter)
        {
            var appendedCount = 0;

            foreach (var part in parts)
            {
                if (appendedCount > 0)
                {
                    builder.Append(delimeter);
                }

                builder.Append(part);
                appendedCount++;
            }
        }

        protected static void Append(StringBuilder builder, string[] parts, string delimeter)
        {
            var appendedCount = 0;

            foreach (var part in parts)
            {
                if (appendedCount > 0)
                {
                    builder.Append(delimeter);
                }

                builder.Append(part);
                appendedCount++;
            }
        }

        protected static string GetNotInOrEquals(string column, long[] values)
        {
            switch (values.Length)
            {
                case 0:
                    return null;
                case 1:
                    return column + "<>" + values[0].ToString(CultureInfo.InvariantCulture);
                default:
                    var csv = string.Join(",", values.Select(i => i.ToString(CultureInfo.InvariantCulture)).ToArray());
                    return column + " not in (" + csv + ")";
            }
        }

        /// <summary>
        /// Runs through a writable pooled connection; SQLite's vacuum rewrites the whole database
        /// file and fails inside an open transaction.
        /// </summary>
        public void Vacuum()
        {
            using (var connection = CreateConnection())
            {
                connection.Execute("vacuum");
            }
        }

        /// <summary>
        /// Keeps the database's own file name, so a repository at /data/library.db backs up to
        /// directory/library.db.
        /// </summary>
        public void BackupToDirectory(string directory)
        {
            string filename = Path.GetFileName(DbFilePath);

            this.BackupToFile(Path.Combine(directory, filename));
        }

        /// <summary>
        /// Overrides return the collations to register on every new connection; the base registers
        /// none.
        /// </summary>
        protected virtual IDictionary<string, delegate_collation> GetCollationFunctions()
        {
            return new Dictionary<string, delegate_collation>();
        }
        
        /// <summary>
        /// Keys are (function name, argument count), matching SQLite's rule that one name may have
        /// separate implementations per argument count.
        /// </summary>
        protected virtual IDictionary<Tuple<string, int>, Action<IReadOnlyList<sqlite3_value>, sqlite3_context>> GetScalarFunctions()
        {
            return new Dictionary<Tuple<string, int>, Action<IReadOnlyList<sqlite3_value>, sqlite3_context>>();
        }

        /// <summary>
        /// Probes the loaded SQLite build once per process for the native functions. The lock and
        /// the volatile loaded flag make concurrent connection opens wait for one probe. If the
        /// probe throws anything other than a missing-function error, the flag stays false and the
        /// next connection retries.
        /// </summary>
        private void LoadNativeNaturalSortCollationNames(IDatabaseConnection db)
        {
            if (!UseNativeNaturalSortCollation)
            {
                return;
            }

            lock (_naturalSortCollationLock)
            {
                if (_nativeNaturalSortCollationNamesLoaded)
                {
                    return;
                }

                try
                {
                    // The probe expects GetPrefixNative('a') to return exactly "A"; a missing
                    // function, no row or any other result marks native features unavailable.
                    using (var statement = PrepareStatement(db, "select GetPrefixNative('a')"))
                    {
                        string operationResult = null;
                        foreach (var row in statement.ExecuteQuery())
                        {
                            operationResult = row.GetString(0);
                            break;
                        }

                        NativeSqliteFeaturesAvailable = string.Equals(operationResult, "A", StringComparison.Ordinal);
                    }
                }
                catch (SQLitePCL.pretty.SQLiteException exception) when (IsMissingNativeFunction(exception, "GetPrefixNative"))
                {
                    NativeSqliteFeaturesAvailable = false;
                }

                if (NativeSqliteFeaturesAvailable)
                {
                    Logger.Info("Custom native SQLite scalar functions are available.");
                }
                else
                {
                    Logger.Info("Custom native SQLite features are unavailable; using managed SQLite functions and collations.");
                }

                var set = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

                if (NativeSqliteFeaturesAvailable)
                {
                    try
                    {
                        using (var statement = PrepareStatement(db, "select GetNaturalSortCollationNames()"))
                    {
                        foreach (var row in statement.ExecuteQuery())
                        {
                            var value = row.GetString(0);

                            // The native function returns names joined by '|'; blank entries from
                            // repeated or trailing separators are dropped.
                            foreach (var name in value.Split('|'))
                            {
                                if (!string.IsNullOrWhiteSpace(name))
                                {
                                    set.Add(name);
                                }
                            }

                            break;
                        }
                    }
                    }
                    catch (SQLitePCL.pretty.SQLiteException exception) when (IsMissingNativeFunction(exception, "GetNaturalSortCollationNames"))
                    {
                    }
                }

                // Native collations count as available only if the invariant native collation is
                // among the reported names.
                NativeSqliteCollationsAvailable = set.Contains("NATURALSORTInvariantNative");
                if (NativeSqliteFeaturesAvailable && !NativeSqliteCollationsAvailable)
                {
                    Logger.Info("Custom native SQLite collations are unavailable; using managed collations.");
                }
                // The set is published before the flag, so a thread that sees the flag set also
                // sees the names.
                _nativeNaturalSortCollationNames = set;
                _nativeNaturalSortCollationNamesLoaded = true;
            }
        }

        /// <summary>
        /// Recognises a missing function only when the exception text contains both "no such
        /// function" and the given name, ignoring case; any other SQLite error is rethrown by the
        /// filters above.
        /// </summary>
        private static bool IsMissingNativeFunction(SQLitePCL.pretty.SQLiteException exception, string functionName)
        {
            var message = exception.ToString();
            return message.IndexOf("no such function", StringComparison.OrdinalIgnoreCase) >= 0
                && message.IndexOf(functionName, StringComparison.OrdinalIgnoreCase) >= 0;
        }

        /// <summary>
        /// Falls back to "NATURALSORT" unless native use is enabled and names were loaded. It then
        /// tries a culture-specific native name before the invariant native one.
        /// </summary>
        protected static string GetNaturalSortCollationName()
        {
            if (!UseNativeNaturalSortCollation || !NativeSqliteFeaturesAvailable)
            {
                return "NATURALSORT";
            }

            if (_nativeNaturalSortCollationNames == null || _nativeNaturalSortCollationNames.Count == 0)
            {
                return "NATURALSORT";
            }

            var cultureName = CultureInfo.CurrentCulture.Name;
            if (!string.IsNullOrEmpty(cultureName))
            {
                var specificName = cultureName.Replace('-', '_');
                // Encodes the culture name as uppercase hex of its UTF-8 bytes. For example
                // "en-US" becomes "en_US", then bytes 65 6E 5F 55 53, giving
                // "NATURALSORT_656E5F5553_Native".
                var hex = BitConverter.ToString(Encoding.UTF8.GetBytes(specificName)).Replace("-", string.Empty);
                var collationName = "NATURALSORT_" + hex + "_Native";
                if (_nativeNaturalSortCollationNames.Contains(collationName))
                {
                    return collationName;
                }
            }

            if (!_nativeNaturalSortCollationNames.Contains("NATURALSORTInvariantNative"))
            {
                return "NATURALSORT";
            }

            return "NATURALSORTInvariantNative";
        }

        /// <summary>
        /// Convert.ToInt32 rounds half to even, so 2.5 ms logs as 2 and 3.5 ms as 4.
        /// </summary>
        private void LogPrepareTime(DateTimeOffset startDate)
        {
            var elapsedMs = (DateTimeOffset.UtcNow - startDate).TotalMilliseconds;
            var elapsedMsRound = Convert.ToInt32(elapsedMs);

            Logger.Debug("PrepareStatement time: {0}ms.", elapsedMsRound);
        }

        public static IStatement PrepareStatement(IDatabaseConnection connection, string sql)
        {
            return connection.PrepareStatement(sql);
        }

        public static void ExecuteAll(IDatabaseConnection db, string[] queries)
        {
            foreach (var query in queries)
            {
                db.Execute(query);
            }
        }

        public static void ExecuteAll(IDatabaseConnection db, List<string> queries)
        {
            foreach (var query in queries)
            {
                db.Execute(query);
            }
        }

        /// <summary>
        /// Rents a buffer sized for the worst case: UTF-8 GetMaxByteCount(n) is (n+1)*3, so 10
        /// characters rent at least 33 bytes. Only the bytes actually written are passed on, and
        /// the buffer is returned even if preparing fails.
        /// </summary>
        public static IStatement PrepareStatement(IDatabaseConnection connection, StringBuilder sql)
        {
            int utf8Max = Encoding.UTF8.GetMaxByteCount(sql.Length);
            byte[] buffer = System.Buffers.ArrayPool<byte>.Shared.Rent(utf8Max);
            try
            {
                int written = EncodeUtf8(sql, buffer);
                return connection.PrepareStatement(buffer.AsSpan(0, written));
            }
            finally
            {
                System.Buffers.ArrayPool<byte>.Shared.Return(buffer);
            }
        }

        /// <summary>
        /// Encodes the builder chunk by chunk without first building a string. flush is false
        /// between chunks so a surrogate pair split across two chunks is kept by the encoder and
        /// written with the next chunk.
        /// </summary>
        private static int EncodeUtf8(StringBuilder sb, Span<byte> destination)
        {
            var encoder = Encoding.UTF8.GetEncoder();
            int written = 0;

            foreach (ReadOnlyMemory<char> chunk in sb.GetChunks())
            {
                Span<byte> chunkDestination = destination.Slice(written);
                encoder.Convert(chunk.Span, chunkDestination, flush: false, out _, out int chunkBytes, out _);
                written += chunkBytes;
            }

            Span<byte> flushDestination = destination.Slice(written);
            // Final flush with empty input writes any character still held by the encoder.
            encoder.Convert("".AsSpan(), flushDestination, flush: true, out _, out int flushBytes, out _);

            return written + flushBytes;
        }

        /// <summary>
        /// Encodes in one call; the rented array may be longer than needed, so only the first
        /// written bytes form the SQL.
        /// </summary>
        public static IStatement PrepareStatement(IDatabaseConnection connection, ReadOnlySpan<char> sql)
        {
            var enc = Encoding.UTF8;
            byte[] buf = System.Buffers.ArrayPool<byte>.Shared.Rent(enc.GetMaxByteCount(sql.Length));
            try
            {
                int written = enc.GetBytes(sql, buf);
                return connection.PrepareStatement(buf.AsSpan(0, written));
            }
            finally
            {
                System.Buffers.ArrayPool<byte>.Shared.Return(buf);
            }
        }

        public static IStatement PrepareStatement(IDatabaseConnection connection, ReadOnlySpan<byte> sql)
        {
            return connection.PrepareStatement(sql);
        }

        /// <summary>
        /// Prepares every statement in <paramref name="sql"/> against <paramref name="connection"/>.
        /// On failure, any statements already prepared are disposed before the exception propagates.
        /// </summary>
        public static IStatement[] PrepareAll(IDatabaseConnection connection, List<string> sql)
        {
            int count = sql.Count;
            var statements = new IStatement[count];
            try
            {
                for (int i = 0; i < count; i++)
                {
                    statements[i] = connection.PrepareStatement(sql[i]);
                }
                return statements;
            }
            catch
            {
                DisposePreparedStatements(statements);
                throw;
            }
        }

        /// <summary>
        /// Each entry must already be UTF-8 SQL; on failure the statements prepared so far are
        /// disposed, as in the string overload.
        /// </summary>
        public static IStatement[] PrepareAll(IDatabaseConnection connection, List<ReadOnlyMemory<byte>> sqlUtf8)
        {
            int count = sqlUtf8.Count;
            var statements = new IStatement[count];
            try
            {
                for (int i = 0; i < count; i++)
                {
                    statements[i] = connection.PrepareStatement(sqlUtf8[i].Span);
                }
                return statements;
            }
            catch
            {
                DisposePreparedStatements(statements);
                throw;
            }
        }

        /// <summary>
        /// Slots after the failing index are still null, so the null check skips statements that
        /// were never prepared.
        /// </summary>
        private static void DisposePreparedStatements(IStatement[] statements)
        {
            foreach (var s in statements)
            {
                try { s?.Dispose(); } catch { /* best-effort cleanup; preserve original exception */ }
            }
        }

        /// <summary>
        /// Starts no transaction of its own; the name indicates the caller is expected to hold one,
        /// as GetTableNames does for table names.
        /// </summary>
        protected static List<string> GetIndexesInTransaction(IDatabaseConnection db)
        {
            List<string> names = new List<string>();

            using (var statement = PrepareStatement(db, "select DISTINCT name from sqlite_master WHERE type='index'"))
            {
                foreach (var row in statement.ExecuteQuery())
                {
                    var name = row.GetString(0);
                    names.Add(name);
                }
            }

            return names;
        }

        /// <summary>
        /// Lists every distinct tbl_name in sqlite_master, which includes the owning tables of
        /// indexes and triggers.
        /// </summary>
        protected static List<string> GetTableNamesInTransaction(IDatabaseConnection db)
        {
            List<string> names = new List<string>();

            using (var statement = PrepareStatement(db, "select DISTINCT tbl_name from sqlite_master"))
            {
                foreach (var row in statement.ExecuteQuery())
                {
                    var name = row.GetString(0);
                    names.Add(name);
                }
            }

            return names;
        }

        /// <summary>
        /// Wraps the read in a deferred transaction; on any error it rolls back and rethrows, so
        /// the connection is not left inside a transaction.
        /// </summary>
        protected static List<string> GetTableNames(IDatabaseConnection db)
        {
            db.BeginTransaction(ReadTransactionMode);
            try
            {
                List<string> names = GetTableNamesInTransaction(db);

                db.CommitTransaction();

                return names;
            }
            catch (Exception)
            {
                db.RollbackTransaction();
                throw;
            }
        }

        protected virtual int? CacheSize
        {
            get
            {
                // Large values could lead to oom issues with memory cards
                return 64;
            }
        }

        protected virtual long? MmioSize
        {
            get
            {
                // This could cause high memory usage when running multiple servers
                // sqlite memory mapped reads don't work well over the smb protocol either
                return null;
            }
        }

        /// <summary>
        /// The error code is ignored; only the message reaches the exception.
        /// </summary>
        internal static Exception CreateException(ErrorCode rc, string msg)
        {
            // actually, it's too expensive to call sqlite3_errmsg here, so we just make it nice for .NET world
            return new Exception(msg);
        }

        /// <summary>
        /// Journal mode found on this instance's first connection, kept for logging only.
        /// </summary>
        private string _defaultWal;

        protected void CheckDisposed()
        {
            if (_disposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }
        }

        /// <summary>
        /// Gets a value indicating whether this instance is disposed.
        /// </summary>
        /// <value><c>true</c> if this instance is disposed; otherwise, <c>false</c>.</value>
        private bool _disposed;

        /// <summary>
        /// Releases the unmanaged resources and disposes of the managed resources used.
        /// </summary>
        public void Dispose()
        {
            // The flag is set before resources are released, so CheckDisposed makes any pool
            // attempt to open a new connection throw from this point on.
            _disposed = true;
            Dispose(true);
        }

        /// <summary>
        /// Disposes of the underlying resources being used for the provider
        /// </summary>
        /// <param name="dispose">Whether or not the class is being disposed</param>
        protected virtual void Dispose(bool dispose)
        {
            if (dispose)
            {
                DisposeConnection();
            }
        }

        /// <summary>
        /// Skips closing when the database is externally owned. Otherwise it closes the manager and
        /// then disposes it through the using block even if Close throws; any error is logged and
        /// not rethrown.
        /// </summary>
        private void DisposeConnection()
        {
            Logger.Info("DisposeConnection");

            if (IsExternallyOwnedDatabase)
            {
                return;
            }

            try
            {
                using (ConnectionManager)
                {
                    ConnectionManager.Close();
                }
            }
            catch (Exception e)
            {
                Logger.ErrorException("Error disposing database", e);
            }
        }

        protected virtual bool OptimizeOnConnectionClose => true;
        
        /// <summary>
        /// Passed to each connection as its analysis limit for optimize; the default is 400.
        /// </summary>
        protected virtual int PragmaAnalysisLimit => 400;
        
        protected virtual bool IsExternallyOwnedDatabase => false;

        protected static bool RunForeignKeyCheck(IDatabaseConnection connection, ILogger logger)
        {
            logger.Info("PRAGMA foreign_key_check");

            using (var statement = PrepareStatement(connection, "PRAGMA foreign_key_check"))
            {
                foreach (var row in statement.ExecuteQuery())
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Only the first result row is checked: "ok" gives true, and so does a first row whose
        /// message is about malformed or missing index entries or a failed unique constraint. Any
        /// other message, or no rows, gives false.
        /// </summary>
        protected static bool RunIntegrityCheck(IDatabaseConnection connection, ILogger logger)
        {
            logger.Info("PRAGMA integrity_check");

            using (var statement = PrepareStatement(connection, "PRAGMA integrity_check"))
            {
                foreach (var row in statement.ExecuteQuery())
                {
                    var result = row.GetString(0);
                    logger.Info("Result of PRAGMA integrity_check: {0}", result);

                    if (result != null)
                    {
                        if (result.Contains("malformed inverted index", StringComparison.OrdinalIgnoreCase)
                            || result.Contains("missing from index", StringComparison.OrdinalIgnoreCase)
                            || result.Contains("unique constraint failed", StringComparison.OrdinalIgnoreCase))
                        {
                            result = "ok";
                        }
                    }

                    return string.Equals(result, "ok", StringComparison.OrdinalIgnoreCase);
                }
            }

            return false;
        }

        protected static List<string> GetColumnNames(IDatabaseConnection connection, string table)
        {
            var list = new List<string>();

            using (var statement = PrepareStatement(connection, "PRAGMA table_info(" + table + ")"))
            {
                foreach (var row in statement.ExecuteQuery())
                {
                    if (row.IsDBNull(1))
                    {
                        continue;
                    }

                    var name = row.GetString(1);

                    list.Add(name);
                }
            }

            return list;
        }

        /// <summary>
        /// Compares names ignoring case, so "Name" counts as present when "name" exists. The new
        /// column is always nullable. existingColumnNames is not updated, so callers adding several
        /// columns should refresh or extend it themselves.
        /// </summary>
        protected static bool AddColumn(IDatabaseConnection connection, string table, string columnName, string type, List<string> existingColumnNames)
        {
            if (existingColumnNames.Contains(columnName, StringComparer.OrdinalIgnoreCase))
            {
                return false;
            }

            connection.Execute("alter table " + table + " add column " + columnName + " " + type + " NULL");

            return true;
        }
    }
}
