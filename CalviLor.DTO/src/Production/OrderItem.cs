using System.Runtime.Serialization;

namespace CalviLor.DTO.Production {
  /**
   * Represents a generic order item.
   * 
   * @field DishId: This is the dish identifier.
   * @field Quantity: This is the literal dish quantity.
   */
  [DataContract]
  public sealed class OrderItem {

    /// <summary>
    /// Identifies a dish by id only.
    /// </summary>
    [DataMember]
    public long DishId { get; set; }
    
    /// <summary>
    /// A double, so fractional amounts such as 0.5 are allowed.
    /// </summary>
    [DataMember]
    public double Quantity { get; set; }
  }
}
