/*
 * Pairs an operation code with whether it is permitted, both as serializable public fields.
 */
using CalviLor.DataAccess.User;
using System.Runtime.Serialization;

namespace CalviLor.DTO.User {
  [DataContract]
  public class Permission {

    [DataMember]
    public long OperationCode;

    [DataMember]
    public bool Permitted;
  }
}
