using System.Runtime.Serialization;

namespace CalviLor.DTO.Menu {
  /// <summary>
  /// Represents the price of a variation: the full price and the reduction price.
  /// </summary>
  [DataContract]
  public sealed class VariationPrice {

    /// <summary>
    /// Price for a variation applied as an addition.
    /// </summary>
    [DataMember]
    public double AdditionFull { get; set; }

    /// <summary>
    /// Price for a variation applied as a reduction.
    /// </summary>
    [DataMember]
    public double ReductionFull { get; set; }
  }
}
