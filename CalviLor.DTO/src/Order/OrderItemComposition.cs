using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace CalviLor.DTO.Order {
  /**
   * This object represents an order item part, which could be a dish or a category.
   * NOTE: It can hold also the variations applied.
   */
  [DataContract]
  public sealed class OrderItemComposition {

    /// <summary>
    /// DishId and CategoryId are both nullable, because a part may be either a dish or a category.
    /// </summary>
    [DataMember]
    public int? DishId { get; set; }

    [DataMember]
    public int? CategoryId { get; set; }

    [DataMember]
    public int? CategoryGroupId { get; set; }

    [DataMember]
    public string Description { get; set; }

    [DataMember]
    public DateTime? Timestamp { get; set; }

    /// <summary>
    /// A double, so rounding can add up when prices are summed.
    /// </summary>
    [DataMember]
    public double Price { get; set; }

    [DataMember]
    public double Vat { get; set; }

    [DataMember]
    public int? MenuId { get; set; }

    [DataMember]
    public string Code { get; set; }

    [DataMember]
    public List<OrderItemCompositionVariation> Variations { get; set; }

    /// <summary>
    /// Mirrors Dish.RepresentMenu.
    /// </summary>
    [DataMember]
    public bool RepresentMenu { get; set; }

    [DataMember]
    public int? ConcorreAPrezzo { get; set; }

    /// <summary>
    /// Not a data member, so it is never serialized and arrives as 0 after deserialization.
    /// </summary>
    public double FractionalQuantity { get; set; }
  }
}
