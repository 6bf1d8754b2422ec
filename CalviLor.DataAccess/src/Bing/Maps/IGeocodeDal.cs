/*
 * Looks up a GeocodeResult for a latitude and longitude, given an application id.
 */
namespace CalviLor.DataAccess.Bing.Maps
{
    public interface IGeocodeDal
    {
        GeocodeResult GetLocation(string applicationId, double latitude, double longitude);
    }
}
