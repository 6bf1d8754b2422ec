namespace CalviLor.DTO.Order {
  /// <summary>
  /// Defines the document type allowed.
  /// </summary>
  public enum DocumentType {
    /// <summary>
    /// Explicit values keep the numbers stable if entries are reordered; the text wrapper sends
    /// names instead.
    /// </summary>
    Order = 0, FullOrder = 1, Resume = 2, FinalResume = 3, Billing = 4, Allegato = 5, CopiaRitiro = 6
  }
}
