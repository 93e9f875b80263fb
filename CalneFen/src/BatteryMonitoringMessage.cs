/*
 * Payload for a batterymonitoring event, where from takes the customer id when the object is
 * constructed.
 */
namespace CalneFen
{
	public class BatteryMonitoringMessage : Web.BaseJson
	{
		public int to;
		public string @event = "batterymonitoring";
		public int from = (int)AppSettings.CustomerId;
		public int level = 5;
	}
}
