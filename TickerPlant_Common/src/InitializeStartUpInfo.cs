using System;
using Microsoft.Win32;
using System.Management;
using System.Windows.Forms;

namespace TickerPlant_Common
{
    /// <summary>
    /// Class Name: InitializeStartUpInfo
    /// Purpose of this class is to initialize start-up information of CTCL application.
    /// Start-up information comprise below parameters:
    /// 1. MAC address i.e WMI Class Win32_NetworkAdapterConfiguration and property -MacAddress
    /// 2. CPU identification i.e WMI Class Win32_Processor and property - UniqueId
    /// 3. BIOS identification i.e WMI Class Win32_BIOS and property - SerialNumber
    /// 4. No. of monitors i.e. screen attached to the PC.
    /// 5. Domain name i.e WMI Class Win32_ComputerSystem and property - domain
    /// All the above information is collected in single string separated by '#'. Beside, removing any white-space and converting in upper-case alphabet.
    /// </summary>

    public class InitializeStartUpInfo
    {
        /// <summary>
        /// Cached fingerprint, built on the first call.
        /// </summary>
        private String m_strStartUpInfo = String.Empty;

        /// <summary>
        /// Method Name: Initialize Start-up Info
        /// </summary>
        public String InitializationData()
        {
            // Built once per instance. A later call rebuilds it only if the stored result is
            // empty.
            if (String.IsNullOrEmpty(m_strStartUpInfo))
            {
                // Some separators carry a space, which the Replace below removes, so every part
                // ends up joined by a bare '#'. BiosDetails repeats the serial number that
                // BiosSerialNumber already gives.
                m_strStartUpInfo = MacAddress() + "# " + DomainName() + "#" + CpuIdentifier() + "#" + BiosSerialNumber() + "# " + BiosDetails() + "#" + Monitor() + "#" + CheckDotNetVersion();
            }
            // Spaces inside the values are removed too, and ToUpper uses the current culture. The
            // cached string itself keeps its spaces and case.
            return m_strStartUpInfo.Replace(" ", "").ToUpper();
        }

        private string identifier(string wmiClass, string wmiProperty)
        {
            // Returns the first instance's value that converts to text, or "" if there is no
            // instance or every value is null. A null value throws in ToString and is caught, so
            // the next instance is tried.
            string result = "";
            using (System.Management.ManagementClass mc = new System.Management.ManagementClass(wmiClass))
            using (System.Management.ManagementObjectCollection moc = mc.GetInstances())
            {
                foreach (System.Management.ManagementObject mo in moc)
                {
                    using (mo)
                    {
                        if (result == "")
                        {
                            try
                            {
                                result = mo[wmiProperty].ToString();
                                break;
                            }
                            catch
                            {
                            }
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// This function is used to get CPU identification ID using windows provided api
        /// </summary>
        /// <returns>
        /// Returns CPU identification string.
        /// </returns>
        private String CpuIdentifier()
        {
            // Falls back through UniqueId, ProcessorId, Name and Manufacturer, taking the first
            // that is non-empty.
            string cpuID = identifier("Win32_Processor", "UniqueId");
            if (cpuID == "")
            {
                cpuID = identifier("Win32_Processor", "ProcessorId");
                if (cpuID == "")
                {
                    cpuID = identifier("Win32_Processor", "Name");
                    if (cpuID == "")
                    {
                        cpuID = identifier("Win32_Processor", "Manufacturer");
                    }
                }
            }
            return cpuID;

        }

        private String BiosSerialNumber()
        {
            return identifier("Win32_BIOS", "SerialNumber");
        }

        private String BiosDetails()
        {
            // The four values are joined with no separator.
            return identifier("Win32_BIOS", "SMBIOSBIOSVersion") +  identifier("Win32_BIOS", "SerialNumber") + identifier("Win32_BIOS", "ReleaseDate") + identifier("Win32_BIOS", "Version");
        }


        private String MacAddress()
        {
            // Takes the first adapter configuration that reports a MAC address. Adapters whose
            // value is null are passed over.
            return identifier("Win32_NetworkAdapterConfiguration", "MacAddress");
        }

        private String Monitor()
        {
            int nScreens = 0;
            try
            {
                foreach (Screen currentScreen in Screen.AllScreens)
                {
                    nScreens++;
                }
            }
            catch (Exception)
            {
                // Returns "0" on failure so the part is never empty.
                return "0";
            }
            return nScreens.ToString();
        }

        private String DomainName()
        {
            return identifier("Win32_ComputerSystem", "domain");
        }


        //DotNet framwork version
        public string CheckDotNetVersion()
        {
            string strResult;
            string strRegKey;
            string strMain, strArray;
            RegistryKey regKey;
            string[] strSubKeyNames;
            try
            {
                // Lists subkeys under NDP with their SP value. A subkey without an SP value gives
                // an empty number after SP.
                strRegKey = "SOFTWARE\\Microsoft\\NET Framework Setup\\NDP";
                strMain = "";
                using (regKey = Registry.LocalMachine.OpenSubKey(strRegKey))
                {
                    strSubKeyNames = regKey.GetSubKeyNames();
                    // Starts at index 1, so the first subkey name is left out.
                    for (int itr = 1; itr <= strSubKeyNames.Length - 1; itr++)
                    {
                        using (RegistryKey subKey = regKey.OpenSubKey(strSubKeyNames[itr]))
                        {
                            strArray = "Microsoft .NET Framework " + (strSubKeyNames[itr].ToString()) + "  SP" + (subKey.GetValue("SP")) + ",";
                        }
                        strMain += strArray;
                    }
                }
                strResult = strMain.TrimEnd(',');
            }
            catch (Exception)
            {
                // Any failure, such as a missing key, gives an empty part instead of stopping the
                // fingerprint.
                strResult = "";
            }
            return strResult;
        }

    }
}
