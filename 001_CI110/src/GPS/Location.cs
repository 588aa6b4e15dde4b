/*
 * Holds one latitude, longitude and altitude reading.
 */
namespace GPS
{
	public class Location
	{
		public double Latitude;

		public double Longitude;

		public double Altitude;
	}
}
