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
        // Null, unknown or undefined numeric text gives HomeDelivery; case is ignored.
        if (!Enum.TryParse<DeliveryType>(value, true, out type) || !Enum.IsDefined(typeof(DeliveryType), type))
          type = CalviLor.DTO.Order.DeliveryType.HomeDelivery;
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
