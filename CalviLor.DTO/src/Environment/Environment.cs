using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace CalviLor.DTO.Environment {
  /**
  * This object aggregates the environments managed inside the restaurant.
  * 
  * @field Rooms: The restaurant building rooms.
  * @field TableStatusColors: The environment (table) status colors. Key = TableStatusType;
  */
  [DataContract]
  public sealed class Environment {

    [DataMember]
    public List<Room> Rooms { get; set; }

    /// <summary>
    /// Keyed by the int value of TableStatusType, so reordering that enum breaks the mapping.
    /// </summary>
    [DataMember]
    public Dictionary<int, string> TableStatusColors { get; set; }
  }
}
