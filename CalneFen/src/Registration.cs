using System;
using SQLite;

namespace CalneFen
{
    /// <summary>
    /// One paired watch and the child wearing it, stored as an SQLite row. ChildId is the child's
    /// customer id on the server, BelnotiaId the server id of the watch device.
    /// </summary>
    public class Registration : BaseModel
    {
        private int childId;
        private int belnotiaId;
        private int avatarId;
        private string imei;
        private string iccid;
        private string firstName;
        private string middleName;
        private string lastName;
        private int gender;
        private DateTime birthday;
        private string avatar;
        private string lastLocation;

        [SQLite.PrimaryKey, SQLite.AutoIncrement]
        public int ID { get; set; }
        public int ChildId
        {
            get { return childId; }
            set { childId = value; RaisePropertyChanged("ChildId"); }
        }
        public int BelnotiaId
        {
            get { return belnotiaId; }
            set { belnotiaId = value; RaisePropertyChanged("BelnotiaId"); }
        }
        /// <summary>
        /// Server id of the uploaded avatar; -1 marks an avatar downloaded from the server.
        /// </summary>
        public int AvatarId
        {
            get { return avatarId; }
            set { avatarId = value; RaisePropertyChanged("AvatarId"); }
        }
        public string Imei
        {
            get { return imei; }
            set { imei = value; RaisePropertyChanged("Imei"); }
        }
        public string Iccid
        {
            get { return iccid; }
            set { iccid = value; RaisePropertyChanged("Iccid"); }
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
        public string LastName
        {
            get { return lastName; }
            set { lastName = value; RaisePropertyChanged("LastName"); }
        }
        /// <summary>
        /// Index into Genders.Kids.
        /// </summary>
        public int Gender
        {
            get { return gender; }
            set { gender = value; RaisePropertyChanged("Gender"); }
        }
        public DateTime Birthday
        {
            get { return birthday; }
            set { birthday = value; RaisePropertyChanged("Birthday"); }
        }
        /// <summary>
        /// Base64 image.
        /// </summary>
        public string Avatar
        {
            get { return avatar; }
            set { avatar = value; RaisePropertyChanged("Avatar"); }
        }
        /// <summary>
        /// Last known Position as JSON text (Db.SaveLastPosition / GetLastPosition).
        /// </summary>
        public string LastLocation
        {
            get { return lastLocation; }
            set { lastLocation = value; RaisePropertyChanged("LastLocation"); }
        }
    }
}
