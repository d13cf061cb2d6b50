// Stands in for the Zoom.Net library's YazSharp part: a Z39.50 client over the ZOOM C API
// of Debian's libyaz5 (libyaz.so.5).
using System;
using System.Runtime.InteropServices;

namespace Zoom.Net.YazSharp
{
    static class Yaz
    {
        const string Lib = "libyaz.so.5";

        [DllImport(Lib)] public static extern IntPtr ZOOM_connection_create(IntPtr options);
        [DllImport(Lib)] public static extern void ZOOM_connection_destroy(IntPtr c);
        [DllImport(Lib)] public static extern void ZOOM_connection_option_set(IntPtr c, string key, string val);
        [DllImport(Lib)] public static extern void ZOOM_connection_connect(IntPtr c, string host, int port);
        [DllImport(Lib)] public static extern IntPtr ZOOM_connection_search_pqf(IntPtr c, string query);
        [DllImport(Lib)] public static extern int ZOOM_connection_error(IntPtr c, out IntPtr message, out IntPtr addinfo);
        [DllImport(Lib)] public static extern void ZOOM_resultset_destroy(IntPtr r);
        [DllImport(Lib)] public static extern UIntPtr ZOOM_resultset_size(IntPtr r);
        [DllImport(Lib)] public static extern IntPtr ZOOM_resultset_record(IntPtr r, UIntPtr pos);
        [DllImport(Lib)] public static extern IntPtr ZOOM_record_get(IntPtr rec, string type, out int length);
    }

    /// <summary>
    /// Makes connections; each connects when it searches.
    /// </summary>
    public static class ConnectionFactory
    {
        public static IConnection Create(string host, int port)
        {
            return new Connection(host, port);
        }
    }

    public class PrefixQuery : IPrefixQuery
    {
        public PrefixQuery(string query)
        {
            QueryString = query;
        }

        public string QueryString { get; }
    }

    class Connection : IConnection
    {
        readonly string host;
        readonly int port;
        IntPtr handle;

        public Connection(string host, int port)
        {
            this.host = host;
            this.port = port;
        }

        ~Connection()
        {
            if (handle != IntPtr.Zero) Yaz.ZOOM_connection_destroy(handle);
        }

        /// <summary>
        /// Closes the connection to the server.
        /// </summary>
        public void Dispose()
        {
            if (handle != IntPtr.Zero) Yaz.ZOOM_connection_destroy(handle);
            handle = IntPtr.Zero;
            GC.SuppressFinalize(this);
        }

        public string DatabaseName { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
        public RecordSyntax Syntax { get; set; } = RecordSyntax.UsMarc;

        public IResultSet Search(IPrefixQuery query)
        {
            if (query == null) throw new ArgumentNullException(nameof(query));
            if (handle == IntPtr.Zero)
            {
                handle = Yaz.ZOOM_connection_create(IntPtr.Zero);
                Option("databaseName", DatabaseName);
                Option("user", Username);
                Option("password", Password);
                Option("preferredRecordSyntax", Syntax.ToString().ToLowerInvariant());
                Yaz.ZOOM_connection_connect(handle, host, port);
                ThrowOnError();
            }
            IntPtr results = Yaz.ZOOM_connection_search_pqf(handle, query.QueryString);
            ThrowOnError();
            return new ResultSet(this, results);
        }

        void Option(string key, string value)
        {
            if (!string.IsNullOrEmpty(value)) Yaz.ZOOM_connection_option_set(handle, key, value);
        }

        /// <summary>
        /// A server diagnostic (code below 10000) throws Bib1Exception; any other error a plain Exception.
        /// </summary>
        internal void ThrowOnError()
        {
            int code = Yaz.ZOOM_connection_error(handle, out IntPtr message, out IntPtr addinfo);
            if (code == 0) return;
            string text = Marshal.PtrToStringAnsi(message) + " " + Marshal.PtrToStringAnsi(addinfo);
            if (code < 10000) throw new Bib1Exception(text.Trim());
            throw new Exception(text.Trim());
        }
    }

    class ResultSet : IResultSet
    {
        readonly Connection connection;
        readonly IntPtr handle;

        public ResultSet(Connection connection, IntPtr handle)
        {
            this.connection = connection;
            this.handle = handle;
        }

        public uint Size => (uint)Yaz.ZOOM_resultset_size(handle);

        public void Dispose()
        {
            Yaz.ZOOM_resultset_destroy(handle);
        }

        public IRecord this[uint index]
        {
            get
            {
                IntPtr record = Yaz.ZOOM_resultset_record(handle, (UIntPtr)index);
                connection.ThrowOnError();
                if (record == IntPtr.Zero) throw new IndexOutOfRangeException();
                IntPtr data = Yaz.ZOOM_record_get(record, "raw", out int length);
                byte[] content = new byte[length];
                if (length > 0) Marshal.Copy(data, content, 0, length);
                return new Record(content);
            }
        }
    }

    class Record : IRecord
    {
        public Record(byte[] content)
        {
            Content = content;
        }

        public byte[] Content { get; }
    }
}
