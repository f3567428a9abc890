namespace HardwareInfo
{
    /// <summary>
    /// The WMI classes that SystemInfo.GetClassProperties reads; each name is the class name.
    /// </summary>
    enum WmiClass
    {
        Win32_Processor,
        Win32_BaseBoard,
        Win32_BIOS,
        Win32_DiskDrive
    }
}
