/*
 * Holds one numeric group identifier as a SQLite row with an auto-incremented local key, and
 * raises a change notification whenever it is set.
 */
using SQLite;

namespace CalneFen
{
    public class Group : BaseModel
    {
        int groupId = default(int);

        /// <summary>
        /// Stays 0 until the row is inserted; Db.SaveGroup updates in place when this is nonzero
        /// and inserts otherwise.
        /// </summary>
        [SQLite.PrimaryKey, SQLite.AutoIncrement]
        public int ID { get; set; }

        public int GroupId
        {
            get { return groupId; }
            // RaisePropertyChanged is called on every assignment, even when the value is
            // unchanged.
            set { groupId = value; RaisePropertyChanged("GroupId"); }
        }
    }
}
