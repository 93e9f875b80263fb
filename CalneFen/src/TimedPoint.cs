/*
 * Represents a 2D point stamped in milliseconds. It measures distance and speed against other
 * points and compares equal on x, y and timestamp, so points can serve as hash keys.
 */
using System;
namespace CalneFen
{
	public class TimedPoint
	{
		public float x;
		public float y;
		public long timestamp;

		public TimedPoint (float x,float y)
		{
			this.x = x;
			this.y = y;
			// Ticks count 100 ns units, so dividing by TicksPerMillisecond (10,000) gives
			// local-clock milliseconds.
			this.timestamp = DateTime.Now.Ticks / TimeSpan.TicksPerMillisecond;
		}
		public TimedPoint (float x,float y,long timestamp)
		{
			this.x = x;
			this.y = y;
			this.timestamp = timestamp;
		}
		public TimedPoint (TimedPoint point)
		{
			x = point.x;
			y = point.y;
			timestamp = point.timestamp;
		}
		public float velocityFrom(TimedPoint start)
		{
			// Gives distance per millisecond, e.g. 10 units over 5 ms returns 2; equal timestamps
			// yield infinity, or NaN when the points coincide.
			return distanceTo(start) / (timestamp - start.timestamp);
		}
		public float distanceTo(TimedPoint point)
		{
			return (float)Math.Sqrt(Math.Pow(point.x - x, 2) + Math.Pow(point.y - y, 2));
		}
		/// equalsメソッド.
		/// <param name="obj">インスタンス</param>
		/// <returns>判定結果</returns>
		public override bool Equals(object obj)
		{
			var p = obj as TimedPoint;
			if (p == null) return false;
			if(p.x == x && p.y == y && timestamp == p.timestamp)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// GetHashCodeメソッド.
		/// </summary>
		/// <returns>結果</returns>
		public override int GetHashCode() {
			// Hashes the same three fields Equals compares, so equal points hash alike.
			return Combine (Combine (Combine (0, x.GetHashCode ()), y.GetHashCode ()), timestamp.GetHashCode ());
		}

		/// <summary>
		/// Combineメソッド.
		/// </summary>
		/// <param name="x">ハッシュ値.</param>
		/// <param name="y">ハッシュ値.</param>
		/// <returns>結果.</returns>
		private static int Combine(int x , int y) {
			// Shift binds looser than +, so this is ((x<<5)+3+x)^y; e.g. Combine(0,h) is 3^h, and
			// overflow wraps.
			return (x << 5) + 3 + x ^ y;
		}
	}
}
