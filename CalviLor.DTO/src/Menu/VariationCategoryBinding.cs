using System.Runtime.Serialization;

namespace CalviLor.DTO.Menu {
  /**
   * This object represents a variation category to category associated, to improve structure's reusability.
  */
  [DataContract]
  public sealed class VariationCategoryBinding {

    /// <summary>
    /// Many-to-many link: one variation category can bind to several categories.
    /// </summary>
    [DataMember]
    public long VariationCategoryId { get; set; }

    [DataMember]
    public long CategoryId { get; set; }
  }
}
