using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace CalviLor.DTO.Menu {
  /**
  * This object represents a variation.
  * 
  * @field Id: The variation database identifier.
  * @field Name: The variation name.
  * @field Type: The variation type. \see VariationType object.
  * @field AdditionPrefix: The prefix for an addition variation.
  * @field ReductionPrefix: The prefix for an reduction variation.
  * @field Prices: The prices of this variation based on restaurant defined prices.
  * @field Vat: The value added tax to be applied.
  * @field Code: The variation code.
  * @field Position: The graphical position index.
  */
  [DataContract]
  public sealed class Variation {

    [DataMember]
    public long Id { get; set; }

    /// <summary>
    /// Serialized as an enum member name.
    /// </summary>
    [DataMember]
    public VariationType Type { get; set; }

    [DataMember]
    public string Name { get; set; }

    [DataMember]
    public string AdditionPrefix { get; set; }

    [DataMember]
    public string ReductionPrefix { get; set; }

    /// <summary>
    /// The long key selects which price applies; under DataContract a dictionary serializes as a
    /// key/value list.
    /// </summary>
    [DataMember]
    public Dictionary<long, VariationPrice> Prices { get; set; } // Key = Price
    
    /// <summary>
    /// Vat is stored as given, and its scale is not fixed here.
    /// </summary>
    [DataMember]
    public double Vat { get; set; }

    [DataMember]
    public string Code { get; set; }

    /// <summary>
    /// Not a data member, so Position is lost on the wire.
    /// </summary>
    public long? Position { get; set; }
  }
}
