/*
 * Reads hardware details on Windows through WMI and the IP Helper GetAdaptersInfo call, turning
 * each value into strings. Most methods run a WMI query or enumerate a WMI class, read a few
 * properties from the first instance only, and write them into one of four static fields that they
 * then return. The processor and board fields are each filled by two methods, and each successful
 * read overwrites what an earlier call stored. Only GetCachedProcessorInfo skips the WMI work once
 * its field is filled. Failures are swallowed: property reads keep whatever was assigned before
 * the error, and the two string methods fall back to a fixed table string.
 */
using System; 
using System.Collections; 
using System.Management; 

namespace HardwareInfo 
{ 
    /// <summary> 
    /// 提供得到计算机硬件信息的方法 
    /// </summary> 
    
    public sealed class SystemInfo
    { 
        /// <summary> 
        /// CPU信息 
        /// </summary> 
        private const string CPUInfo = "Select * From Win32_Processor"; 
        private const string CPUSClass = "Win32_Processor"; 
        
        /// <summary> 
        /// 主板信息 
        /// </summary> 
        private const string BoardInfo = "Select * From Win32_BaseBoard"; 
        private const string BoardClass = "Win32_BaseBoard"; 
        
        /// <summary>
        /// 系统BIOS
        /// </summary>
        private const string BIOSInfo = "Select * From Win32_BIOS";
        private const string BIOSClass = "Win32_BIOS";

        /// <summary>
        /// 硬盘信息
        /// </summary>
        private const string Mac = "Select * From Win32_DiskDrive";
        private const string MacClass = "Win32_DiskDrive";

        /// <summary>
        /// Shared state written by the query methods below and returned by them; nothing resets
        /// these between calls.
        /// </summary>
        private static Contacts.Address cpu; 
        private static Profiles.Person mac; 
        private static Accounts.Credential disk; 
        private static Records.NamePath moth; 
        
        #region 获取计算机工作信息 
        /// <summary>
        /// Adds every property of every instance of the named WMI class to a new table for this
        /// call. A property whose value is null throws on ToString() and is skipped. A repeated
        /// name makes Hashtable.Add throw, so the first value stored is the one kept, across
        /// instances.
        /// </summary>
        internal static Hashtable GetClassProperties(WmiClass item) 
        { 
            Hashtable ht = new Hashtable();
            // item.ToString() supplies the class name; an unknown name makes the enumeration throw
            // out of this method, since only the per-property Add is guarded.
            ManagementClass wmi = new ManagementClass(item.ToString());
            foreach (ManagementObject mo in wmi.GetInstances()) 
            { 
                ;
                foreach (PropertyData pdata in mo.Properties) 
                { 
                    try 
                    { 
                        ht.Add(pdata.Name, mo.Properties[pdata.Name].Value.ToString()); 
                    } 
                    catch { }
                    ; 
                } 
            } 
            return ht; 
        } 
        #endregion 
        /// <summary>
        /// Unlike GetCachedProcessorInfo, this always queries again, even when cpu already holds
        /// values.
        /// </summary>
        internal static Contacts.Address QueryProcessorInfo() 
        { 
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(jx.StringTable.gt(4480)); 
            foreach (ManagementObject mo in searcher.Get()) 
            { 
                try 
                {
                    // Assignments run in order, so a null property stops the rest: if the third
                    // value is null, Street and City are updated while Region and Country keep
                    // their old values.
                    cpu.Street = mo.Properties[jx.StringTable.gt(4542)].Value.ToString();
                    cpu.City = mo.Properties[jx.StringTable.gt(4568)].Value.ToString();
                    cpu.Region = mo.Properties[jx.StringTable.gt(4596)].Value.ToString();
                    cpu.Country = mo.Properties[jx.StringTable.gt(4626)].Value.ToString();
                } 
                catch { }; 
                // Only the first instance is read, even when several are returned.
                break; 
            } 
            return cpu; 
        } 
        #region 获取CPU信息 
        internal static Contacts.Address GetCachedProcessorInfo() 
        { 
            // Country is assigned last, so a non-null value means an earlier read of either
            // processor method got through all four properties.
            if (cpu.Country != null) return cpu;
            ManagementClass wmi = new ManagementClass(jx.StringTable.gt(4652));
            foreach (ManagementObject mo in wmi.GetInstances()) 
            { 
                try 
                {
                    cpu.Street = mo.Properties[jx.StringTable.gt(4686)].Value.ToString();
                    cpu.City = mo.Properties[jx.StringTable.gt(4712)].Value.ToString();
                    cpu.Region = mo.Properties[jx.StringTable.gt(4740)].Value.ToString();
                    cpu.Country = mo.Properties[jx.StringTable.gt(4770)].Value.ToString();
                } 
                catch { } 
                break; 
            } 
            return cpu; 
        } 
        #endregion 
        /// <summary>
        /// Both board methods fill the shared mac field from the first instance; this one uses a
        /// query searcher and the next enumerates class instances, and neither checks for earlier
        /// values.
        /// </summary>
        internal static Profiles.Person QueryBaseBoardInfo() 
        { 
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(jx.StringTable.gt(4796)); 
            foreach (ManagementObject mo in searcher.Get()) 
            { 
                try 
                { 
                    mac.Label=mo.Properties[jx.StringTable.gt(4858)].Value.ToString();
                    mac.Phone=mo.Properties[jx.StringTable.gt(4886)].Value.ToString();
                    mac.Email=mo.Properties[jx.StringTable.gt(4904)].Value.ToString();
                } 
                catch { } 
                break; 
            } 
            return mac; 
        } 
        #region 获取主板信息 
        internal static Profiles.Person GetBaseBoardInfoByClass() 
        { 
            ManagementClass wmi = new ManagementClass(jx.StringTable.gt(4932));
            foreach (ManagementObject mo in wmi.GetInstances()) 
            { 
                try 
                {
                    mac.Label=mo.Properties[jx.StringTable.gt(4966)].Value.ToString();
                    mac.Phone=mo.Properties[jx.StringTable.gt(4994)].Value.ToString();
                    mac.Email=mo.Properties[jx.StringTable.gt(5012)].Value.ToString();
                } 
                catch { } 
                break; 
            } 
            return mac; 
        } 
        #endregion 
        #region 获取硬盘信息 
        /// <summary>
        /// Fills Login and then Password from the first instance; if the second property is null,
        /// only Login changes.
        /// </summary>
        internal static Accounts.Credential GetBiosInfo() 
        { 
            ManagementClass wmi = new ManagementClass(jx.StringTable.gt(5040));
            foreach (ManagementObject mo in wmi.GetInstances()) 
            { 
                try
                {
                    disk.Login = mo.Properties[jx.StringTable.gt(5064)].Value.ToString();
                    disk.Password = mo.Properties[jx.StringTable.gt(5092)].Value.ToString();
                } 
                catch { } 
                break; 
            } 
            return disk; 
        } 
        #endregion 
        #region 获取BIOS信息 
        /// <summary>
        /// Same pattern for moth: Name is set before Path, so a null second property leaves the old
        /// Path in place.
        /// </summary>
        internal static Records.NamePath GetDiskDriveInfo() 
        { 
            ManagementClass wmi = new ManagementClass(jx.StringTable.gt(5120));
            foreach (ManagementObject mo in wmi.GetInstances()) 
            { 
                try
                {
                    moth.Name = mo.Properties[jx.StringTable.gt(5154)].Value.ToString();
                    moth.Path = mo.Properties[jx.StringTable.gt(5176)].Value.ToString();
                } 
                catch { } 
                break; 
            } 
            return moth; 
        } 
        #endregion 

        internal static string GetSmbiosInfo()
        {
            string returnValue = "";
            try
            {
                // The first attempt uses a buffer sized for one record; the API writes the size it
                // needs back into BufferLength.
                Int64 BufferLength = System.Runtime.InteropServices.Marshal.SizeOf(typeof(WindowsInterop.WinApi.ModuleDetails));
                IntPtr bufPtr = System.Runtime.InteropServices.Marshal.AllocHGlobal(new IntPtr(BufferLength));
                int ret = WindowsInterop.WinApi.GetAdaptersInfo(bufPtr, ref BufferLength);
                // On a 111 return the buffer is grown to the updated BufferLength and the call
                // repeated once; any other nonzero result goes to the else branch.
                if (ret == 111)
                {
                    bufPtr = System.Runtime.InteropServices.Marshal.ReAllocHGlobal(bufPtr, new IntPtr(BufferLength));
                    ret = WindowsInterop.WinApi.GetAdaptersInfo(bufPtr, ref BufferLength);
                }
                // On success the buffer holds a chain of records, each linking to the next through
                // Handle until Zero.
                if (ret == 0)
                {
                    ArrayList list = new ArrayList();
                    IntPtr bufNext = bufPtr;
                    WindowsInterop.WinApi.ModuleDetails ai;
                    string str;
                    int i;

                    do
                    {
                        ai = (WindowsInterop.WinApi.ModuleDetails)System.Runtime.InteropServices.Marshal.PtrToStructure(bufNext, typeof(WindowsInterop.WinApi.ModuleDetails));
                        str = string.Empty;
                        // Each listed Attributes value selects its own table string, and any other
                        // value selects the default string.
                        switch (ai.Attributes)
                        {
                            case 6: str = jx.StringTable.gt(5198); break;
                            case 9: str = jx.StringTable.gt(5218); break;
                            case 15: str = jx.StringTable.gt(5242); break;
                            case 23: str = jx.StringTable.gt(5254); break;
                            case 24: str = jx.StringTable.gt(5264); break;
                            case 28: str = jx.StringTable.gt(5284); break;
                            default: str = jx.StringTable.gt(5296); break;
                        }
                        // Only records with a nonzero Flags reach the list: Flags counts the Data
                        // bytes, each formatted and concatenated, so Flags 6 yields six formatted
                        // entries joined into one list item.
                        if (ai.Flags != 0) 
                        {
                            str = string.Empty;
                            for (i = 0; i < ai.Flags; i++) 
                            {
                                str += string.Format(jx.StringTable.gt(5326), ai.Data[i]);
                            }
                            list.Add(str);
                        }
                        bufNext = ai.Handle;
                    } while (bufNext != System.IntPtr.Zero);
                    // Sorting makes the joined result independent of the order in which records
                    // come back.
                    list.Sort();

                    for (i = 0; i < list.Count; i++) returnValue += list[i].ToString();
                    System.Runtime.InteropServices.Marshal.FreeHGlobal(bufPtr);

                }
                else
                {
                    System.Runtime.InteropServices.Marshal.FreeHGlobal(bufPtr);
                    // This is caught just below, so callers only see the fallback string and never
                    // the error code.
                    throw new System.InvalidOperationException(jx.StringTable.gt(5344) + ret);
                }
            }
            catch
            {
                // Any failure yields this fixed table string instead of an exception.
                returnValue=jx.StringTable.gt(5396);
            }
            return returnValue;
        }
        internal static string GetSerialNumber()
        {
            
            try
            {
                ManagementObjectSearcher searcher = new ManagementObjectSearcher(jx.StringTable.gt(5424));
                // Only the first result is read; MoveNext's return value is ignored, so an empty
                // result makes Current throw and ends in the catch.
                ManagementObjectCollection.ManagementObjectEnumerator objcnn = searcher.Get().GetEnumerator();
                objcnn.MoveNext();

                ManagementBaseObject mo = objcnn.Current;
               // A null property value makes ToString throw, which also leads to the fallback; a
               // found value is trimmed.
               return mo.GetPropertyValue(jx.StringTable.gt(5486)).ToString().Trim();
            }
            catch
            {
                return jx.StringTable.gt(5514);
               
            }
        }
    } 
} 
