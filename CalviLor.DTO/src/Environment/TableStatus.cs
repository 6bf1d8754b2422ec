using CalviLor.DataAccess.Environment;
using System;
using System.Runtime.Serialization;

namespace CalviLor.DTO.Environment {
  /**
  * Represents the status of a restaurant table in the period of invocation for the service.
  */
  [DataContract]
  public sealed class TableStatus {

    /// <summary>
    /// Null when no status applies.
    /// </summary>
    [DataMember]
    public TableStatusType? Status { get; set; }

    /// <summary>
    /// IsLocked is independent of Status.
    /// </summary>
    [DataMember]
    public bool IsLocked { get; set; }

    [DataMember]
    public bool HasPreorder { get; set; }
  }
}
