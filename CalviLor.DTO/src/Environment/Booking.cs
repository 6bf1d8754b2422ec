using System;
using System.Runtime.Serialization;

namespace CalviLor.DTO.Environment {
  /**
  * This object holds some information about multiple environment resources in booking state.
  * 
  * @field BookingId: The table booking identifier.
  * @field CustomerName: The name of the customer who made the booking.
  * @field Notes: Some clarifications written by the restaurant responsible of environment booking handling.
  */
  [DataContract]
  public sealed class Booking {
    
    /// <summary>
    /// Long identifier of the booking.
    /// </summary>
    [DataMember]
    public long BookingId { get; set; }

    [DataMember]
    public string CustomerName { get; set; }
    
    /// <summary>
    /// Optional free text.
    /// </summary>
    [DataMember]
    public string Notes { get; set; }
  }
}
