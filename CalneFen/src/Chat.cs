using System;
using SQLite;

namespace CalneFen
{
    /// <summary>
    /// One chat message, stored as an SQLite row in table chat. MessageId is the server's chatid;
    /// Message holds the text, the doodle strokes as JSON or the base64 audio.
    /// </summary>
    public class Chat : BaseModel
    {
        [SQLite.PrimaryKey, SQLite.AutoIncrement]
        public int ID { get; set; }
        public int MessageId { get; set; }
        public long FromCustomerId { get; set; }
        public long ToCustomerId { get; set; }
        public string Message { get; set; }
        public ChatProcessing.MessageType MessageType { get; set; }
        /// <summary>
        /// Column timestamp, copied to the thread by the trg_chats_upd trigger.
        /// </summary>
        public DateTime TimeStamp { get; set; }
        public int ThreadId { get; set; }
        public byte[] CacheImage { get; set; }
        [Ignore]
        public string Text { get; set; }
    }
}
