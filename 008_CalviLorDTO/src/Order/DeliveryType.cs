namespace CalviLor.DTO.Order {
  /// <summary>
  /// Defines the delivery type allowed at the moment.
  /// </summary>
  public enum DeliveryType {
    /// <summary>
    /// TakeAway = 0 is also the result of an unparsed string.
    /// </summary>
    TakeAway = 0, HomeDelivery = 1
  }
}
