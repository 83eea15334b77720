using System;
using System.Collections.Generic;
using System.IO;
using System.Management;
using System.Net.NetworkInformation;
using System.Runtime.CompilerServices;

namespace CaldeVo.Common
{
    /// <summary>
    /// The system code of this computer, from which activation codes are made: 32 upper-case hex
    /// digits (MD5) of its hardware identity.
    /// </summary>
    public static class SystemInfoID
    {
        /// <summary>
        /// oldVersion gives the code earlier versions used, made from the processor alone; the
        /// current code adds the main board. Without WMI (Mono) both come from the machine id of
        /// the system, or from the network cards and the processor count.
        /// </summary>
        public static string GetSystemInfoID(bool oldVersion)
        {
            string info = WmiValue("Win32_Processor", "ProcessorId");
            if (info == "")
                info = LocalMachineID();
            else if (!oldVersion)
                info += WmiValue("Win32_BaseBoard", "SerialNumber");
            return new MD5().getMD5ofStr(info);
        }

        private static string WmiValue(string wmiClass, string property)
        {
            try
            {
                return QueryWmi(wmiClass, property);
            }
            catch (Exception ex)
            {
                myFunctionModel.TraceLineMsg(ex.Message);
                return "";
            }
        }

        /// <summary>
        /// Kept apart so that a missing System.Management fails inside WmiValue's try block.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string QueryWmi(string wmiClass, string property)
        {
            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT " + property + " FROM " + wmiClass))
            {
                foreach (ManagementBaseObject mo in searcher.Get())
                {
                    object value = mo[property];
                    if (value != null && value.ToString().Trim() != "")
                        return value.ToString().Trim();
                }
            }
            return "";
        }

        private static string LocalMachineID()
        {
            const string machineIdFile = "/etc/machine-id";
            if (File.Exists(machineIdFile))
            {
                string id = File.ReadAllText(machineIdFile).Trim();
                if (id != "")
                    return id;
            }
            List<string> macs = new List<string>();
            foreach (NetworkInterface ni in NetworkInterface.GetAllNetworkInterfaces())
            {
                if (ni.NetworkInterfaceType != NetworkInterfaceType.Loopback)
                    macs.Add(ni.GetPhysicalAddress().ToString());
            }
            macs.Sort();
            return string.Join("", macs.ToArray()) + Environment.ProcessorCount;
        }
    }
}
