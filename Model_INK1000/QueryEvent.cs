using System;
using System.Linq;
using ModelExtenderPlugin;

namespace Model_INK1000
{
    /// <summary>
    /// Sent from a driver to its associated Model Extender.
    /// </summary>
    public sealed class QueryEvent
    {
        /// <summary>
        /// Free text shown with the event; not used to match tokens.
        /// </summary>
        public String Description { get; private set; }

        /// <summary>
        /// Device is the device on which the event is based.
        /// Shows up in Device column of model extender events tab.
        /// </summary>
        public int DeviceID { get; private set; }

        /// <summary>
        /// Matches an entry in the driver's tokens file.
        /// </summary>
        public String StringID { get; private set; }

        /// <summary>
        /// Help topic for the event, or -1 when none is given.
        /// </summary>
        public int HelpFileID { get; private set; }

        /// <summary>
        /// Response query goes to driver
        /// </summary>
        public ResponseType Response { get; private set; }

        /// <summary>
        /// Device query goes to driver
        /// </summary>
        public DeviceStatus DevStatus { get; private set; }

        /// <summary>
        /// HelpFileID is set to -1 here, meaning no help topic.
        /// </summary>
        public QueryEvent(int deviceID, String stringID, ResponseType eResponse, String description)
        {
            DeviceID = deviceID;
            StringID = stringID;
            HelpFileID = -1;
            Response = eResponse;
            Description = description;
            DevStatus = DeviceStatus.None;
        }

        public QueryEvent(int deviceID, String stringID, ResponseType eResponse, int helpFileID, String description)
        {
            DeviceID = deviceID;
            StringID = stringID;
            HelpFileID = helpFileID;
            Response = eResponse;
            Description = description;
            DevStatus = DeviceStatus.None;
        }

        /// <summary>
        /// Status-based events always carry ResponseType.Ignore; HelpFileID is set to -1, meaning
        /// no help topic.
        /// </summary>
        public QueryEvent(int deviceID, String stringID, DeviceStatus eDevStatus, String description)
        {
            DeviceID = deviceID;
            StringID = stringID;
            HelpFileID = -1;
            Response = ResponseType.Ignore;
            Description = description;
            DevStatus = eDevStatus;
        }

        private QueryEvent() { }
    }
}
