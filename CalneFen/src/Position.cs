/*
 * Stores a geographic fix as single-precision latitude, longitude, accuracy and timestamp. It
 * converts the fix to a map point, or to and from JSON. ToString writes lowercase keys, and Parse
 * reads them back through Json.NET's case-insensitive property matching.
 */
using System;
using Mapsui.Geometries;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace CalneFen
{
	public class Position
	{
		private float _latitude;
		private float _longitude;
		private long _timestamp;
		private float _accuracy;

		public float Latitude
		{
			get { return _latitude; }
			set { _latitude = value; }
		}

		public float Longitude
		{
			get { return _longitude; }
			set { _longitude = value; }
		}

		public long Timestamp
		{
			get { return _timestamp; }
			set { _timestamp = value; }
		}

		public float Accuracy
		{
			get { return _accuracy; }
			set { _accuracy = value; }
		}

		public Position()
		{
		}

		public Position(double latitude, double longitude, double accuracy = 0, long timestamp = 0)
		{
			// Doubles are narrowed to float, so digits beyond about seven significant figures are
			// lost.
			Latitude = (float)latitude;
			Longitude = (float)longitude;
			Accuracy = (float)accuracy;
			Timestamp = timestamp;
		}

		public Point ToPoint()
		{
			// Point takes x then y, so longitude goes first.
			return new Point(Longitude, Latitude);
		}

		public override string ToString()
		{
			var jo = new JObject();
			jo.Add("latitude", JToken.FromObject(Latitude));
			jo.Add("longitude", JToken.FromObject(Longitude));
			jo.Add("accuracy", JToken.FromObject(Accuracy));
			jo.Add("timestamp", JToken.FromObject(Timestamp));

			return JsonConvert.SerializeObject(jo);
		}

		public static Position Parse(string json)
		{
			// Null or empty input returns null instead of throwing.
			if (!String.IsNullOrEmpty(json))
			{
				return JsonConvert.DeserializeObject<Position>(json);
			}
			return null;
		}
	}
}
