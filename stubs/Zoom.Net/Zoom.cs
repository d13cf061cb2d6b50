// Stands in for the Zoom.Net library: only the members that Z3950BLL calls, doing the work
// through the ZOOM C API of Debian's libyaz5.
using System;

namespace Zoom.Net
{
    /// <summary>
    /// Record syntax asked of the server.
    /// </summary>
    public enum RecordSyntax
    {
        /// <summary>MARC in ISO 2709 (yaz's "usmarc").</summary>
        UsMarc = 3,
    }

    /// <summary>
    /// A Bib-1 diagnostic sent by the server.
    /// </summary>
    public class Bib1Exception : Exception
    {
        public Bib1Exception(string message) : base(message) { }
    }

    public interface IPrefixQuery
    {
        string QueryString { get; }
    }

    public interface IRecord
    {
        byte[] Content { get; }
    }

    public interface IResultSet : IDisposable
    {
        uint Size { get; }
        IRecord this[uint index] { get; }
    }

    public interface IConnection : IDisposable
    {
        string DatabaseName { get; set; }
        string Username { get; set; }
        string Password { get; set; }
        RecordSyntax Syntax { get; set; }
        IResultSet Search(IPrefixQuery query);
    }
}
