/*
 * A WCF operation that hands an order description string to the delivery DAL, which computes the
 * fee. The fee is returned in a service response, and the DAL is disposed before the response is
 * built.
 */
using CalviLor.DataAccess.Delivery;
using CalviLor.DTO;
using CalviLor.Service.Error;
using System.ServiceModel;
using System.ServiceModel.Activation;

namespace CalviLor.Service
{
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    [ErrorHandledOperation]
    public class DeliveryService : AbstractSecurityAwareService, IDeliveryService
    {
        public ServiceResponse<double> CalculateFee(string orderInfo)
        {
            double deliveryFee = 0;
            using (DeliveryDal deliveryDal = new DeliveryDal())
            {
                deliveryFee = deliveryDal.CalculateFee(orderInfo);
            }
            // Only Message is assigned here, so Status keeps its default value.
            return new ServiceResponse<double>
            {
                Message = deliveryFee
            };
        }
    }
}
