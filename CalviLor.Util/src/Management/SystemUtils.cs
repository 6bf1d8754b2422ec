/*
 * Returns a hardware identifier for the machine by querying WMI. It reads the ProcessorId of the
 * first Win32_Processor instance, or, only when that query yields no processors, the SerialNumber
 * of the first Win32_BaseBoard instance. Any exception, including a null property value reaching
 * ToString, is swallowed. In that case, and when neither query finds an object, the method returns
 * null.
 */
using System;
using System.Management;

namespace CalviLor.Util.Management
{
    public static class SystemUtils
    {
        /// <summary>
        /// Restituisce il numero di serie del primo processore del server
        /// </summary>
        public static String GetFirstProcessorSerial()
        {
            try 
	        {
                ManagementObjectSearcher cpuInfo = new ManagementObjectSearcher("SELECT * FROM Win32_Processor");
                ManagementObjectCollection moc = cpuInfo.Get();

                if (moc != null && moc.Count > 0)
                {
                    foreach (ManagementObject moc_cpuInfo in moc)
                    {
                        // The loop returns on its first pass, so only the first processor is ever
                        // read.
                        return moc_cpuInfo["ProcessorId"].ToString();
                    }
                }
                else
                {
                    ManagementObjectSearcher wmi = new ManagementObjectSearcher("SELECT * FROM Win32_BaseBoard");
                    moc = wmi.Get();
                    if (moc != null && moc.Count > 0)
                        foreach (ManagementObject wmi_HDfirmware in moc)
                        {
                            return wmi_HDfirmware["SerialNumber"].ToString();
                        }
                }
	        }
	        catch
	        {
	        }

            return null;
        }
    }
}
