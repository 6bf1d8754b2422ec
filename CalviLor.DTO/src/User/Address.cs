using CalviLor.DataAccess.User;
using System.Runtime.Serialization;

namespace CalviLor.DTO.User {
  /**
  * An address is an object that defines where an user may have reside.
  * 
  * @field Id: The database identifier.
  * @field Value: The address value.
  */
  [DataContract]
  public sealed class Address {

    /// <summary>
    /// Long identifier, so it does not fit into the int fields used elsewhere.
    /// </summary>
    [DataMember]
    public long Id { get; set; }
    
    /// <summary>
    /// Free text, with no format enforced here.
    /// </summary>
    [DataMember]
    public string Value { get; set; }
  }
}
