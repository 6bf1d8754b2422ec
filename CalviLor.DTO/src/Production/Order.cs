using System.Collections.Generic;
using System.Runtime.Serialization;

namespace CalviLor.DTO.Production {
  /**
   * A production order is the order which should be assembled in a production spot.
   * 
   * @field CustomerId: The order customer identifier. NOTE: \see DataAccess namespace and \see DTO namespace.
   * @field Items: The literal order item.
   */
  [DataContract]
  public sealed class Order {

    /// <summary>
    /// Long, unlike the int CustomerId in the DTO.Order.Customer class.
    /// </summary>
    [DataMember]
    public long CustomerId { get; set; }

    /// <summary>
    /// This OrderItem is the production one, not DTO.Order.OrderItem.
    /// </summary>
    [DataMember]
    public List<OrderItem> Items { get; set; }
  }
}
