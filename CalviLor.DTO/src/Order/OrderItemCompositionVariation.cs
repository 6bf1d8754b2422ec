using System;
using System.Runtime.Serialization;

namespace CalviLor.DTO.Order {
  /**
   * This objects contains the data which represent an applied variation on an order item composition.
  */
  [DataContract]
  public sealed class OrderItemCompositionVariation {

    /// <summary>
    /// Non-nullable, unlike VariationId.
    /// </summary>
    [DataMember]
    public int Id { get; set; }

    [DataMember]
    public int? VariationId { get; set; }

    [DataMember]
    public string Code { get; set; }

    [DataMember]
    public string Description { get; set; }

    [DataMember]
    public DateTime? Timestamp { get; set; }

    [DataMember]
    public double Vat { get; set; }

    [DataMember]
    public int? MenuId { get; set; }

    /// <summary>
    /// Applies together with IsAddition to tell an addition from a reduction.
    /// </summary>
    [DataMember]
    public double Price { get; set; }

    /// <summary>
    /// False for reductions.
    /// </summary>
    [DataMember]
    public bool IsAddition { get; set; }
  }
}
