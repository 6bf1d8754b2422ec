using System.Collections.Generic;
using System.Runtime.Serialization;

namespace CalviLor.DTO.Order {
  /**
  * This object is the literal order item. It can be a dish or only a beverage.
  * NOTE: The set of order items compose the order itself.
  */
  [DataContract]
  public sealed class OrderItem {

    [DataMember]
    public int Id { get; set; }

    /// <summary>
    /// Null when no user is recorded.
    /// </summary>
    [DataMember]
    public int? UserId { get; set; }

    /// <summary>
    /// IsPrinted, ToPrint and IsPrintable are independent flags, and nothing here keeps them
    /// consistent.
    /// </summary>
    [DataMember]
    public bool IsPrinted { get; set; }

    [DataMember]
    public bool ToPrint { get; set; }

    [DataMember]
    public bool IsDeleted { get; set; }

    [DataMember]
    public bool IsModified { get; set; }

    [DataMember]
    public bool IsPrintable { get; set; }

    [DataMember]
    public bool IsSignalled { get; set; }

    /// <summary>
    /// Defaults to 0 when not sent.
    /// </summary>
    [DataMember]
    public int Turn { get; set; }

    /// <summary>
    /// A double, so weighed quantities such as 1.25 fit.
    /// </summary>
    [DataMember]
    public double Quantity { get; set; }

    [DataMember]
    public List<OrderItemComposition> Composition { get; set; }

    /// <summary>
    /// The Prechange fields hold values from before a modification, to pair with IsModified.
    /// </summary>
    [DataMember]
    public string PrechangeDescription { get; set; }

    [DataMember]
    public double PrechangeQuantity { get; set; }

    /// <summary>
    /// Null when there was no prior turn.
    /// </summary>
    [DataMember]
    public int? PrechangeTurn { get; set; }

    [DataMember]
    public int? MenuOfTheDayId { get; set; }

    /// <summary>
    /// Mirrors the Dish flag of the same name.
    /// </summary>
    [DataMember]
    public bool BlockFiscalDocumentEmission { get; set; }
  }
}
