using System.Collections.Generic;
using System.Runtime.Serialization;

namespace CalviLor.DTO.Menu {
  /// <summary>
  /// This object represents a variation category which has some dependencies on dishes, which are not hard links, but dynamic.
  /// NOTE: \see VariationCategoryBinding object.
  /// </summary>
  [DataContract]
  public sealed class VariationCategory {
    
    [DataMember]
    public long Id { get; set; }

    [DataMember]
    public string Name { get; set; }

    /// <summary>
    /// Variations are attached to dishes through VariationCategoryBinding, not directly.
    /// </summary>
    [DataMember]
    public List<Variation> Variations { get; set; }
  }
}
