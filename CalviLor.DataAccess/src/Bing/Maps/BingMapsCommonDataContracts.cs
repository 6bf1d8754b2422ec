/*
 * Defines the data contracts the DataContractSerializer uses for the geocode service. The Name and
 * Namespace on each attribute fix the XML element that is written or expected, so a contract
 * matches only when both agree with the service. Request types carry the values sent, and
 * ResponseBase is the root type that responses deserialize into.
 */
namespace CalviLor.DataAccess.Bing.Maps {
    using System.Runtime.Serialization;
    
    // The remaining data contracts of the geocode service, with only the members this code uses;
    // members the service sends beyond these are skipped on reading.
    
    [System.Runtime.Serialization.DataContractAttribute(Name="ResponseBase", Namespace="http://dev.virtualearth.net/webservices/v1/common")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(GeocodeResponse))]
    public class ResponseBase : object, System.ComponentModel.INotifyPropertyChanged {
        
        /// <summary>
        /// No type in this file calls RaisePropertyChanged, so this event fires only when a derived
        /// class invokes it.
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            // The delegate is copied to a local first, so a handler removed on another thread
            // between the null test and the call cannot cause a NullReferenceException.
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="ReverseGeocodeRequest", Namespace="http://dev.virtualearth.net/webservices/v1/geocode")]
    public class ReverseGeocodeRequest : RequestBase {
        
        /// <summary>
        /// DataMember has no Name here, so it uses the property name and the element is written as
        /// Location; renaming the property changes the XML the service receives.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Location Location { get; set; }
    }
    
    /// <summary>
    /// It adds no members, so it serializes whatever RequestBase declares, under the contract name
    /// GeocodeRequest.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="GeocodeRequest", Namespace="http://dev.virtualearth.net/webservices/v1/geocode")]
    public class GeocodeRequest : RequestBase {
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="Location", Namespace="http://dev.virtualearth.net/webservices/v1/common")]
    public class Location {
        
        /// <summary>
        /// No Order is set, so the serializer writes members in alphabetical order and Latitude
        /// comes before Longitude.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Latitude { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Longitude { get; set; }
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="Credentials", Namespace="http://dev.virtualearth.net/webservices/v1/common")]
    public class Credentials {
        
        /// <summary>
        /// EmitDefaultValue is left at true, so a null ApplicationId is still written, as a nil
        /// element.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ApplicationId { get; set; }
    }
    
    /// <summary>
    /// Having no DataMember, this contract reads an Address element into an empty object and writes
    /// one with no children.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="Address", Namespace="http://dev.virtualearth.net/webservices/v1/common")]
    public class Address {
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="Rectangle", Namespace="http://dev.virtualearth.net/webservices/v1/common")]
    public class Rectangle {
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="Confidence", Namespace="http://dev.virtualearth.net/webservices/v1/common")]
    public enum Confidence {
        
        /// <summary>
        /// EnumMember has no Value, so each member is sent by name: High travels as the text High,
        /// not as 0. A name other than these three fails deserialization.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        High = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Medium = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Low = 2,
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="GeocodeLocation", Namespace="http://dev.virtualearth.net/webservices/v1/common")]
    public class GeocodeLocation {
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="ExecutionOptions", Namespace="http://dev.virtualearth.net/webservices/v1/common")]
    public class ExecutionOptions {
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="UserProfile", Namespace="http://dev.virtualearth.net/webservices/v1/common")]
    public class UserProfile {
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="ResponseSummary", Namespace="http://dev.virtualearth.net/webservices/v1/common")]
    public class ResponseSummary {
    }
}
