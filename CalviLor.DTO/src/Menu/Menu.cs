using System.Collections.Generic;
using System.Runtime.Serialization;

namespace CalviLor.DTO.Menu {
  /**
  * The main aggregate for the menu entity.
  * 
  * @field MenusOfTheDay: The set of different dishes avaiable for ordering based on the date and hours.
  * @field Categories: The menu defined categories.
  * @field Pages: The graphical pages intended to avoid the Category object.
  * @field IdVariazioneNotaLibera: The identifier for the variation which represents a free note.
  * @field VariationCategories: All the restaurant variation categories.
  * @field VariationCategoryBindings: The relationship between a variation category and a category.
  * 
  */
  [DataContract]
  public sealed class Menu {
    
    /// <summary>
    /// Any list may be null after deserialization.
    /// </summary>
    [DataMember]
    public List<MenuOfTheDay> MenusOfTheDay { get; set; }
    
    [DataMember]
    public List<Category> Categories { get; set; }

    [DataMember]
    public List<DishesPage> Pages { get; set; }

    /// <summary>
    /// Null when no free-note variation exists.
    /// </summary>
    [DataMember]
    public int? IdVariazioneNotaLibera { get; set; }

    [DataMember]
    public List<VariationCategory> VariationCategories { get; set; }

    /// <summary>
    /// Joins VariationCategories to Categories by identifier.
    /// </summary>
    [DataMember]
    public List<VariationCategoryBinding> VariationCategoryBindings { get; set; }
  }
}
