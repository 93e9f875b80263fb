/*
 * Holds one customer as a SQLite row with names, contact details and several integer codes. Each
 * setter stores the value and passes the property's name to RaisePropertyChanged. ID is the table
 * key that sqlite-net fills on insert, and Db.SaveCustomer uses it to pick update over insert.
 * CustomerId is a separate number, and Db.GetParentId returns it from the parent row.
 */
using SQLite;

namespace CalneFen
{
    public class Customer : BaseModel
    {
        private int customerId;
        private int avatarId;
        private string firstName;
        private string middleName;
        private int _gender;
        private string lastName;
        private string nickName;
        private string email;
        private string avatar;
        private int language;
        private int role;
        private int groupId;

        [SQLite.PrimaryKey, SQLite.AutoIncrement]
        public int ID { get; set; }
        public int CustomerId
        {
            get { return customerId; }
            set { customerId = value; RaisePropertyChanged("CustomerId"); }
        }
        public int AvatarId
        {
            get { return avatarId; }
            set { avatarId = value; RaisePropertyChanged("AvatarId"); }
        }
        public string FirstName
        {
            get { return firstName; }
            set { firstName = value; RaisePropertyChanged("FirstName"); }
        }
        public string MiddleName
        {
            get { return middleName; }
            set { middleName = value; RaisePropertyChanged("MiddleName"); }
        }
        /// <summary>
        /// Stored as an int, unlike the Gender type, whose Name is a letter code such as "M".
        /// </summary>
        public int Gender
        {
            get { return _gender; }
            set { _gender = value; RaisePropertyChanged("Gender"); }
        }
        public string LastName
        {
            get { return lastName; }
            set { lastName = value; RaisePropertyChanged("LastName"); }
        }
        public string NickName
        {
            get { return nickName; }
            set { nickName = value; RaisePropertyChanged("NickName"); }
        }
        public string Email
        {
            get { return email; }
            set { email = value; RaisePropertyChanged("Email"); }
        }
        public string Avatar
        {
            get { return avatar; }
            set { avatar = value; RaisePropertyChanged("Avatar"); }
        }
        public int Language
        {
            get { return language; }
            set { language = value; RaisePropertyChanged("Language"); }
        }
        /// <summary>
        /// Holds a position in Roles.All. Db.GetParent finds the parent by comparing this value
        /// with the index of the Roles entry whose Description equals AppResources.RoleParent.
        /// </summary>
        public int Role
        {
            get { return role; }
            set { role = value; RaisePropertyChanged("Role"); }
        }
        /// <summary>
        /// Db.GetParentGroupId returns this value from the parent row, or -1 when no parent row
        /// exists.
        /// </summary>
        public int GroupId
        {
            get { return groupId; }
            set { groupId = value; RaisePropertyChanged("GroupId"); }
        }
    }
}
