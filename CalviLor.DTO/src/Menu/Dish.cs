/*
 * Serializable data contract for one menu dish, carrying identifiers, name, prices, VAT, code,
 * printing and fiscal flags, weight and unit settings, and ordering values; nullable members such
 * as CategoryGroupId and AssociatedTurn may be left unset.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace CalviLor.DTO.Menu {
  /// <summary>
  /// A dish represents a dish contained or not in some category.
  /// This object contains various information about a dish.
  /// </summary>
  [DataContract]
  public sealed class Dish {

    [DataMember]
    public long Id { get; set; }

    [DataMember]
    public long CategoryId { get; set; }

    [DataMember]
    public int? CategoryGroupId { get; set; }

    [DataMember]
    public string Name { get; set; }

    [DataMember]
    public bool IsPrintable { get; set; }
    
    /// <summary>
    /// Maps a long key to a Price whose Full field holds the amount.
    /// </summary>
    [DataMember]
    public Dictionary<long, Price> Prices { get; set; } // Key = Price

    [DataMember]
    public double Vat { get; set; }

    [DataMember]
    public string Code { get; set; }

    [DataMember]
    public int? AssociatedTurn { get; set; }

    [DataMember]
    public string Notes { get; set; }

    /// <summary>
    /// Has no DataMember attribute, so the data contract serializer skips it and it stays null
    /// after deserialization.
    /// </summary>
    public long? Position { get; set; }

    [DataMember]
    public bool ShouldHaveAWeight { get; set; }

    [DataMember]
    public string UnitOfMeasure { get; set; }

    [DataMember]
    public bool BlockFiscalDocumentEmission { get; set; }

    [DataMember]
    public bool RepresentMenu { get; set; }

    [DataMember]
    public int Order { get; set; }

    [DataMember]
    public string DescrizionePulsante { get; set; }

    [DataMember]
    public int? ConcorreAPrezzo { get; set; }
  }
}
