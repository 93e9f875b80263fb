/*
 * Contract receiving a customer's position, with accuracy and timestamp, as an asynchronous task.
 */
namespace CalneFen
{
	public interface ILocationListener
	{
		System.Threading.Tasks.Task UpdatePosition(int customerid, double accuracy, double latitude, double longitude, long timestamp);
	}
}
