/*
 * Models a cubic Bezier segment between two timed points with two control points, and estimates
 * its length by summing straight chords between sampled curve points.
 */
using System;
namespace CalneFen
{
	public class Bezier
	{
		public TimedPoint startPoint;
		public TimedPoint control1;
		public TimedPoint control2;
		public TimedPoint endPoint;
		public Bezier(TimedPoint startPoint,TimedPoint control1,TimedPoint control2,TimedPoint endPoint)
		{
			this.startPoint = startPoint;
			this.control1 = control1;
			this.control2 = control2;
			this.endPoint = endPoint;
		}
		// Approximate bezier curve length by iterating over its segments and
		// approximating each segment with a linear length.
		public float length()
		{
			// Ten steps sample t at eleven values (0, 0.1, … 1.0), which gives ten chords to sum.
			int steps = 10;
			float length = 0;
			int cIndex;
			float t;
			double cx , cy;
			double px = 0.00000;
			double py = 0.00000;

			for(cIndex = 0;cIndex <= steps;cIndex++)
			{
				t = (float)cIndex / steps;
				cx = point(t, startPoint.x, control1.x, control2.x, endPoint.x);
				cy = point(t,startPoint.y,control1.y,control2.y,endPoint.y);

				// The first sample only seeds px/py, because there is no earlier point to measure
				// from.
				if(cIndex > 0)
				{
					double xDiff = cx - px;
					double yDiff = cy - py;

					length += (float)Math.Sqrt(xDiff * xDiff + yDiff * yDiff);
				}
				px = cx;
				py = cy;
			}
			return length;
		}

		/// <summary>
		/// Cubic Bernstein form: at t=0 it returns start, and at t=1 it returns end; the control
		/// values shape the curve between these ends.
		/// </summary>
		public double point (float t , float start, float c1, float c2, float end)
		{
			return start * (1.0 - t) * (1.0 - t) * (1.0 - t)
				+ 3.0 * c1 * (1.0 - t) * (1.0 - t) * t
				+ 3.0 * c2 * (1.0 - t) * t * t
				+ end * t * t * t;
		}
	}
}
