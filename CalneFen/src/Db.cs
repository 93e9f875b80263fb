/*
 * Owns one shared SQLite connection and does the reads and writes for customers, registrations,
 * addresses, groups, notifications, chats, threads and events. The first use of Instance creates
 * the tables and an SQL trigger. Each method that takes the static locker serializes its access to
 * the connection, and because the lock is re-entrant, a locked method can call another locked one
 * on the same thread. Most Save methods update when the row's ID is non-zero and insert otherwise.
 * SaveChat fills in a missing recipient and thread, de-duplicates on MessageId, commits, and then
 * raises ChatChanged with the thread's ID.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using SQLite;

using Xamarin.Forms;
using XLog;

using static CalneFen.ChatProcessing;

using Acr.UserDialogs;

using Plugin.Notifications;

using Newtonsoft.Json;


namespace CalneFen
{
    public class Db
    {
        static readonly Logger Log = LogManager.Default.GetLogger("Db");

        private const string CHAT_TRIGGER_NAME = "trg_chats_upd";
        private const string THREAD_TABLE_NAME = "thread";
        private const string CHAT_TABLE_NAME = "chat";

        private const string COLUMN_ID = "ID";
        private const string COLUMN_TIMESTAMP = "timestamp";
        private const string COLUMN_THREADID = "threadid";

        public delegate void ChatChangedEventHandler(object sender, int thread);
        /// <summary>
        /// SaveChat raises this while it still holds the lock, so a handler on another thread that
        /// calls into Db waits until SaveChat returns.
        /// </summary>
        public event ChatChangedEventHandler ChatChanged;

        SQLiteConnection database;

        /// <summary>
        /// Static, so every caller and every method share one lock around the connection.
        /// </summary>
        static object locker = new object();

        private Db()
        {
            // create the tables
            database = DependencyService.Get<ISQLite>().GetConnection();
            database.CreateTable<Customer>();
            database.CreateTable<Group>();
            database.CreateTable<Registration>();
            database.CreateTable<Address>();
            database.CreateTable<NotificationDetails>();
            database.CreateTable<Thread>();
            database.CreateTable<Chat>();
            database.CreateTable<Event>();

            // After any update of a chat row, the trigger copies the new timestamp to the thread
            // whose ID equals the chat's threadid. Inserts do not fire it, so a new thread gets
            // its first timestamp from GetOrCreateThread. IF NOT EXISTS lets this run again
            // against an existing database.
            database.CreateCommand(@"CREATE TRIGGER IF NOT EXISTS trg_chats_upd AFTER UPDATE ON chat BEGIN UPDATE thread SET timestamp = NEW.timestamp WHERE ID = NEW.threadid; END;").ExecuteNonQuery();
        }

        private static Db _instance;

        public static Db Instance
        {
            get
            {
                // Created on first access, which opens the connection and runs the table setup in
                // the constructor.
                if (_instance == null)
                {
                    _instance = new Db();
                }
                return _instance;
            }
        }

        public Address GetAddress()
        {
            lock (locker)
            {
                // Returns the first Address row, or null when the table is empty.
                return database.Table<Address>().FirstOrDefault();
            }
        }

        public int SaveAddress(Address item)
        {
            // Assume that only one address is allowed for registration
            lock (locker)
            {
                // A non-zero ID means the row was inserted before, so it is updated in place and
                // its ID is returned. Otherwise the result is whatever Insert returns.
                if (item.ID != default(int))
                {
                    database.Update(item);
                    return item.ID;
                }
                else
                {
                    return database.Insert(item);
                }
            }
        }

        public int SaveGroup(Group item)
        {
            lock (locker)
            {
                if (item.ID != default(int))
                {
                    database.Update(item);
                    return item.ID;
                }
                else
                {
                    return database.Insert(item);
                }
            }
        }

        public int GetGroup()
        {
            lock (locker)
            {
                // 0 while no Group row exists yet.
                return database.Table<Group>().FirstOrDefault()?.GroupId ?? 0;
            }
        }

        public int SaveRegistration(Registration item)
        {
            lock (locker)
            {
                if (item.ID != default(int))
                {
                    database.Update(item);
                    return item.ID;
                }
                else
                {
                    // With no ID set, a row with the same Imei is looked up, so registering the
                    // same device again updates that row instead of adding a second.
                    // GetRegistration takes the lock again, which is allowed on the same thread.
                    Registration existing = GetRegistration(item.Imei);
                    if (existing != null)
                    {
                        item.ID = existing.ID;
                        database.Update(item);
                        return item.ID;
                    }

                    return database.Insert(item);
                }
            }
        }

        public Registration GetRegistration(string imei)
        {
            lock (locker)
            {
                return database.Table<Registration>().FirstOrDefault(x=>x.Imei == imei);
            }
        }

        public Registration GetRegistration(long customerId)
        {
            lock (locker)
            {
                // Matches on ChildId, so the id passed in is the child's id stored on the
                // registration.
                return database.Table<Registration>().FirstOrDefault(x => x.ChildId == customerId);
            }
        }

        public List<Registration> GetRegistrations()
        {
            lock (locker)
            {
                return database.Table<Registration>().ToList();
            }
        }

        public string GetAvatar(int customerid)
        {
            lock (locker)
            {
                // The avatar comes from the Registration whose ChildId matches, not from the
                // Customer table. Returns null when there is no such registration.
                Registration reg = database.Table<Registration>().FirstOrDefault(x => x.ChildId == customerid);
                if (reg != null)
                {
                    return reg.Avatar;
                }

                return null;
            }
        }

        public Customer GetParent()
        {
            lock (locker)
            {
                // AsEnumerable makes the filter run in memory over every Customer row, so the
                // Roles lookup is not turned into SQL and is evaluated again for each row. Single
                // throws if no role, or more than one, has the RoleParent description.
                return database.Table<Customer>().AsEnumerable().FirstOrDefault(x=>x.Role == Roles.All.IndexOf(
                    Roles.All.Single(y=>y.Description == AppResources.RoleParent)));
            }
        }

        public int GetParentId()
        {
            lock (locker)
            {
                // Same parent lookup as GetParent; -1 stands for no parent row.
                Customer customer = database.Table<Customer>().AsEnumerable().FirstOrDefault(x => x.Role == Roles.All.IndexOf(
                                        Roles.All.Single(y => y.Description == AppResources.RoleParent)));
                if(customer != null)
                {
                    return customer.CustomerId;
                }
                else
                {
                    return -1;
                }
            }
        }

        public int GetParentGroupId()
        {
            lock (locker)
            {

                Customer customer = database.Table<Customer>().AsEnumerable().FirstOrDefault(x => x.Role == Roles.All.IndexOf(
                    Roles.All.Single(y => y.Description == AppResources.RoleParent)));
                if (customer != null)
                {
                    return customer.GroupId;
                }
                else
                {
                    return -1;
                }
            }
        }

        public Position GetLastPosition(int customerId)
        {
            lock (locker)
            {
                // An id of zero is rejected with a logged error. A missing registration or an
                // empty LastLocation also gives null, so null means no usable position.
                if (customerId != default(int))
                {
                    Registration reg = GetRegistration(customerId);
                    if (reg != null)
                    {
                        if (!string.IsNullOrEmpty(reg.LastLocation))
                        {
                            // Parses the text that SaveLastPosition stored from Position.ToString.
                            return Position.Parse(reg.LastLocation);

                        }
                        else
                        {
                            return null;
                        }
                    }
                    else
                    {
                        return null;
                    }
                }
                else
                {
                    Log.Error("Customer ID cannot be 0");
                    return null;
                }
            }
        }

        public int SaveCustomer(Customer item)
        {
            lock (locker)
            {
                if (item.ID != default(int))
                {
                    database.Update(item);
                    return item.ID;
                }
                else
                {
                    return database.Insert(item);
                }
            }
        }

        public void SaveLastPosition(int customerId, Position item)
        {
            lock (locker)
            {
                if (customerId != default(int))
                {
                    Registration reg = GetRegistration(customerId);
                    if (reg != null)
                    {
                        // Stored as text on the child's registration; GetLastPosition reads it
                        // back through Position.Parse.
                        reg.LastLocation = item.ToString();
                        database.Update(reg);
                    }
                    else
                    {
                        Log.Error("Customer not found, skipping location update");
                    }
                }
                else
                {
                    Log.Error("Customer ID cannot be 0. Position not updated");
                }
            }
        }

        public int SaveNotificationDetails(Notification notification, NotificationType messageType)
        {
            string id;
            // Without an "id" entry in the metadata nothing is saved and -1 is returned. With one,
            // Convert.ToInt32 throws on text that is not a whole number, and a missing
            // notification Id is stored as 0.
            if (notification.Metadata.TryGetValue("id", out id))
            {
                NotificationDetails notificationDetails = new NotificationDetails()
                {
                    NotificationId = notification.Id.GetValueOrDefault(),
                    CustomerId = Convert.ToInt32(id),
                    MessageType = messageType
                };

                lock (locker)
                {
                    // Insert gives the affected row count rather than the new key.
                    return database.Insert(notificationDetails);
                }
            }
            else
            {
                return -1;
            }

        }

        public int GetNotificationForChild()
        {
            // Takes the last row the table yields and returns its CustomerId, or 0 when the table
            // is empty.
            var details = database.Table<NotificationDetails>().LastOrDefault();
            if (details != null)
                return details.CustomerId;
            else
                return 0;
        }

        public void ResetNotificationForChild(int childID)
        {
            // Removes every NotificationDetails row, then commits.
            database.DeleteAll<NotificationDetails>();
            database.Commit();
        }

        public void SaveCacheImage(int messageId, byte[] image)
        {
            lock (locker)
            {
                // SingleOrDefault throws if more than one chat has this MessageId. A missing chat
                // is only logged.
                Chat chat = database.Table<Chat>().SingleOrDefault(x => x.MessageId == messageId);
                if (chat != null)
                {
                    chat.CacheImage = image;
                    database.Update(chat);
                    database.Commit();
                }
                else {
                    Log.Error("Could not update cache image. Chat not found");
                }
            }
        }

        public void ClearCache()
        {
            lock (locker)
            {
                // Each chat row is rewritten with a null cached image, one update per row, with a
                // single commit at the end.
                foreach (var chat in database.Table<Chat>())
                {
                    chat.CacheImage = null;
                    database.Update(chat);
                }
                database.Commit();
            }
        }

        public void ClearChats()
        {
            lock (locker)
            {
                // Deletes the chat rows whose ID is above zero and leaves the threads in place.
                database.Table<Chat>().Delete(x => x.ID > 0);
                database.Commit();
            }
        }

        internal int SaveChat(Chat item)
        {

            lock (locker)
            {
                // Create from request, we do not know parentid at that time
                if (item.ToCustomerId == 0)
                {
                    // A chat built from a request has no recipient yet. Replacing 0 with
                    // AppSettings.CustomerId before the thread is chosen makes the thread lookup
                    // use the real pair.
                    item.ToCustomerId = AppSettings.CustomerId;
                }

                if (item.ThreadId == default(int))
                {
                    // Only a chat without a thread gets one, found or created for its exact
                    // from/to pair.
                    item.ThreadId = GetOrCreateThread(item);
                }

                // MessageId is the de-duplication key. The row ID of an existing chat with the
                // same MessageId, or 0 when there is none, replaces whatever ID the item carried.
                // Example: saving message 57 twice updates the first row instead of adding
                // another.
                item.ID = ChatExists(item.MessageId);
                if (item.ID != default(int))
                {
                    database.Update(item);
                }
                else
                {
                    database.Insert(item);
                }
                // The commit happens before ChatChanged is raised, so handlers that read the chat
                // see the saved row.
                database.Commit();
                if (ChatChanged != null)
                    ChatChanged(this, item.ThreadId);

                return item.ID;
            }
        }

        public IEnumerable<Chat> GetNewChats(int customerId, int fromMessageId)
        {
            lock (locker)
            {
                // Returns only messages after fromMessageId, in either direction, oldest first.
                // ToList runs the query inside the lock.
                return database.Table<Chat>()
                    .Where(x => x.MessageId > fromMessageId && (x.ToCustomerId == customerId || x.FromCustomerId == customerId))
                    .OrderBy(x => x.MessageId).ToList();
            }
        }

        public IEnumerable<Chat> GetChats(int customerId, int skip, int limit)
        {
            // Text chats keep their Message. This query is only built here and runs when ToList
            // executes below.
            var textChats = database.Table<Chat>()
                .Select(i => new Chat()
                {
                    ID = i.ID,
                    CacheImage = i.CacheImage,
                    MessageId = i.MessageId,
                    Message = i.Message,
                    MessageType = i.MessageType,
                    ThreadId = i.ThreadId,
                    TimeStamp = i.TimeStamp,
                    ToCustomerId = i.ToCustomerId,
                    FromCustomerId = i.FromCustomerId
                })
                .Where(x => x.MessageType == MessageType.TEXT && (x.FromCustomerId == customerId || x.ToCustomerId == customerId));

            // Other message types are loaded without their content
            var otherChats = database.Table<Chat>()
                .Select(i => new Chat()
                {
                    ID = i.ID,
                    CacheImage = i.CacheImage,
                    MessageId = i.MessageId,
                    MessageType = i.MessageType,
                    ThreadId = i.ThreadId,
                    TimeStamp = i.TimeStamp,
                    ToCustomerId = i.ToCustomerId,
                    FromCustomerId = i.FromCustomerId
                })
                .Where(y => y.MessageType != MessageType.TEXT && (y.FromCustomerId == customerId || y.ToCustomerId == customerId));

            // Newest first by MessageId, then paged by skip and limit; read under the lock the
            // writers hold.
            lock (locker)
            {
                // Example: skip 20 and limit 10 give this customer's 21st to 30th newest messages.
                return textChats.Union(otherChats)
                    .OrderByDescending(y => y.MessageId)
                    .Skip(skip)
                    .Take(limit).ToList();
            }
        }

        public string GetVoice(int id)
        {
            // Loads the Message that GetChats leaves out for non-text chats. Single throws when no
            // chat has this ID.
            return database.Table<Chat>().Where(x => x.ID == id).Single().Message;
        }

        internal int ChatExists(int messageId)
        {
            lock (locker)
            {
                // Gives the row ID of the first chat with this MessageId, or 0, which SaveChat
                // reads as a new chat to insert.
                Chat chat = database.Table<Chat>().FirstOrDefault(x => x.MessageId == messageId);
                if (chat != null)
                {
                    return chat.ID;
                }

                return 0;
            }
        }

        public int GetLastMessageId(int parentId)
        {
            lock (locker)
            {
                // Only chats sent to parentId count. Example: messages 4, 9 and 12 sent to the
                // parent give 12; none gives 0.
                var res = database.Table<Chat>().Where(x => x.ToCustomerId == parentId);
                if (res.Count() > 0)
                {
                    return res.Max(x => x.MessageId);
                }
                else
                {
                    return default(int);
                }
            }
        }

        internal int GetOrCreateThread(Chat chat)
        {
            lock (locker)
            {
                // Direction matters: a chat from B to A does not find the thread from A to B, and
                // gets its own.
                Thread thread = database.Table<Thread>().FirstOrDefault(x => x.FromCustomerId == chat.FromCustomerId && x.ToCustomerId == chat.ToCustomerId);
                if (thread == null)
                {
                    thread = new Thread()
                    {
                        FromCustomerId = chat.FromCustomerId,
                        ToCustomerId = chat.ToCustomerId,
                        Timestamp = chat.TimeStamp
                    };
                    // Insert returns the affected row count and sets the new key on thread.
                    database.Insert(thread);
                    return thread.ID;
                }
                else
                {
                    return thread.ID;
                }
            }
        }


        public List<Event> GetEvents(CalenderMode eventType)
        {
            lock (locker)
            {
                // Events of one mode, earliest StartTime first.
                var result = this.database.Table<Event>().Where(x => x.EventType == eventType).OrderBy(x => x.StartTime);
                if (result != null)
                {
                    return result.ToList();
                }
                else
                {
                    return null;
                }
            }
        }

        public int SaveEvent(Event item)
        {
            lock (locker)
            {
                // Same update-or-insert rule as the other Save methods, keyed on ID.
                if (item.ID != 0)
                {
                    database.Update(item);
                    return item.ID;
                }
                else
                {
                    return database.Insert(item);
                }
            }
        }





    }
}
