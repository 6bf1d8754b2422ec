using System;
using System.Linq;
using CalviLor.DataAccess.Model;
using CalviLor.Util.Enumeration;

namespace CalviLor.DataAccess.Message
{
    /// <summary>
    /// Print requests for the print server, as rows of dbo.PIZ_Messaggi. A message counts as read
    /// once MessaggioLetto is "S", and as processed once its row is gone.
    /// </summary>
    public sealed class MessageDal : AbstractDal, IMessageDal
    {
        #region IMessageDal Members

        /// <summary>
        /// Returns the id the database gives the new message; printAll is stored in StampaCompleta
        /// as 1 or 0.
        /// </summary>
        public int Insert(MessageType messageType, int? orderId, int? roomId, int? tableId, int? userId, string messageText, bool printAll)
        {
            return Insert(new Model.Message
            {
                tipoMessaggio = messageType.GetStringValue(),
                idComanda = orderId,
                idSala = roomId,
                idTavolo = tableId,
                idUtente = userId,
                testoMessaggio = messageText,
                StampaCompleta = printAll ? 1 : 0,
                DataOra = DateTime.Now
            });
        }

        /// <summary>
        /// A PrintDocument message whose Messaggio1 holds the document type number.
        /// </summary>
        public int Insert(DocumentType documentType, int? orderId, int? roomId, int? tableId, int? userId)
        {
            return Insert(new Model.Message
            {
                tipoMessaggio = MessageType.PrintDocument.GetStringValue(),
                Messaggio1 = ((int)documentType).ToString(),
                idComanda = orderId,
                idSala = roomId,
                idTavolo = tableId,
                idUtente = userId,
                DataOra = DateTime.Now
            });
        }

        public bool Exist(int messageId)
        {
            return DataContext.Messages.Any(message => message.id == messageId);
        }

        /// <summary>
        /// Null when the message does not exist.
        /// </summary>
        public string GetContent(int messageId)
        {
            return DataContext.Messages
                .Where(message => message.id == messageId)
                .Select(message => message.testoMessaggio)
                .SingleOrDefault();
        }

        /// <summary>
        /// False when the message does not exist.
        /// </summary>
        public bool IsRead(int messageId)
        {
            return DataContext.Messages.Any(message => message.id == messageId && message.MessaggioLetto == "S");
        }

        #endregion

        private int Insert(Model.Message message)
        {
            DataContext.Messages.InsertOnSubmit(message);
            DataContext.SubmitChanges();

            return message.id;
        }
    }
}
