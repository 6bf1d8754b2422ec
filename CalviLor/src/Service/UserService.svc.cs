/*
 * WCF user-related lookups. Two operations return lists of user names, and one groups stored
 * addresses by city. Each opens its own DAL in a using block and fully materialises the results
 * with ToList before returning, so no deferred query outlives the disposed DAL. Each result is
 * wrapped in an Ok service response.
 */
using CalviLor.DataAccess.Address;
using CalviLor.DataAccess.User;
using CalviLor.DTO;
using CalviLor.DTO.User;
using CalviLor.Service.Error;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Activation;

namespace CalviLor.Service
{
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    [ErrorHandledOperation]
    public sealed class UserService : AbstractSecurityAwareService, IUserService
    {
        public ServiceResponse<List<string>> GetUsernames()
        {
            using (IUserDal userDal = new UserDal())
            {
                // ToList forces the query to run while userDal is still open; returning the bare
                // Select would defer execution past disposal.
                return new ServiceResponse<List<string>>
                {
                    Status = ServiceResponseStatus.Ok,
                    Message = userDal.GetUsers()
                                    .Select(user => user.Nome)
                                    .ToList()
                };
            }
        }


        public ServiceResponse<List<string>> GetNonWebUsernames()
        {
            using (IUserDal userDal = new UserDal())
            {
                return new ServiceResponse<List<string>>
                {
                    Status = ServiceResponseStatus.Ok,
                    Message = userDal.GetUsers(false)
                                    .Select(user => user.Nome)
                                    .ToList()
                };
            }
        }

        /// <summary>
        /// This is an explicit interface implementation, so callers can reach it only through an
        /// IUserService reference.
        /// </summary>
        ServiceResponse<List<City>> IUserService.GetCities()
        {
            using (IAddressDal addressDal = new AddressDal())
            {
                // Addresses are grouped by their Citta value. For example, Roma/A, Milano/B and
                // Roma/C become two cities: Roma with A and C, and Milano with B.
                var addressesByCity = addressDal.Get()
                     .GroupBy((address) => address.Citta);
                return new ServiceResponse<List<City>>
                {
                    Status = ServiceResponseStatus.Ok,
                    Message = addressesByCity.Select((city) => new City() {
                        Name = city.Key,
                        Addresses = city.Select((address) => new DTO.User.Address() { 
                            Id = address.idIndirizzo,
                            Value = address.indirizzo
                        }).ToList()
                    }).ToList()
                };
            }
        }

    }
}
