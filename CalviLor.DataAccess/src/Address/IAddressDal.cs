/*
 * Reads addresses, either all as a list or one by its Int64 id.
 */
using CalviLor.DataAccess.Model;
using System;
using System.Collections.Generic;

namespace CalviLor.DataAccess.Address
{
    public interface IAddressDal : IDisposable
    {
        List<Model.Address> Get();
        Model.Address Get(Int64 addressId);
    }
}
