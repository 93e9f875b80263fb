/*
 * Holds one postal address as a SQLite row: its coordinates, its place parts from country down to
 * street number, and a free address line. Each setter stores the value in its backing field and
 * then passes the property's own name to RaisePropertyChanged from BaseModel. ID is the table key
 * that sqlite-net fills on insert, and AddressId is an ordinary column beside it. Db treats this
 * table as holding one address: GetAddress returns the first row, and SaveAddress updates when ID
 * is set and inserts otherwise.
 */
using SQLite;

using XLog;

namespace CalneFen
{
    public class Address : BaseModel
    {
        private int _addressId;
        private decimal _latitude;
        private decimal _longitude;
        private string _name;
        private string _country;
        private string _isoCode;
        private string _postalCode;
        private string _locality;
        private string _subLocality;
        private string _thoroughfare;
        private string _subThoroughfare;
        private string _administrativeArea;
        private string _subAdministrativeArea;
        private string _addressLine;

        /// <summary>
        /// Zero until the row is inserted. Db.SaveAddress takes a non-zero value to mean update
        /// instead of insert, so saving the same object again rewrites the same row.
        /// </summary>
        [SQLite.PrimaryKey, SQLite.AutoIncrement]
        public int ID { get; set; }
        /// <summary>
        /// Db neither reads nor sets this column, and it is separate from the ID key above.
        /// </summary>
        public int AddressId
        {
            get { return _addressId; }
            set { _addressId = value; RaisePropertyChanged("AddressId"); }
        }
        /// <summary>
        /// Coordinates are kept as decimal here, while Db stores a customer's last location as text
        /// on Registration instead.
        /// </summary>
        public decimal Latitude
        {
            get { return _latitude; }
            set { _latitude = value; RaisePropertyChanged("Latitude"); }
        }
        public decimal Longitude
        {
            get { return _longitude; }
            set { _longitude = value; RaisePropertyChanged("Longitude"); }
        }
        public string Name
        {
            get { return _name; }
            set { _name = value; RaisePropertyChanged("Name"); }
        }
        public string Country
        {
            get { return _country; }
            set { _country = value; RaisePropertyChanged("Country"); }

        }

        public string IsoCode
        {
            get { return _isoCode; }
            set { _isoCode = value; RaisePropertyChanged("IsoCode"); }

        }

        public string PostalCode
        {
            get { return _postalCode; }
            set { _postalCode = value; RaisePropertyChanged("PostalCode"); }
        }
        public string Locality
        {
            get { return _locality; }
            set { _locality = value; RaisePropertyChanged("Locality"); }
        }
        public string SubLocality
        {
            get { return _subLocality; }
            set { _subLocality = value; RaisePropertyChanged("SubLocality"); }
        }
        public string Thoroughfare
        {
            get { return _thoroughfare; }
            set { _thoroughfare = value; RaisePropertyChanged("Thoroughfare"); }
        }
        public string SubThoroughfare
        {
            get { return _subThoroughfare; }
            set { _subThoroughfare = value; RaisePropertyChanged("SubThoroughfare"); }
        }
        public string AdministrativeArea
        {
            get { return _administrativeArea; }
            set { _administrativeArea = value; RaisePropertyChanged("AdministrativeArea"); }
        }
        public string SubAdministrativeArea
        {
            get { return _subAdministrativeArea; }
            set { _subAdministrativeArea = value; RaisePropertyChanged("SubAdministrativeArea"); }
        }
        public string AddressLine
        {
            get { return _addressLine; }
            set { _addressLine = value; RaisePropertyChanged("AddressLine"); }
        }
    }

}
