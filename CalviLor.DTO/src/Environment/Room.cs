/*
 * Serializable data contract for one restaurant room, carrying its identifier, display name and
 * the list of tables it holds.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace CalviLor.DTO.Environment {
  /**
  * This object represents a restaurant building room.
  */
  [DataContract]
  public sealed class Room {

    [DataMember]
    public long Id { get; set; }

    [DataMember]
    public string Name { get; set; }

    [DataMember]
    public List<Table> Tables { get; set; }
  }
}
