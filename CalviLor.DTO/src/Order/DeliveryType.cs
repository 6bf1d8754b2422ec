namespace CalviLor.DTO.Order {
  /// <summary>
  /// Defines the delivery type allowed at the moment.
  /// </summary>
  public enum DeliveryType {
    /// <summary>
    /// TakeAway = 0 is the default when the member is absent; an unparsed string becomes HomeDelivery.
    /// </summary>
    TakeAway = 0, HomeDelivery = 1
  }
}
