// Stand-in for the client framework's session and service plumbing, which the host provides: the
// session is opened on the server stand-in's data file and the services run in-process on it.
using System;
using System.Data;

namespace Ice.Core
{
    public class Session
    {
        private readonly string dataFile;

        public Session(string dataFile)
        {
            this.dataFile = dataFile;
            Data = new DataSet();
            Data.ReadXml(dataFile, XmlReadMode.ReadSchema);
        }

        /// <summary>The server stand-in's data, read from the data file.</summary>
        public DataSet Data { get; private set; }

        public void Save()
        {
            Data.WriteXml(dataFile, XmlWriteMode.WriteSchema);
        }
    }

    public static class WCFServiceSupport
    {
        public static T CreateImpl<T>(Session session, string uriPath) where T : class
        {
            return (T)Activator.CreateInstance(typeof(T), session);
        }
    }
}
