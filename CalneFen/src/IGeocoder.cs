/*
 * Contract for asynchronous geocoding, from coordinates or from address text to addresses.
 */
using System.Threading.Tasks;

namespace CalneFen
{
	public interface IGeocoder
	{
		Task<Address[]> GetAddressesAsync(double latitude, double longitude);
		Task<Address[]> GetAddressesAsync(string addressString);
	}
}
