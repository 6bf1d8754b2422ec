using CalviLor.DataAccess.Order;
using System;
using System.Linq;
using System.Runtime.Serialization;

namespace CalviLor.DTO.Order {
  /**
  * It's the entity which encapsulates the order insertion request.
  *@field Order: The literal order.
  *@field DocumentType: The document type for the order.
  *@field IsOffline: A flag which indicates if the request comes from an offline session.
  */
  [DataContract]
  public sealed class OrderInsertionRequest {

    /**
    * This property it's used to wrap the enumerative document type to allow a custom serialization.
    */
    [DataMember(Name = "DocumentType")]
    internal string InternalDocumentType {
      // Serialized as the enum name, for example "Billing".
      get { return documentType.ToString(); }
      set { DocumentType type = CalviLor.DTO.Order.DocumentType.Order;
        // On a failed parse or null text, type becomes 0, which is Order. Numeric strings also
        // parse.
        Enum.TryParse<DocumentType>(value, out type);
        documentType = type;
      }
    }
    
    /// <summary>
    /// The DTO.Order.Order aggregate, not the production Order.
    /// </summary>
    [DataMember]
    public Order Order { get; set; }

    /// <summary>
    /// Not serialized directly; InternalDocumentType carries it.
    /// </summary>
    public DocumentType DocumentType {
      get { return documentType; }
      set { documentType = value; }
    }
    private DocumentType documentType;
    /// <summary>
    /// Defaults to false when the member is absent.
    /// </summary>
    [DataMember]
    public Boolean IsOffline { get; set; }

    /// <summary>
    /// Null when no session key is sent.
    /// </summary>
    [DataMember]
    public Guid? ChiaveSessioneOperazioniTavolo { get; set; }
  }
}
