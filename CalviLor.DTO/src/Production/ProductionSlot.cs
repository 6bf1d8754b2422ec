using System;
using System.Runtime.Serialization;

namespace CalviLor.DTO.Production {
  /**
  * A production is an action which consumes resources in a specific place (called production spot), 
  * during a period of time (start and end dates).
  * At least an order should be in an assembly place, this would be defined as a production.
  * No production orders are allowed within different production slots for the same dish.
  * 
  * @field ProductionSpotId: The identifier of the production spot.
  * @field StartDate: The date which represents the start of the production.
  * @field EndDate: The date which represents the end of the production.
  */
  [DataContract]
  public sealed class ProductionSlot {

    /// <summary>
    /// Only references the spot by identifier; the spot itself is not carried.
    /// </summary>
    [DataMember]
    public long ProductionSpotId { get; set; }

    /// <summary>
    /// DateTime values are sent with their Kind.
    /// </summary>
    [DataMember]
    public DateTime StartDate { get; set; }

    /// <summary>
    /// Nothing here checks that EndDate is not before StartDate, so receivers must validate the
    /// range.
    /// </summary>
    [DataMember]
    public DateTime EndDate { get; set; }
  }
}
