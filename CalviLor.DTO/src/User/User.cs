using CalviLor.DataAccess.User;
using System.Runtime.Serialization;

namespace CalviLor.DTO.User {
  /**
   * Represents a user of the system which can log in.
   *
   * @field Id: The user database identifier.
   * @field Name: The user name which should be unique across all users.
   * 
   */
  [DataContract]
  public sealed class User {

    /// <summary>
    /// Database identifier of type long.
    /// </summary>
    [DataMember]
    public long Id { get; set; }
    
    /// <summary>
    /// Uniqueness is not checked by this object; only the store can enforce it.
    /// </summary>
    [DataMember]
    public string Name { get; set; }
  }
}
