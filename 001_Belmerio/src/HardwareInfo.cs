/*
 * Builds identifying strings for the local machine from the .NET environment and from WMI queries.
 * The unique ID uses the first processor's ID, prefixed CP, and falls back to drive C's volume
 * serial, prefixed HD. When a lookup throws, the error is written to cApp.ErrLog and the current
 * cApp.Username is returned instead.
 */
using System;
using System.Management;
using System.Windows.Forms;


namespace Belmerio
{
    /// <summary>
    /// Get Hardware informations
    /// </summary>
    public class HardwareInfo
    {
        /// <summary>
        /// Return operating system version
        /// </summary>
        public static string GetSystemVersion()
        {
            // Joins the version string, service pack and platform name with "|" separators, so
            // callers get three fields in a fixed order.
            return Environment.OSVersion.VersionString + "|" + Environment.OSVersion.ServicePack + "|" + Environment.OSVersion.Platform.ToString();
        }

        /// <summary>
        /// Return processor ID
        /// </summary>
        public static string GetUniqueHardwareID()
        {
            try
            {
                string processorId = string.Empty;
                ManagementClass managClass = new ManagementClass("win32_processor");
                ManagementObjectCollection managCollec = managClass.GetInstances();

                foreach (ManagementObject managObj in managCollec)
                {
                    // The empty check together with the break keeps only the first WMI instance,
                    // so on a machine with several processors the later ones are ignored.
                    if (processorId == "")
                    {
                        // Get only first option
                        processorId = managObj.Properties["processorID"].Value.ToString();
                        break;
                    }
                }
                // An empty ID, from no instances or an empty property, falls back to the volume
                // serial; if that lookup fails too, the result is "HD" plus the user name.
                if (processorId == "")
                    return "HD" + HardwareInfo.GetHardDriveID();

                return "CP" + processorId;
            }
            catch (System.Exception ex)
            {
                // Any exception here, including one from a null processorID value, is logged under
                // this method's name, and the user name is returned in place of a hardware ID.
                cApp.ErrLog.AddLog(new ErrorHandler(ex).GetErrorText("GetUniqueHardwareID"));
                return cApp.Username;
            }
        }

        /// <summary>
        /// Return volume serial number of drive C
        /// </summary>
        public static string GetHardDriveID()
        {
            try
            {
                // The WMI path selects the logical disk whose DeviceID is C:, and Get() loads its
                // properties before the indexer reads VolumeSerialNumber.
                ManagementObject disk = new ManagementObject("win32_logicaldisk.deviceid=\"C:\"");
                disk.Get();
                string volumeSerial = disk["VolumeSerialNumber"].ToString();
                return volumeSerial;
            }
            catch (System.Exception ex)
            {
                cApp.ErrLog.AddLog(new ErrorHandler(ex).GetErrorText("GetHardDriveID"));
                return Belmerio.cApp.Username;
            }
        }
   
    }
}
