/*
 * Looks up the one Setting whose descrizione equals the key's string value, returning null when
 * none matches and throwing when several do.
 */
using System;
using System.Linq;
using CalviLor.DataAccess.Model;
using CalviLor.Util.Enumeration;

namespace CalviLor.DataAccess.Settings
{
    public sealed class SettingDal : AbstractDal, ISettingDal
    {
        public Setting Get(SettingKey key)
        {
            return DataContext.Settings
                .Where(setting => key.GetStringValue().Equals(setting.descrizione))
                .SingleOrDefault(); 
        }   
    }
}
