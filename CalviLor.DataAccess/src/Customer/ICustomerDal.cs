/*
 * Reads a customer by user id rather than customer id. Creates a customer from its contact, zone,
 * payment-type and price fields. Links a customer id to a user id.
 */
using CalviLor.DataAccess.Model;
using System;

namespace CalviLor.DataAccess.Customer
{
    public interface ICustomerDal : IDisposable
    {
        Model.Customer Get(Int32 userId);
        void InsertCustomerUserBinding(Int32 customerId, Int32 userId);
        Model.Customer Insert(String fullName, String address, String zipCode, String city, String region, String country, Int32 zoneId, String phoneNumber, String mobileNumber, String emailAddress, Int32 paymentTypeId, Int32 priceId);
    }
}
