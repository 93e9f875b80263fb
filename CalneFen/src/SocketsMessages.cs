/*
 * Declares the payloads sent over the socket connection, shaped for JSON serialization, with
 * @event standing for a field named event. BaseSocketMessage stamps each instance with a fresh
 * GUID in sle and reads the token from AppSettings whenever it is accessed.
 */
using System;
using Newtonsoft.Json;

namespace CalneFen
{
    public class BaseSocketMessage
    {
        public string sle;
        /// <summary>
        /// token and sestoken both return AppSettings.Token as it is at the moment of access, not
        /// at construction.
        /// </summary>
        public string token
        {
            get { return AppSettings.Token; }
        }
        public string sestoken
        {
            get { return AppSettings.Token; }
        }
        public string @event;

        public string status { get; set; }

        public BaseSocketMessage()
        {
            sle = GenerateSle();
        }

        protected string GenerateSle()
        {
            return Guid.NewGuid().ToString();
        }
    }
    public class LoginMessage : BaseSocketMessage
    {
        /// <summary>
        /// Copies AppSettings.DeviceId when the message is constructed.
        /// </summary>
        public int belnotiaid = AppSettings.DeviceId;

        public LoginMessage() : base()
        {
            @event = "login";
        }
    }

    public class JsonMessage
    {
        public string Body { get; set; }
        public string Details { get; set; }
    }

    public class DirectMessage : BaseSocketMessage
    {
        public string message
        {
            get; set;
        }
        public int id;
        public bool persistent = false;

        public string groupid = string.Empty;
        public string level = "individual";

        public DirectMessage(int toCustomerId) : base()
        {
            id = toCustomerId;
            @event = "broadcast";
        }
    }

    public class ParentWatchingMessage
    {
        public string @event = "positionupdates";
        /// <summary>
        /// from copies AppSettings.CustomerId, narrowed to int, at construction; the caller must
        /// set to.
        /// </summary>
        public int from = (int)AppSettings.CustomerId;
        public int to;
        public int level = 5;

    }
}
