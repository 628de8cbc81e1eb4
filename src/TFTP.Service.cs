/*
 * Declares a serializable log record for one file transfer and implements the service contract,
 * whose log query hands back an empty list.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceProcess;

namespace ZMM100UPTOOL
{
    /// <summary>
    /// Only fields marked DataMember are carried when an entry is serialized for service callers.
    /// </summary>
    [DataContract]
    public class TFTPLogEntry
    {
        [DataMember]
        public string Server;

        [DataMember]
        public long Id;

        [DataMember]
        public DateTime StartTime;

        [DataMember]
        public bool IsUpload;

        [DataMember]
        public string Filename;

        [DataMember]
        public long FileLength;
        
        [DataMember]
        public System.Net.IPEndPoint LocalEndPoint;

        [DataMember]
        public System.Net.IPEndPoint RemoteEndPoint;

        [DataMember]
        public int WindowSize;

        [DataMember]
        public TFTPLogState State;

        [DataMember]
        public long Transferred;

        [DataMember]
        public double Speed;

        [DataMember]
        public string ErrorMessage;
    }

    public class TFTPServiceContractImpl : ITFTPServiceContract
    {
        public System.Collections.Generic.List<TFTPLogEntry> GetLogEntries()
        {
            // Each call builds a fresh empty list, so callers always receive zero entries and can
            // modify the result without affecting later calls.
            return new List<TFTPLogEntry>();
        }
    }
}
