using CalviLor.DataAccess.Order;
using System;
using System.Runtime.Serialization;

namespace CalviLor.DTO.Order {
  /**
  * This object encapsulates the data used to make an order insertion for home delivery.
  */
  [DataContract]
  public sealed class DeliveryInsertionRequest {

    /**
    * This property is a wrapper around the delivery type in order to do a custom serialization of the delivery type.
    */
    [DataMember(Name = "DeliveryType")]
    internal string InternalDeliveryType {
      // Sends the enum name rather than its number, for example "HomeDelivery" instead of 1.
      get { return deliveryType.ToString(); }
      set { DeliveryType type = CalviLor.DTO.Order.DeliveryType.HomeDelivery;
        // A failed parse sets type to 0 (TakeAway), not to the preset value, and so does null
        // text. Numeric text such as "1" also parses, and matching is case sensitive.
        Enum.TryParse<DeliveryType>(value, out type);
        deliveryType = type;
      }
    }
    /// <summary>
    /// Not a data member; it travels only through InternalDeliveryType.
    /// </summary>
    public DeliveryType DeliveryType {
      get { return deliveryType; }
      set { this.deliveryType = value; }
    }
    private DeliveryType deliveryType;
    
    [DataMember]
    public Order Order { get; set; }

    /// <summary>
    /// Null means no override is requested.
    /// </summary>
    [DataMember]
    public long? AddressIdOverride { get; set; }
  }
}
