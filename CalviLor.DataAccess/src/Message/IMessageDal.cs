/*
 * Writes messages of a MessageType or DocumentType, each Insert returning an Int32. Checks a
 * message by Int32 id for existence, content and read state.
 */
using CalviLor.Util.Enumeration;
using System;

namespace CalviLor.DataAccess.Message
{
    /// <summary>
    /// Each member's StringValue attribute holds the code string paired with it, separate from the
    /// numbers 0 to 2.
    /// </summary>
    public enum MessageType
    {
        [StringValue("STAMPACONF")]
        PrintOrder = 000,
        [StringValue("N_ECOMANDA")]
        DeleteOrder = 001,
        [StringValue("CREADOC")]
        PrintDocument = 002
    }

    /// <summary>
    /// Leading zeros are plain decimal in C#, so 004 is 4.
    /// </summary>
    public enum DocumentType
    {
        Resume = 000,
        FinalResume =001,
        CopiaAnnullo = 002,
        Ritiro = 003,
        Billing = 004,
    }

    public interface IMessageDal : IDisposable
    {
        Int32 Insert(MessageType messageType, Nullable<Int32> orderId, Nullable<Int32> roomId, Nullable<Int32> tableId, Nullable<Int32> userId, String messageText, Boolean printAll);
        /// <summary>
        /// Unlike the MessageType overload, this takes no text and no printAll flag.
        /// </summary>
        Int32 Insert(DocumentType documentType, Nullable<Int32> orderId, Nullable<Int32> roomId, Nullable<Int32> tableId, Nullable<Int32> userId);
        Boolean Exist(Int32 messageId);
        String GetContent(Int32 messageId);
        Boolean IsRead(Int32 messageId);
    }
}
