using System;
using System.IO;
using SQLite;
using Xamarin.Forms;
using CalneFen;

[assembly: Dependency(typeof(PridaRen.SQLite_Android))]

namespace PridaRen
{
    /// <summary>
    /// The app's database: the file belnotia.db3 in the app's files folder, so it survives a restart.
    /// </summary>
    public class SQLite_Android : ISQLite
    {
        public SQLiteConnection GetConnection()
        {
            string path = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal, System.Environment.SpecialFolderOption.Create), "belnotia.db3");
            return new SQLiteConnection(path);
        }
    }
}
