using System.Runtime.Serialization;

namespace CalviLor.DTO.Order {
  /**
  * This object represents a delete ticket useful to ensure that delete operation is valid.
  * 
  * @field Value: The delete ticket value.
  */
  [DataContract]
  public sealed class DeletionTicket {

    /// <summary>
    /// Opaque number, passed back as it was received.
    /// </summary>
    [DataMember]
    public long Value { get; set; }
  }
}
