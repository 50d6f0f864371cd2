// Stand-in for the OPC client library (namespaces Opc and OpcCom) through which EA reaches AMS's OPC DA
// server, a host program these machines lack. It holds only the members that EA calls; the server
// itself is in Da.cs.
using System;
using System.Net;

namespace OpcCom
{
    /// <summary>
    /// Creates the connection to a server. The stand-in's server lives in this process.
    /// </summary>
    public class Factory
    {
    }
}

namespace Opc
{
    /// <summary>
    /// Server address such as "localhost/AMS.OPCServer.1" with its scheme.
    /// </summary>
    public class URL
    {
        public URL(string url)
        {
            Text = url ?? "";
        }

        public string Scheme { get; set; }

        internal string Text { get; private set; }
    }

    /// <summary>
    /// Credentials and license key handed to Server.Connect.
    /// </summary>
    public class ConnectData
    {
        public ConnectData(NetworkCredential credential)
        {
            Credential = credential;
        }

        public string LicenseKey { get; set; }

        internal NetworkCredential Credential { get; private set; }
    }

    /// <summary>
    /// Result code of one item operation.
    /// </summary>
    public struct ResultID
    {
        public static readonly ResultID S_OK = new ResultID(0);

        internal static readonly ResultID E_FAIL = new ResultID(unchecked((int)0x80004005));

        private ResultID(int code)
        {
            Code = code;
        }

        public int Code { get; private set; }

        /// <summary>
        /// True for a success code (the HRESULT's sign bit clear).
        /// </summary>
        public bool Succeeded()
        {
            return Code >= 0;
        }

        public static bool operator ==(ResultID a, ResultID b)
        {
            return a.Code == b.Code;
        }

        public static bool operator !=(ResultID a, ResultID b)
        {
            return a.Code != b.Code;
        }

        public override bool Equals(object obj)
        {
            return obj is ResultID && ((ResultID)obj).Code == Code;
        }

        public override int GetHashCode()
        {
            return Code;
        }
    }

    /// <summary>
    /// Result of writing one item.
    /// </summary>
    public class IdentifiedResult
    {
        public ResultID ResultID { get; set; }
    }
}
