using System.Runtime.Serialization;

namespace CalviLor.DTO.Order {
  /**
  * This object represents a print ticket useful to ensure that print operation is valid.
  * 
  * @field Value: The print ticket value.
  */
  [DataContract]
  public sealed class PrintTicket {

    /// <summary>
    /// Opaque number, returned unchanged to the service.
    /// </summary>
    [DataMember]
    public long Value { get; set; }
  }
}
