using System.Runtime.Serialization;

namespace CalviLor.DTO.I18N {
  /**
  * This object holds some literal information about a language.
  * NOTE:The language name is already expected to be translated in the current language set.
  * 
  * @field Name: The language name.
  * @field Code: The respective language code.
  * @field ImagePath: The relative path for the flag image to be loaded.
  */
  [DataContract]
  public class Language {
    
    /// <summary>
    /// Already translated, so it is shown as is.
    /// </summary>
    [DataMember]
    public string Name { get; set; }

    [DataMember]
    public string Code { get; set; }

    /// <summary>
    /// A relative path, resolved by the client.
    /// </summary>
    [DataMember]
    public string ImagePath { get; set; }
  }
}
