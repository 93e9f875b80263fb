/*
 * Holds a pair of timed points, c1 and c2, stored exactly as given.
 */
namespace CalneFen
{
	public class ControlTimedPoints
	{
		public TimedPoint c1;
		public TimedPoint c2;

		public ControlTimedPoints(TimedPoint c1, TimedPoint c2)
		{
			this.c1 = c1;
			this.c2 = c2;
		}
	}
}
