using System;
using System.Runtime.InteropServices;
using LicenseCheck;

namespace WindowsInterop
{
    class WinApi
    {
        [DllImport("iphlpapi.dll", EntryPoint = "GetAdaptersInfo", CharSet = CharSet.Ansi)]
        public extern static int GetAdaptersInfo(IntPtr pAdapterInfo, ref Int64 pBufOutLen);

        /// <summary>
        /// IP_ADAPTER_INFO, laid out as LicenseManager.AdapterInfo: Handle is the next entry,
        /// Flags the address length, Data the address and Attributes the adapter type.
        /// </summary>
        public struct ModuleDetails
        {
            public IntPtr Handle;
            public Int32 ComboIndex;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
            public String AdapterName;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 132)]
            public String Description;
            public UInt32 Flags;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
            public byte[] Data;
            public Int32 Index;
            public UInt32 Attributes;
            public UInt32 DhcpEnabled;
            public IntPtr CurrentIpAddress;
            public LicenseManager.IpAddrString IpAddressList;
            public LicenseManager.IpAddrString GatewayList;
            public LicenseManager.IpAddrString DhcpServer;
            public bool HaveWins;
            public LicenseManager.IpAddrString PrimaryWinsServer;
            public LicenseManager.IpAddrString SecondaryWinsServer;
            public Int32 LeaseObtained;
            public Int32 LeaseExpires;
        }
    }
}
