/*
 * Reads a Setting by SettingKey. Each key's StringValue attribute holds the string paired with it.
 */
using CalviLor.DataAccess.Model;
using CalviLor.Util.Enumeration;
using System;

namespace CalviLor.DataAccess.Settings
{
    public enum SettingKey
    {
        [StringValue("opzioneInserimentoTurno")]
        IsDishTurnForced
    }

    public interface ISettingDal : IDisposable
    {
        Setting Get(SettingKey key);
    }
}
