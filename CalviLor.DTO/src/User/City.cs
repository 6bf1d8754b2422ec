using System.Collections.Generic;
using System.Runtime.Serialization;

namespace CalviLor.DTO.User {
  /**
  * A city is a geographic reference in a country where an user may have residence.
  * 
  * @field Name: The city name.
  * @field Addresses: The list of streets inside this city.
  */
  [DataContract]
  public sealed class City {
    
    /// <summary>
    /// Marked members of a data contract are written in alphabetical order unless an explicit Order
    /// is given.
    /// </summary>
    [DataMember]
    public string Name { get; set; }
    
    /// <summary>
    /// Null and empty lists are both serialized, so receivers must handle either.
    /// </summary>
    [DataMember]
    public List<Address> Addresses { get; set; }
  }
}
