/*
 * Pairs a DataContract.ClientStation with a timestamp. The constructor sets both together, and
 * each stays readable and writable through a plain property over its backing field.
 */
using System;
using ZENRARENCommonFunction.Common;
using ZenrarenDatabaseEntityFunction.Common;

namespace NordaLio.ClientManagment
{
    public class ClientConnection
    {
        private DateTime nowdateTime;
        public DateTime NowdateTime
        {
            get { return nowdateTime; }
            set { nowdateTime = value; }
        }
        private DataContract.ClientStation fw_station;
        public DataContract.ClientStation Fw_station
        {
            get { return fw_station; }
            set { fw_station = value; }
        }
        /// <summary>
        /// Assigns through the property setters, so the fields hold exactly the values passed in.
        /// </summary>
        public ClientConnection(DateTime nowTime, DataContract.ClientStation fw_station)
        {
            this.NowdateTime = nowTime;
            this.Fw_station = fw_station;
        }
    }
}
