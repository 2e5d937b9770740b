/*
 * Holds download progress as public serialized fields: a decimal progress value, content text and
 * a completion flag.
 */
using System.Runtime.Serialization;

namespace NordaLio.DataContract
{
    [DataContract]
    public class BellDrviceDataRetrunModel
    {
        [DataMember]
        public decimal DownloadProcess;

        [DataMember]
        public string DownloadContent;

        [DataMember]
        public bool DownloadCompleted;

        public BellDrviceDataRetrunModel()
        {
            // Content starts as an empty string, not null.
            DownloadContent = "";
        }
    }
}
