using CalviLor.DataAccess.Environment;
using System.Runtime.Serialization;

namespace CalviLor.DTO.Order {
  /**
  * This object holds the information about a customer of the restaurant.
  * NOTE: Additional customer data, specially for delivery purposes, could be retrieved with the corresponding service.
  * 
  * @field CustomerId: The customer identifier.
  * @field FullName: The customer full name.
  * @field Address: The customer' address
  * @field Phone: The customer phone number.
  * 
  */
  [DataContract]
  public sealed class Customer {

    /// <summary>
    /// An int here, while the DTO.Customer.Customer class uses long.
    /// </summary>
    [DataMember]
    public int CustomerId { get; set; }

    [DataMember]
    public string FullName { get; set; }

    /// <summary>
    /// A single text line, unlike the structured Address in the User namespace.
    /// </summary>
    [DataMember]
    public string Address { get; set; }

    /// <summary>
    /// Kept as a string, so leading zeros and signs survive.
    /// </summary>
    [DataMember]
    public string Phone { get; set; }
  }
}
