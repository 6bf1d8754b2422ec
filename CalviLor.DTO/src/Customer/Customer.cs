using CalviLor.DataAccess.Order;
using System.Runtime.Serialization;

namespace CalviLor.DTO.Customer {
  /**
  * This object holds the informations about a delivery customer.
  * 
  * @field CustomerId: The customer identifier.
  * @field FullName: The customer full name.
  * @field Address: The customer address.
  * @field City: The customer city.
  * @field Phone: The customer phone.
  * @field RoomId: The restaurant building room identifier.
  */
  [DataContract]
  public sealed class Customer {

    /// <summary>
    /// Long, while DTO.Order.Customer uses int.
    /// </summary>
    [DataMember]
    public long CustomerId { get; set; }

    [DataMember]
    public string FullName { get; set; }

    [DataMember]
    public string Address { get; set; }

    [DataMember]
    public string City { get; set; }

    [DataMember]
    public string Phone { get; set; }

    /// <summary>
    /// Null for customers with no room.
    /// </summary>
    [DataMember]
    public int? RoomId { get; set; }
  }
}
