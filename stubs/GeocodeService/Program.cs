// Stand-in for the Bing Maps SOAP geocode service (not reachable from here): self-hosts IGeocodeService over BasicHttpBinding
// and answers from the place list in places.txt (ReverseGeocode: the nearest place; Geocode: the places whose name holds the query).
// Usage: mono GeocodeService.exe [port] [places file]   (defaults: 18090, places.txt next to the exe)
// Serves http://127.0.0.1:<port>/GeocodeService.svc until the process is killed. The application id is not checked.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.Threading;

namespace GeocodeService
{
    public class Service : IGeocodeService
    {
        // A point farther than this from every place gets no result (as for the open sea).
        const double MaxDistanceKm = 100;

        public static List<GeocodeResult> Places = new List<GeocodeResult>();

        public GeocodeResponse ReverseGeocode(ReverseGeocodeRequest request)
        {
            var at = request?.Location ?? new Location();
            var nearest = Places.Select(p => new { Place = p, Km = DistanceKm(at, p.Locations[0]) })
                                .OrderBy(x => x.Km).FirstOrDefault();
            var results = nearest != null && nearest.Km <= MaxDistanceKm ? new[] { nearest.Place } : new GeocodeResult[0];
            Console.WriteLine("ReverseGeocode {0}, {1} -> {2}", F(at.Latitude), F(at.Longitude),
                results.Length > 0 ? results[0].DisplayName + " (" + nearest.Km.ToString("0.0", CultureInfo.InvariantCulture) + " km)" : "no result");
            return new GeocodeResponse { Results = results };
        }

        public GeocodeResponse Geocode(GeocodeRequest request)
        {
            string q = (request?.Query ?? "").Trim();
            var results = q.Length == 0 ? new GeocodeResult[0] : Places.Where(p =>
                p.DisplayName.IndexOf(q, StringComparison.OrdinalIgnoreCase) >= 0).ToArray();
            Console.WriteLine("Geocode '{0}' -> {1} result(s)", q, results.Length);
            return new GeocodeResponse { Results = results };
        }

        // Great-circle distance (haversine) on a sphere of the Earth's mean radius.
        static double DistanceKm(Location a, Location b)
        {
            double r = Math.PI / 180, dLat = (b.Latitude - a.Latitude) * r, dLon = (b.Longitude - a.Longitude) * r;
            double h = Math.Pow(Math.Sin(dLat / 2), 2) + Math.Cos(a.Latitude * r) * Math.Cos(b.Latitude * r) * Math.Pow(Math.Sin(dLon / 2), 2);
            return 2 * 6371.0 * Math.Asin(Math.Min(1, Math.Sqrt(h)));
        }

        static string F(double d) => d.ToString(CultureInfo.InvariantCulture);

        // AddressLine;PostalCode;Locality;District;AdminDistrict;CountryRegion;Latitude;Longitude
        public static List<GeocodeResult> Load(string file)
        {
            var list = new List<GeocodeResult>();
            foreach (var line in File.ReadAllLines(file).Select(l => l.Trim()).Where(l => l.Length > 0 && !l.StartsWith("#")))
            {
                var f = line.Split(';').Select(s => s.Trim()).ToArray();
                if (f.Length != 8) throw new FormatException(file + ": 8 fields expected in '" + line + "'");
                string formatted = f[0] + ", " + f[1] + " " + f[2] + " " + f[3];
                list.Add(new GeocodeResult
                {
                    Address = new Address { AddressLine = f[0], PostalCode = f[1], Locality = f[2], District = f[3],
                                            AdminDistrict = f[4], CountryRegion = f[5], FormattedAddress = formatted },
                    Confidence = Confidence.High,
                    DisplayName = formatted,
                    EntityType = "Address",
                    Locations = new[] { new GeocodeLocation { CalculationMethod = "Interpolation",
                        Latitude = double.Parse(f[6], CultureInfo.InvariantCulture), Longitude = double.Parse(f[7], CultureInfo.InvariantCulture) } }
                });
            }
            return list;
        }
    }

    static class Program
    {
        static int Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0], CultureInfo.InvariantCulture) : 18090;
            string file = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "places.txt");
            Service.Places = Service.Load(file);
            var address = new Uri("http://127.0.0.1:" + port + "/GeocodeService.svc");
            var host = new ServiceHost(typeof(Service), address);
            host.AddServiceEndpoint(typeof(IGeocodeService), new BasicHttpBinding(), "");
            host.Open();
            Console.WriteLine("Geocode stand-in on {0} with {1} places", address, Service.Places.Count);
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
