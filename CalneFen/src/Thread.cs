using System;
using SQLite;

namespace CalneFen
{
    /// <summary>
    /// A chat direction (from one customer to another), stored as an SQLite row in table thread.
    /// </summary>
    public class Thread
    {
        [SQLite.PrimaryKey, SQLite.AutoIncrement]
        public int ID { get; set; }
        public long FromCustomerId { get; set; }
        public long ToCustomerId { get; set; }
        /// <summary>
        /// Column timestamp, kept at the latest updated chat by the trg_chats_upd trigger.
        /// </summary>
        public DateTime Timestamp { get; set; }
    }
}
