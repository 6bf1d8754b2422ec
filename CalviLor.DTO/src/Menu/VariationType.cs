namespace CalviLor.DTO.Menu {
  /**
  * An enum which defines the variation type.
  * 
  * @field Addition: It's a variation that adds quantity to a dish.
  * @field Reduction: It's a variation that removes quantity to a dish.
  * @field AdditionAndReduction: It's variation that has a behaviour inverted by the position of the variation.
  */
  public enum VariationType {
    /// <summary>
    /// Implicit values 0 to 2, so reordering changes the numbers already stored; Addition is the
    /// default.
    /// </summary>
    Addition, Reduction, AdditionAndReduction
  }
}
