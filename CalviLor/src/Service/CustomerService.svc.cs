/*
 * Builds the response for the customer found under the id from GetUserId, adding a room id looked
 * up from that customer's zone through a second DAL. When no customer is found, the response
 * carries status Error and "customer.notfound" instead of a message.
 */
using CalviLor.DataAccess.Customer;
using CalviLor.DataAccess.Environment;
using CalviLor.DTO;
using CalviLor.DTO.Customer;
using CalviLor.Service.Error;
using System.ServiceModel;
using System.ServiceModel.Activation;

namespace CalviLor.Service
{
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    [ErrorHandledOperation]
    public class CustomerService : AbstractSecurityAwareService, ICustomerService
    {
        public ServiceResponse<Customer> GetCustomer()
        {
            using (ICustomerDal customerDal = new CustomerDal())
            {
                var customer = customerDal.Get(GetUserId());
                // Stays null when there is no customer or when no room is found for the customer.
                int? roomId = null;
                // The room lookup opens a second DAL and runs only for an existing customer.
                if (customer != null)
                {
                    using (IEnvironmentDal environmentDal = new EnvironmentDal()) {
                        // When idZona has no value the lookup is skipped, so roomId stays null;
                        // otherwise the result of GetRoomIdBy is used and may itself be null.
                        roomId = customer.idZona.HasValue ? environmentDal.GetRoomIdBy(customer.idZona.Value) : null;
                    }
                }
                // Status, Error and Message all hang on the same null check, so a found customer
                // always yields Ok with no error.
                return new ServiceResponse<Customer>
                {
                    Status = customer == null ? ServiceResponseStatus.Error : ServiceResponseStatus.Ok,
                    Error = customer == null ? "customer.notfound" : null,
                    Message = customer == null ? null : new Customer() {
                        CustomerId = customer.IdCLiente,
                        FullName = customer.RagioneSociale1,
                        Address = customer.Indirizzo,
                        City = customer.Paese,
                        Phone = customer.Telefono,
                        RoomId = roomId
                    }
                };
            }
        }
    }
}
