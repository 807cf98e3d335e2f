// Stand-in for the payroll program's database library (LODBSlib and its native handles), which
// can't be had here. One implementation over Microsoft.Data.Sqlite: a recordset runs its query
// when it is opened and keeps the rows, with a cursor over them. The global CLxDatabase and
// CLxRecordset structs are the native handles the code passes around as pointers; each holds a
// GCHandle of the managed object, never the object itself.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Microsoft.Data.Sqlite;

namespace LODBSlib
{
    public class CLxDatabase : IDisposable
    {
        private readonly SqliteConnection _connection;
        private unsafe global::CLxDatabase* _handle;

        public CLxDatabase(string connectionString)
        {
            _connection = new SqliteConnection(connectionString);
            _connection.Open();
        }

        /// <summary>
        /// Runs the query; its '?' placeholders take the values in order.
        /// </summary>
        public CLxRecordset OpenRecordset(string sql, params object[] values)
        {
            return new CLxRecordset(CreateCommand(sql, values));
        }

        /// <summary>
        /// Runs a statement that returns no rows and gives the number of rows it changed.
        /// </summary>
        public int Execute(string sql, params object[] values)
        {
            using (SqliteCommand command = CreateCommand(sql, values))
            {
                return command.ExecuteNonQuery();
            }
        }

        public SqliteCommand CreateCommand(string sql, params object[] values)
        {
            SqliteCommand command = _connection.CreateCommand();
            // SQLite gives a bare '?' no name, and Microsoft.Data.Sqlite binds by name only: the
            // placeholders become ?1, ?2, ... in order, and the values take those names.
            int number = 0;
            command.CommandText = values.Length == 0 ? sql : System.Text.RegularExpressions.Regex.Replace(sql, @"\?(?!\d)", m => "?" + (++number));
            for (int i = 0; i < values.Length; i++)
            {
                command.Parameters.Add(new SqliteParameter("?" + (i + 1), ToDbValue(values[i])));
            }
            return command;
        }

        private static object ToDbValue(object value)
        {
            if (value == null)
                return DBNull.Value;
            if (value is DateTime)
                return ((DateTime)value).ToString("yyyy-MM-dd");
            if (value is bool)
                return (bool)value ? 1 : 0;
            if (value is Enum)
                return Convert.ToInt64(value);
            return value;
        }

        public unsafe global::CLxDatabase* Handle
        {
            get
            {
                if (_handle == null)
                {
                    _handle = (global::CLxDatabase*)Marshal.AllocHGlobal(sizeof(global::CLxDatabase));
                    _handle->handle = GCHandle.ToIntPtr(GCHandle.Alloc(this));
                }
                return _handle;
            }
        }

        public static unsafe implicit operator CLxDatabase(global::CLxDatabase* database)
        {
            return database == null ? null : (CLxDatabase)GCHandle.FromIntPtr(database->handle).Target;
        }

        public static unsafe implicit operator global::CLxDatabase*(CLxDatabase database)
        {
            return database == null ? null : database.Handle;
        }

        public unsafe void Dispose()
        {
            if (_handle != null)
            {
                GCHandle.FromIntPtr(_handle->handle).Free();
                Marshal.FreeHGlobal((IntPtr)_handle);
                _handle = null;
            }
            _connection.Dispose();
        }
    }

    public class CLxRecordset : IDisposable
    {
        private readonly Dictionary<string, int> _columns = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
        private readonly List<object[]> _rows = new List<object[]>();
        private int _position;
        private bool _open;
        private unsafe global::CLxRecordset* _handle;

        public CLxRecordset(SqliteCommand command)
        {
            using (command)
            using (SqliteDataReader reader = command.ExecuteReader())
            {
                for (int i = 0; i < reader.FieldCount; i++)
                {
                    _columns[reader.GetName(i)] = i;
                }
                while (reader.Read())
                {
                    object[] row = new object[reader.FieldCount];
                    reader.GetValues(row);
                    _rows.Add(row);
                }
            }
            _open = true;
        }

        public bool IsOpen()
        {
            return _open;
        }

        public int EndOfFile()
        {
            return OffEnd() ? 1 : 0;
        }

        public bool OffEnd()
        {
            return !_open || _position >= _rows.Count;
        }

        public void MoveNext()
        {
            if (!OffEnd())
                _position++;
        }

        /// <summary>
        /// The value of the column in the current row; null past the end, for a column the query
        /// did not select, and for SQL NULL.
        /// </summary>
        public object GetValue(string column)
        {
            int index;
            if (OffEnd() || column == null || !_columns.TryGetValue(column, out index))
                return null;
            object value = _rows[_position][index];
            return value is DBNull ? null : value;
        }

        public unsafe global::CLxRecordset* Handle
        {
            get
            {
                if (_handle == null)
                {
                    _handle = (global::CLxRecordset*)Marshal.AllocHGlobal(sizeof(global::CLxRecordset));
                    _handle->handle = GCHandle.ToIntPtr(GCHandle.Alloc(this));
                }
                return _handle;
            }
        }

        public static unsafe implicit operator CLxRecordset(global::CLxRecordset* recordset)
        {
            return recordset == null ? null : (CLxRecordset)GCHandle.FromIntPtr(recordset->handle).Target;
        }

        public static unsafe implicit operator global::CLxRecordset*(CLxRecordset recordset)
        {
            return recordset == null ? null : recordset.Handle;
        }

        /// <summary>
        /// Closes the recordset and frees its native handle; a pointer to it is invalid afterwards.
        /// </summary>
        public unsafe void Close()
        {
            _open = false;
            _rows.Clear();
            if (_handle != null)
            {
                GCHandle.FromIntPtr(_handle->handle).Free();
                Marshal.FreeHGlobal((IntPtr)_handle);
                _handle = null;
            }
        }

        public void Dispose()
        {
            Close();
        }
    }
}

/// <summary>
/// Native handle of an open database (stand-in, see LODBSlib above).
/// </summary>
public struct CLxDatabase
{
    internal IntPtr handle;
}

/// <summary>
/// Native handle of a recordset (stand-in, see LODBSlib above).
/// </summary>
public unsafe struct CLxRecordset
{
    internal IntPtr handle;

    private LODBSlib.CLxRecordset Managed
    {
        get { return (LODBSlib.CLxRecordset)GCHandle.FromIntPtr(handle).Target; }
    }

    /// <summary>
    /// Opens a query on the database; '?' placeholders take the values in order.
    /// </summary>
    public static CLxRecordset* Open(CLxDatabase* database, string sql, params object[] values)
    {
        return ((LODBSlib.CLxDatabase)database).OpenRecordset(sql, values).Handle;
    }

    public int IsRecordSetOpen()
    {
        return Managed.IsOpen() ? 1 : 0;
    }

    public int atEof()
    {
        return Managed.EndOfFile();
    }

    public void moveNext()
    {
        Managed.MoveNext();
    }
}

// Other names of the same recordset calls, as the native library exports them.
public static unsafe class NativeMethods
{
    public static int IsRecordsetOpen(CLxRecordset* recordset) { return recordset->IsRecordSetOpen(); }
    public static int IsRecordsetEof(CLxRecordset* recordset) { return recordset->atEof(); }
    public static void MoveNextRecord(CLxRecordset* recordset) { recordset->moveNext(); }
}

public static unsafe class NativeRecordset
{
    public static int IsOpen(CLxRecordset* recordset) { return recordset->IsRecordSetOpen(); }
    public static int IsEof(CLxRecordset* recordset) { return recordset->atEof(); }
    public static int IsEOF(CLxRecordset* recordset) { return recordset->atEof(); }
    public static void MoveNext(CLxRecordset* recordset) { recordset->moveNext(); }

    /// <summary>
    /// Closes the recordset and frees its handle.
    /// </summary>
    public static void Close(CLxRecordset* recordset) { ((LODBSlib.CLxRecordset)recordset).Close(); }
}

public static unsafe class RecordsetFunctions
{
    public static int OpenWithData(CLxRecordset* recordset) { return recordset->IsRecordSetOpen(); }
    public static int Eof(CLxRecordset* recordset) { return recordset->atEof(); }
    public static void MoveNext(CLxRecordset* recordset) { recordset->moveNext(); }
}

/// <summary>
/// The native library's exported functions that the code calls.
/// </summary>
public unsafe partial class Module1
{
    protected Module1()
    {
    }

    // The runtime's handle copy and release for ATL.bd and _bstr_t: the handles here own nothing.
    internal static void CopyHandle(ATL.bd* target, ATL.bd* source) { *target = *source; }
    internal static void ReleaseHandle(ATL.bd* target) { *target = default(ATL.bd); }
    internal static void ReleaseData(uint handle) { }
    internal static int InterlockedIncrement(int address) { return address + 1; }
}

// Handles of the library's database pointer, company list and application object; the code here
// only passes them on.
public struct DBPointer
{
}

public struct MemCompanies
{
}

public struct FwApplication
{
}
