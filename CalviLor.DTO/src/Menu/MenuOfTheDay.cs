using System.Collections.Generic;
using System.Runtime.Serialization;

namespace CalviLor.DTO.Menu {
  /**
  * A menu of the day is a structure which defines which dishes should be used and disables others at specific date and optionally hours.
  * 
  * @field Id: The menu of the day identifier.
  * @field Name: The menu name.
  * @field ShouldUseOwnDefinedPrice: A flag which indicates if it should use the dishes defined prices or retain the default ones.
  * @field ShouldApplyValidationRules: A flag which indicates if it should follow the rrestaurant validation constraints.
  * @field ShouldApplyVariationPriceOnAddition: A flag which indicates if it should keep the default mechanism for variations applied on additions.
  * @field ShouldApplyVariationPriceOnDiminuition: A flag which indicates if it should keep the default mechanism for variations applied on reductions.
  * @field Dishes: The set of avaiable dishes for choose.
  * @field ValidationRules: The set of rules the restaurant wants to use as validation.
  */
  [DataContract]
  public sealed class MenuOfTheDay {

    /// <summary>
    /// Long, while OrderItem.MenuOfTheDayId is int, so values above int range cannot be matched.
    /// </summary>
    [DataMember]
    public long Id { get; set; }

    [DataMember]
    public string Name { get; set; }

    /// <summary>
    /// When false, the dishes keep their default prices.
    /// </summary>
    [DataMember]
    public bool ShouldUseOwnDefinedPrice { get; set; }

    /// <summary>
    /// When false, ValidationRules are expected to be ignored.
    /// </summary>
    [DataMember]
    public bool ShouldApplyValidationRules { get; set; }

    /// <summary>
    /// Controls whether variation pricing on additions keeps the default mechanism, as the header
    /// comment describes.
    /// </summary>
    [DataMember]
    public bool ShouldApplyVariationPriceOnAddition { get; set; }

    /// <summary>
    /// Covers the same case for reductions.
    /// </summary>
    [DataMember]
    public bool ShouldApplyVariationPriceOnDiminuition { get; set; }

    [DataMember]
    public List<Dish> Dishes { get; set; }

    /// <summary>
    /// Only relevant when ShouldApplyValidationRules is true.
    /// </summary>
    [DataMember]
    public List<ValidationRule> ValidationRules { get; set; }

    /**
    * This object holds the validation rules based on category groups.
    * 
    * @CategoryGroupId: The category group which this validation rule wants to bound.
    * @MaxQuantity: The maximum quantity value.
    */
    [DataContract]
    public class ValidationRule {

      /// <summary>
      /// Matched against the nullable Dish.CategoryGroupId; dishes with no group match no rule.
      /// </summary>
      [DataMember]
      public long CategoryGroupId { get; set; }
      
      /// <summary>
      /// A double, to compare with fractional quantities; for example, a limit of 2 allows 1.5 plus
      /// 0.5.
      /// </summary>
      [DataMember]
      public double MaxQuantity { get; set; }
    }
  }
}
