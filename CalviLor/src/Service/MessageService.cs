/*
 * Answers three questions about a single message by id: its content, whether it is deleted and
 * whether it is read. Each call creates its own message data-access object, asks it once and wraps
 * the answer in a response marked Ok. The object is disposed when the using block exits, so
 * nothing is shared between calls.
 */
using System.ServiceModel;
using System.ServiceModel.Activation;
using CalviLor.Service.Error;
using CalviLor.DataAccess.Message;
using CalviLor.DTO;

namespace CalviLor.Service
{
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    [ErrorHandledOperation]
    public class MessageService:IMessageService
    {
        public ServiceResponse<string> GetMessageContent(int messageId)
        {
            using (IMessageDal messageDal = new MessageDal())
            {
                return new ServiceResponse<string>
                {
                    Status=ServiceResponseStatus.Ok,
                    Message=messageDal.GetContent(messageId)
                };
            }
        }

        public ServiceResponse<bool> IsDeleted(int messageId)
        {
            using (IMessageDal messageDal = new MessageDal())
            {
                return new ServiceResponse<bool>
                {
                    Status = ServiceResponseStatus.Ok,
                    Message = !messageDal.Exist(messageId)
                };
            }
        }

        public ServiceResponse<bool> IsRead(int messageId)
        {
            using (IMessageDal messageDal = new MessageDal())
            {
                return new ServiceResponse<bool>
                {
                    Status = ServiceResponseStatus.Ok,
                    Message =messageDal.IsRead(messageId)
                };
            }
        }
    }
}
