using SQLite;

namespace CalneFen
{
    public class Group : BaseModel
    {
        /// <summary>
        /// Static field: every Group instance shares one GroupId, so setting it on one changes it
        /// for all.
        /// </summary>
        static int groupId = default(int);

        [SQLite.PrimaryKey, SQLite.AutoIncrement]
        public int ID { get; set; }

        public int GroupId
        {
            get { return groupId; }
            set { groupId = value; RaisePropertyChanged("GroupId"); }
        }
    }
}
