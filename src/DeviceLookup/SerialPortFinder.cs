using System.Management;

namespace DeviceLookup
{
    /// <summary>
    /// Finds the serial number of a drive, such as the removable drive the program runs from.
    /// </summary>
    class SerialPortFinder
    {
        /// <summary>
        /// The volume serial number of the drive with this letter, for example "E".
        /// </summary>
        public string FindPort(string driveLetter)
        {
            ManagementObject disk = new ManagementObject("Win32_LogicalDisk.DeviceID=\"" + driveLetter + ":\"");
            disk.Get();
            return disk["VolumeSerialNumber"].ToString();
        }
    }
}
