using System.Threading.Tasks;

namespace CalneFen
{
	/// <summary>
	/// Battery level listener
	/// </summary>
	public interface IBatteryLevelListener
	{
		/// <summary>
		/// Sets battery level and charging state 
		/// </summary>
		/// <param name="customerid">Customer identifier</param>
		/// <param name="level">Battery level from 0 to 100</param>
		Task BatteryLevel(int customerid, int level, bool charging);
	}
}
