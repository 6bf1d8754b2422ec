using System.Collections.Generic;
using System.Runtime.Serialization;

namespace CalviLor.DTO.Menu {
  /**
  * This object encapsulates a set of dishes without any categories but some delimiters for graphical purpose.
  */
  [DataContract]
  public class DishesPage {
    
    /// <summary>
    /// DishesPage is not sealed, unlike most contracts here.
    /// </summary>
    [DataMember]
    public long Id { get; set; }
    
    [DataMember]
    public string Name { get; set; }
    
    /// <summary>
    /// Dishes are listed without categories, so the same dish may also appear under a Category.
    /// </summary>
    [DataMember]
    public List<Dish> Dishes { get; set; }
  }
}
