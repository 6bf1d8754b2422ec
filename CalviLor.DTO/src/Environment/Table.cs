/*
 * Serializable data contract for one restaurant room table, carrying its identifier, name, a price
 * identifier and one boolean flag.
 */
using System;
using System.Runtime.Serialization;

namespace CalviLor.DTO.Environment {
  /**
  * This object represents a restaurant room table.
  */
  [DataContract]
  public sealed class Table {

    [DataMember]
    public long Id { get; set; }

    [DataMember]
    public string Name { get; set; }

    [DataMember]
    public long PriceId { get; set; }

    [DataMember]
    public bool PropostaInserimentoCoperti { get; set; }
  }
}
