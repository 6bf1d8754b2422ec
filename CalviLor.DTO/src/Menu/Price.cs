using System.Runtime.Serialization;

namespace CalviLor.DTO.Menu {
  /**
  * This object represents basic price containment object.
  */
  [DataContract]
  public sealed class Price {

    /// <summary>
    /// The only price value; VAT is kept separately on the dish.
    /// </summary>
    [DataMember]
    public double Full { get; set; }
  }
}
