using System.Collections.Generic;
using System.Runtime.Serialization;

namespace CalviLor.DTO.Menu {
  /**
  * This object holds the information about a menu category which contain dishes.
  * 
  * @field Id: The category identifier.
  * @field Name: The category name.
  * @field Dishes: The dishes associated to this category.
  * @field Position: The optional graphical positional index.
  */
  [DataContract]
  public sealed class Category {
    
    /// <summary>
    /// Long identifier; Dish.CategoryId references it.
    /// </summary>
    [DataMember]
    public long Id { get; set; }

    [DataMember]
    public string Name { get; set; }

    /// <summary>
    /// Dishes nested here also carry their own CategoryId.
    /// </summary>
    [DataMember]
    public List<Dish> Dishes { get; set; }

    /// <summary>
    /// Null means no explicit position.
    /// </summary>
    [DataMember]
    public long? Position { get; set; }
  }
}
