/*
 * Contract that supplies a SQLite connection for database access.
 */
using SQLite;

namespace CalneFen
{
	public interface ISQLite
	{
		SQLiteConnection GetConnection();
	}
}
