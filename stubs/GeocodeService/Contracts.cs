// Stand-in for the Bing Maps SOAP geocode service (not reachable from here): its IGeocodeService wire contract, written by hand.
// Names, namespaces and actions match the client contract in CalviLor.DataAccess/src/Bing/Maps; only a subset of the
// members is declared. Data members go on the wire in alphabetical order, as on the client side; members the client
// does not declare (the Address fields, GeocodeLocation's) are skipped there on reading.
using System.Runtime.Serialization;
using System.ServiceModel;

namespace GeocodeService
{
    static class Ns
    {
        public const string Common = "http://dev.virtualearth.net/webservices/v1/common";
        public const string Geocode = "http://dev.virtualearth.net/webservices/v1/geocode";
        public const string Contracts = "http://dev.virtualearth.net/webservices/v1/geocode/contracts";
    }

    [ServiceContract(Namespace = Ns.Contracts)]
    public interface IGeocodeService
    {
        [OperationContract(Action = Ns.Contracts + "/IGeocodeService/Geocode", ReplyAction = Ns.Contracts + "/IGeocodeService/GeocodeResponse")]
        GeocodeResponse Geocode(GeocodeRequest request);

        [OperationContract(Action = Ns.Contracts + "/IGeocodeService/ReverseGeocode", ReplyAction = Ns.Contracts + "/IGeocodeService/ReverseGeocodeResponse")]
        GeocodeResponse ReverseGeocode(ReverseGeocodeRequest request);
    }

    [DataContract(Namespace = Ns.Common)]
    public class Credentials { [DataMember] public string ApplicationId { get; set; } }

    [DataContract(Namespace = Ns.Common)]
    public class RequestBase
    {
        [DataMember] public Credentials Credentials { get; set; }
        [DataMember] public string Culture { get; set; }
    }

    [DataContract(Namespace = Ns.Geocode)]
    public class ReverseGeocodeRequest : RequestBase { [DataMember] public Location Location { get; set; } }

    [DataContract(Namespace = Ns.Geocode)]
    public class GeocodeRequest : RequestBase { [DataMember] public string Query { get; set; } }

    [DataContract(Namespace = Ns.Common)]
    public class Location
    {
        [DataMember] public double Latitude { get; set; }
        [DataMember] public double Longitude { get; set; }
    }

    [DataContract(Namespace = Ns.Common)]
    public class GeocodeLocation : Location { [DataMember] public string CalculationMethod { get; set; } }

    [DataContract(Namespace = Ns.Common)]
    public class Address
    {
        [DataMember] public string AddressLine { get; set; }
        [DataMember] public string AdminDistrict { get; set; }
        [DataMember] public string CountryRegion { get; set; }
        [DataMember] public string District { get; set; }
        [DataMember] public string FormattedAddress { get; set; }
        [DataMember] public string Locality { get; set; }
        [DataMember] public string PostalCode { get; set; }
    }

    [DataContract(Namespace = Ns.Common)]
    public enum Confidence { [EnumMember] High = 0, [EnumMember] Medium = 1, [EnumMember] Low = 2 }

    [DataContract(Namespace = Ns.Common)]
    public class GeocodeResult
    {
        [DataMember] public Address Address { get; set; }
        [DataMember] public Confidence Confidence { get; set; }
        [DataMember] public string DisplayName { get; set; }
        [DataMember] public string EntityType { get; set; }
        [DataMember] public GeocodeLocation[] Locations { get; set; }
    }

    [DataContract(Namespace = Ns.Geocode)]
    public class GeocodeResponse { [DataMember] public GeocodeResult[] Results { get; set; } }
}
