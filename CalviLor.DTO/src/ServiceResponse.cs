namespace CalviLor.DTO {
  /**
  * This enum identifies the status of the service response.
  * 
  * @field Ok: This value represents that everything went as expected.
  * @field Error: This value represents that something wrong happened.
  */
  public enum ServiceResponseStatus {
    Ok, Error
  }

  /// <summary>
  /// Not marked as a data contract, so the serializer infers its shape from the public properties.
  /// When Status is Ok (the enum default, 0), Error is expected to be unset.
  /// </summary>
  public sealed class ServiceResponse<T> {

    /// <summary>
    /// A newly built response reports Ok until Status is set.
    /// </summary>
    public ServiceResponseStatus Status { get; set; }
    public string Error { get; set; }
    public T Message { get; set; }
  }
}
