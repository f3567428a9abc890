namespace t
{
    /// <summary>
    /// The WMI classes that SystemInfo.GetClassProperties reads; each name is the class name.
    /// </summary>
    enum H
    {
        Win32_Processor,
        Win32_BaseBoard,
        Win32_BIOS,
        Win32_DiskDrive
    }
}
