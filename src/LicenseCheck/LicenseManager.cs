using System;
using System.Text;
using System.Runtime.InteropServices;
using System.Data.OleDb;
using System.Data;
using System.Windows.Forms;
using System.IO;
using System.Collections;
using Application = System.Windows.Forms.Application;

namespace LicenseCheck
{
    class LicenseManager
    {
        public const Int32 FlagBit128 = 128;
        public const Int32 ErrorBufferOverflow = 111;  // 数组空间不足 
        public const Int32 FlagBit256 = 256;
        public const Int32 NodeHybrid = 8;
        public const Int32 NodeBroadcast = 1;
        public const Int32 VersionCodeSix = 6;
        public const Int32 VersionCodeNine = 9;
        public const Int32 VersionCodeFifteen = 15;
        public const Int32 VersionCodeTwentyThree = 23;
        public const Int32 VersionCodeTwentyFour = 24;
        public const Int32 VersionCodeTwentyEight = 28;

        public static jd.LicenseFlags CurrentLevel;
        private static int ServerType = 7;
        private static bool VeryStatic = false;
        private static bool outdate = true;

        [DllImport("iphlpapi.dll", EntryPoint = "GetAdaptersInfo", CharSet = CharSet.Ansi)]
        public extern static int GetAdaptersInfo(IntPtr pAdapterInfo, ref Int64 pBufOutLen);
        public struct IpAddrString
        {
            public IntPtr Next;
            public IpAddressString IpAddress;
            public IpAddressString IpMask;
            public Int32 Context;
        }
        public struct IpAddressString
        {
            /// <summary>
            ///This string represents a dot decimal IP address.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
            public String Address;
        }
        #region IP_ADAPTER_INFO
        public struct AdapterInfo
        {
            public IntPtr Next;
            public Int32 ComboIndex;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
            public String AdapterName;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 132)]
            public String Description;
            public UInt32 AddressLength;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
            public byte[] Address;
            public Int32 Index;
            public UInt32 Type;
            public UInt32 DhcpEnabled;
            public IntPtr CurrentIpAddress;
            public IpAddrString IpAddressList;
            public IpAddrString GatewayList;
            public IpAddrString DhcpServer;
            public bool HaveWins;
            public IpAddrString PrimaryWinsServer;
            public IpAddrString SecondaryWinsServer;
            public Int32 LeaseObtained;
            public Int32 LeaseExpires;
        }

        #endregion

        public static bool OutDate  // readonly
        {
            get { return outdate; }
        }

        public static string GetLicenseKey()
        {
            string sResult = jx.StringTable.gt(10078);
            try
            {
                string strSQl1 = jx.StringTable.gt(10104);

                DataAccess.Database.EnsureOpen();

                OleDbDataAdapter oleda = new OleDbDataAdapter(strSQl1, DataAccess.Database.ConnectionString);

                DataSet ds = new DataSet();

                oleda.Fill(ds, jx.StringTable.gt(10178));

                if (ds.Tables[0].Rows.Count > 0)
                {
                    sResult = ds.Tables[0].Rows[0][4].ToString();
                    getLastValidateFromServer(sResult);

                }
            }
            catch (System.Exception ex)
            {
                outdate = true;
            }
            finally
            {
                DataAccess.Database.CloseConnection();
            }

            if (sResult.Length == 0) sResult = jx.StringTable.gt(10202);
            return sResult;
        }

        public static void ApplyExpiryDate(string expiryDate)
        {
            try
            {
                DataAccess.Database.ExecuteUpdate(jx.StringTable.gt(10228), jx.StringTable.gt(10252) + expiryDate + jx.StringTable.gt(10294));
                DateTime DTServerTime = DateTime.Now;
                DateTime DTServerExpireTime = DateTime.Parse(expiryDate);
                TimeSpan TSTeamSpanDays = DTServerExpireTime - DTServerTime;
                DataAccess.Database.ExecuteUpdate(jx.StringTable.gt(10322), jx.StringTable.gt(10346) + TSTeamSpanDays.TotalDays + jx.StringTable.gt(10374));
                DataAccess.Database.ExecuteUpdate(jx.StringTable.gt(10400), jx.StringTable.gt(10424) + DTServerTime.ToString() + jx.StringTable.gt(10464));
                getLastValidateFromServer(expiryDate);

            }
            catch (System.Exception ex)
            {

            }
            finally
            {
               
            }

        }

        static private void getLastValidateFromServer(string expiryDate)
        {

            DateTime DTServerTime = DateTime.Now;

            DateTime DTServerExpireTime = DateTime.Parse(expiryDate);

            TimeSpan TSTeamSpanDays = DTServerExpireTime - DTServerTime;
            outdate = false;
            if (TSTeamSpanDays.TotalHours <= 0) outdate = true;
            if (getLastValidateFromServer() <= 0) outdate = true;


        }

        static private int getLastValidateFromServer()
        {
            int iRsult = 0;

            try
            {
                string strSQl1 = jx.StringTable.gt(10492);

                DataAccess.Database.CloseConnection();
                DataAccess.Database.EnsureOpen();
                OleDbDataAdapter oleda = new OleDbDataAdapter(strSQl1, DataAccess.Database.ConnectionString);
                DataSet ds = new DataSet();
                oleda.Fill(ds, jx.StringTable.gt(10580));

                if (ds.Tables[0].Rows.Count > 0)
                {
                    iRsult = int.Parse(ds.Tables[0].Rows[0][0].ToString());

                }
            }
            catch (System.Exception ex)
            {
                outdate = true;
            }
            finally
            {

                DataAccess.Database.CloseConnection();
            }

            return iRsult;
        }

        #region  试用期判断(不联网判断)
        public static void CheckTrialPeriod()
        {
            DateTime DTBaseTime = getLastTime();
            DateTime DTServerTime = DateTime.Now;
            TimeSpan TSTeamSpanDays = DTServerTime - DTBaseTime;

            if (TSTeamSpanDays.TotalDays <= 0)
            {
                try
                {

                    DataAccess.Database.ExecuteUpdate(jx.StringTable.gt(10604), jx.StringTable.gt(10628));

                    DataAccess.Database.ExecuteUpdate(jx.StringTable.gt(10680), jx.StringTable.gt(10704) + DTServerTime.ToString() + jx.StringTable.gt(10744));

                }
                catch (System.Exception ex)
                {

                }
                finally
                {


                }
            }
            else
            {
                int intLast = getLastValidateFromServer() - (int)TSTeamSpanDays.TotalDays;

                try
                {

                    DataAccess.Database.ExecuteUpdate(jx.StringTable.gt(10772), jx.StringTable.gt(10796) + intLast.ToString() + jx.StringTable.gt(10824));

                    DataAccess.Database.ExecuteUpdate(jx.StringTable.gt(10850), jx.StringTable.gt(10874) + DTServerTime.ToString() + jx.StringTable.gt(10914));

                }
                catch (System.Exception ex)
                {

                }
                finally
                {


                }
            }

            GetLicenseKey();
        }

        public static int LoadRemainingCount()
        {
            int iRsult = 0;

            try
            {
                string strSQl1 = jx.StringTable.gt(10942);

                DataAccess.Database.CloseConnection();
                DataAccess.Database.EnsureOpen();
                OleDbDataAdapter oleda = new OleDbDataAdapter(strSQl1, DataAccess.Database.ConnectionString);

                DataSet ds = new DataSet();

                oleda.Fill(ds, jx.StringTable.gt(11030));

                if (ds.Tables[0].Rows.Count > 0)
                {
                    iRsult = int.Parse(ds.Tables[0].Rows[0][0].ToString());

                }
            }
            catch (System.Exception ex)
            {
                outdate = true;
            }
            finally
            {

                DataAccess.Database.CloseConnection();
            }



            return iRsult;
        }

        public static void WriteCountLog(int iLastDays)
        {
            try
            {

                DataAccess.Database.ExecuteUpdate(jx.StringTable.gt(11054), jx.StringTable.gt(11078) + iLastDays.ToString() + jx.StringTable.gt(11106));

            }
            catch (System.Exception ex)
            {

            }
            finally
            {

                
            }
        }

        /// <summary>
        ///得到最后一次使用的时间 
        /// </summary>
        /// <returns></returns>
        static private DateTime getLastTime()
        {
            DateTime dtRsult = DateTime.Now;

            try
            {
                string strSQl1 = jx.StringTable.gt(11132);
                DataAccess.Database.EnsureOpen();
                OleDbDataAdapter oleda = new OleDbDataAdapter(strSQl1, DataAccess.Database.ConnectionString);

                DataSet ds = new DataSet();

                oleda.Fill(ds, jx.StringTable.gt(11230));

                if (ds.Tables[0].Rows.Count > 0)
                {
                    dtRsult = DateTime.Parse(ds.Tables[0].Rows[0][0].ToString());
                }
            }
            catch (System.Exception ex)
            {
                outdate = true;
            }
            finally
            {

                DataAccess.Database.CloseConnection();
            }

            return dtRsult;
        }

        static private void saveLastTime(DateTime dtTime)
        {
            try
            {

                DataAccess.Database.ExecuteUpdate(jx.StringTable.gt(11254), jx.StringTable.gt(11278) + dtTime + jx.StringTable.gt(11318));

            }
            catch (System.Exception ex)
            {
                outdate = true;
            }
            finally
            {

                DataAccess.Database.CloseConnection();
            }
        }
        #endregion

        /// <summary>
        ///验证码 
        /// </summary>
        /// <returns></returns>
        public static string LoadStoredKey()
        {
            string sResult = jx.StringTable.gt(11346);

            try
            {

                string strSQl1 = jx.StringTable.gt(11356);
                DataAccess.Database.EnsureOpen();
                OleDbDataAdapter oleda = new OleDbDataAdapter(strSQl1, DataAccess.Database.ConnectionString);

                DataSet ds = new DataSet();

                oleda.Fill(ds, jx.StringTable.gt(11444));

                if (ds.Tables[0].Rows.Count > 0)
                {
                    sResult = ds.Tables[0].Rows[0][0].ToString();
                }
            }
            catch (System.Exception ex)
            {

            }
            finally
            {

                DataAccess.Database.CloseConnection();
            }

            return sResult;
        }

        #region 进行系统初始化使用
        public static void WriteLog(string sValue)
        {
            try
            {

                DataAccess.Database.ExecuteUpdate(jx.StringTable.gt(11468), jx.StringTable.gt(11492) + sValue + jx.StringTable.gt(11522));
            }
            catch (System.Exception ex)
            {

            }
            finally
            {

                
            }
        }
        public static void RegisterLevelOne(string strAddress)
        {
            if (HasLicenseFlag(jd.LicenseFlags.Up))
            {
                try
                {
                    string str = I.CryptoHelper.bv(strAddress);

                    string strSQl1 = jx.StringTable.gt(11550);
                    DataAccess.Database.EnsureOpen();
                    OleDbDataAdapter oleda = new OleDbDataAdapter(strSQl1, DataAccess.Database.ConnectionString);

                    DataSet ds = new DataSet();

                    oleda.Fill(ds, jx.StringTable.gt(11690));
                    string strUp = "";
                    string strDown = "";
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        strUp = ds.Tables[0].Rows[0][1].ToString();
                        strDown = ds.Tables[0].Rows[0][2].ToString();

                        if (str == strUp || str == strDown)
                        {
                            MessageBox.Show(jx.StringTable.gt(11714));
                            return;
                        }
                        else
                        {
                            DataAccess.Database.ExecuteUpdate(jx.StringTable.gt(11734), jx.StringTable.gt(11758) + str + jx.StringTable.gt(11800));
                        }
                    }
                }
                catch (System.Exception ex)
                {

                }
                finally
                {


                    DataAccess.Database.CloseConnection();
                }
            }

        }

        public static void RegisterLevelTwo(string strDown)
        {
            if (HasLicenseFlag(jd.LicenseFlags.Down))
            {
                try
                {
                    string str = I.CryptoHelper.bv(strDown);
                    string strSQl1 = jx.StringTable.gt(11828);
                    DataAccess.Database.EnsureOpen();
                    OleDbDataAdapter oleda = new OleDbDataAdapter(strSQl1, DataAccess.Database.ConnectionString);

                    DataSet ds = new DataSet();

                    oleda.Fill(ds, jx.StringTable.gt(11968));
                    string strUp = "";
                    string strDown1 = "";
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        strUp = ds.Tables[0].Rows[0][0].ToString();
                        strDown1 = ds.Tables[0].Rows[0][2].ToString();

                        if (str == strUp || str == strDown1)
                        {
                            MessageBox.Show(jx.StringTable.gt(11992));
                            return;
                        }
                        else
                        {
                            DataAccess.Database.ExecuteUpdate(jx.StringTable.gt(12012), jx.StringTable.gt(12036) + str + jx.StringTable.gt(12068));
                        }
                    }
                }
                catch (System.Exception ex)
                {

                }
                finally
                {


                    DataAccess.Database.CloseConnection();
                }
            }

        }

        public static void RegisterLevelFour(string strNewPath)
        {
            if (HasLicenseFlag(jd.LicenseFlags.NewPath))
            {
                try
                {
                    string str = I.CryptoHelper.bv(strNewPath);
                    string strSQl1 = jx.StringTable.gt(12096);
                    DataAccess.Database.EnsureOpen();
                    OleDbDataAdapter oleda = new OleDbDataAdapter(strSQl1, DataAccess.Database.ConnectionString);

                    DataSet ds = new DataSet();

                    oleda.Fill(ds, jx.StringTable.gt(12236));
                    string strUp = "";
                    string strDown1 = "";
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        strUp = ds.Tables[0].Rows[0][0].ToString();
                        strDown1 = ds.Tables[0].Rows[0][1].ToString();

                        if (str == strUp || str == strDown1)
                        {
                            MessageBox.Show(jx.StringTable.gt(12260));
                            return;
                        }
                        else
                        {
                            DataAccess.Database.ExecuteUpdate(jx.StringTable.gt(12280), jx.StringTable.gt(12304) + str + jx.StringTable.gt(12336));
                        }
                    }
                }
                catch (System.Exception ex)
                {

                }
                finally
                {


                    DataAccess.Database.CloseConnection();
                }
            }

        }
        #endregion

        public static void ValidateLevel(string strValue)
        {
            CurrentLevel = default(jd.LicenseFlags);
            try
            {
                strValue = I.CryptoHelper.bv(strValue);
                string strSQl1 = jx.StringTable.gt(12364);
                DataAccess.Database.EnsureOpen();
                OleDbDataAdapter oleda = new OleDbDataAdapter(strSQl1, DataAccess.Database.ConnectionString);

                DataSet ds = new DataSet();

                oleda.Fill(ds, jx.StringTable.gt(12504));
                if (ds.Tables[0].Rows.Count > 0)
                {
                    if (HasLicenseFlag(jd.LicenseFlags.NewPath) && ds.Tables[0].Rows[0][2].ToString() == strValue)
                        CurrentLevel = jd.LicenseFlags.NewPath;
                    else if (HasLicenseFlag(jd.LicenseFlags.Down) && ds.Tables[0].Rows[0][1].ToString() == strValue)
                        CurrentLevel = jd.LicenseFlags.Down;
                    else if (HasLicenseFlag(jd.LicenseFlags.Up) && ds.Tables[0].Rows[0][0].ToString() == strValue)
                        CurrentLevel = jd.LicenseFlags.Up;
                }
            }
            catch (System.Exception ex)
            {

            }
            finally
            {
                DataAccess.Database.CloseConnection();
            }
        }

        /// <summary>
        ///是否为指定的 Up，Down，NewPath
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static bool HasLicenseFlag(jd.LicenseFlags value)
        {
            jd.LicenseFlags s = (jd.LicenseFlags)(ServerType & (int)value);
            if (s == value)
                return true;
            else
                return false;
        }

        public static bool GetRegistrationStatus()
        {
            return VeryStatic;
        }

        public static string GetMachineCode()
        {
            string strResult = "";
            bool isRemovable = RemovableCheck();
            if (isRemovable)
            {
                strResult = getSecondVeryNumberByM();
            }
            else
            {
                strResult = getSecondVeryNumberByK();
            }

            return strResult;
        }

        static public string GetMacAddress()
        {
            string macAddress = "";
            Int64 bufferLength = Marshal.SizeOf(typeof(AdapterInfo));
            IntPtr adapterPtr = Marshal.AllocHGlobal(new IntPtr(bufferLength));
            Int32 retVal = GetAdaptersInfo(adapterPtr, ref bufferLength);
            if (retVal == ErrorBufferOverflow)
            {
                adapterPtr = Marshal.ReAllocHGlobal(adapterPtr, new IntPtr(bufferLength));
                retVal = GetAdaptersInfo(adapterPtr, ref bufferLength);
            }
            if (retVal == 0)
            {
                AdapterInfo adapter = (AdapterInfo)Marshal.PtrToStructure(adapterPtr, typeof(AdapterInfo));
                string address = string.Empty;
                for (int i = 0; i < adapter.AddressLength - 1; i++)
                {
                    address = address + String.Format(jx.StringTable.gt(13030), adapter.Address[i]);
                }
                macAddress = address + adapter.Address[adapter.AddressLength - 1].ToString(jx.StringTable.gt(13048));
                Marshal.FreeHGlobal(adapterPtr);
            }
            else
            {
                Marshal.FreeHGlobal(adapterPtr);
                throw new InvalidOperationException(jx.StringTable.gt(13054) + retVal);
            }
            return macAddress;
        }

        /// <summary>
        ///获取较为安全的机器码 
        /// </summary>
        /// <returns></returns>
        private static string getSecondVeryNumberByK()
        {
            string sReslut = "";

            sReslut = HardwareInfo.SystemInfo.GetSmbiosInfo();

            sReslut = sReslut.Replace(jx.StringTable.gt(13106), "");
            sReslut = sReslut.Replace(jx.StringTable.gt(13112), "");

            Contacts.Address cpuInfo = HardwareInfo.SystemInfo.GetCachedProcessorInfo();

            Profiles.Person boardInfo = HardwareInfo.SystemInfo.QueryBaseBoardInfo();


            return sReslut + cpuInfo.Country.Trim() + boardInfo.Email.Trim();

        }

        private static string getSecondVeryNumberByM()
        {
            DeviceLookup.SerialPortFinder obj = new DeviceLookup.SerialPortFinder();
            string str = Application.StartupPath.Substring(0, 1);
            return obj.FindPort(str);
        }

        static private bool RemovableCheck()
        {
            string sStartUpPath = Application.StartupPath.Substring(0, 3);
            if (GetRemovableDrives().IndexOf(sStartUpPath) >= 0)
                return true;
            else
                return false;


        }

        public static ArrayList GetRemovableDrives()
        {
            ArrayList arrDrive = new ArrayList();
            DriveInfo[] LDrives = DriveInfo.GetDrives();
            foreach (DriveInfo vLDrive in LDrives)
            {
                if (vLDrive.IsReady && vLDrive.DriveType == DriveType.Removable)
                    arrDrive.Add(vLDrive.Name);
            }
            return arrDrive;
        }

        #region 数据库操作ref

        public static void SaveRegistration(string sValue)
        {
            try
            {
                DataAccess.Database.EnsureOpen();
                DataAccess.Database.ExecuteUpdate(jx.StringTable.gt(13118), jx.StringTable.gt(13142) + sValue + jx.StringTable.gt(13172));

            }
            catch (System.Exception ex)
            {

            }
            finally
            {

                DataAccess.Database.CloseConnection();
            }

            DateTime dtStartTime = System.DateTime.Now;
            DateTime dtEndTime = System.DateTime.Now;
            ValidateTimeWindow(ref dtStartTime, ref dtEndTime);
        }

        public static void WriteKeyLog(string iValue)
        {
            try
            {
                string sValue = I.CryptoHelper.bv(iValue);

                DataAccess.Database.EnsureOpen();
                DataAccess.Database.ExecuteUpdate(jx.StringTable.gt(13200), jx.StringTable.gt(13224) + sValue + jx.StringTable.gt(13254));

            }
            catch (System.Exception ex)
            {

            }
            finally
            {

                DataAccess.Database.CloseConnection();
            }


        }

        public static string LoadEncryptedKey()
        {
            string iRsult = jx.StringTable.gt(13282);

            try
            {
                string strSQL = jx.StringTable.gt(13296);
                DataAccess.Database.EnsureOpen();
                OleDbDataAdapter oleda = new OleDbDataAdapter(strSQL, DataAccess.Database.ConnectionString);

                DataSet ds = new DataSet();

                oleda.Fill(ds, jx.StringTable.gt(13384));
                if (ds.Tables[0].Rows.Count > 0)
                {
                    iRsult = I.CryptoHelper.bw(ds.Tables[0].Rows[0][0].ToString());
                }
            }
            catch (System.Exception ex)
            {
            }
            finally
            {
                DataAccess.Database.CloseConnection();
            }

            return iRsult;
        }
        #endregion

        public static void CheckRegistration()
        {

            string sSerValue = getSecondVeryNumberByK();

            string strReslut = "";

            try
            {
                string strSQL = jx.StringTable.gt(13408);

                DataAccess.Database.EnsureOpen();

                DataSet ds = DataAccess.Database.FillDataSet(strSQL, jx.StringTable.gt(13496));
                if (ds.Tables[0].Rows.Count > 0)
                {
                    strReslut = ds.Tables[0].Rows[0][0].ToString();
                    strReslut = I.CryptoHelper.bw(strReslut);
                    if (strReslut.IndexOf(sSerValue) == 0)
                        VeryStatic = true;
                    else VeryStatic = false;

                    if (RemovableCheck() && !VeryStatic)
                    {
                        sSerValue = getSecondVeryNumberByM();
                        if (strReslut.IndexOf(sSerValue) == 0)
                            VeryStatic = true;
                        else VeryStatic = false;
                    }
                }
                else VeryStatic = false;
            }
            catch (System.Exception ex)
            {
                VeryStatic = false;
            }
            finally
            {


                DataAccess.Database.CloseConnection();
            }
        }

        public static bool ValidateTimeWindow(ref DateTime DTStart, ref DateTime DTEnd)
        {
            DateTime dtValue = getLastTime();

            if (dtValue != DateTime.Parse(jx.StringTable.gt(13520)))
            {
                TimeSpan TSCheckStartTime = DateTime.Now - dtValue;
                if (TSCheckStartTime.TotalMinutes <= 0)
                {
                    MessageBox.Show(jx.StringTable.gt(13540));
                    return false;
                }
                else
                {
                    saveLastTime(System.DateTime.Now);
                }

            }
            else
            {
                saveLastTime(System.DateTime.Now);
            }

            string sSerValue = getSecondVeryNumberByK();
            string strUserName = EncodeForUrl(LoadEncryptedKey());
            string strReslut = "";

            try
            {
                string strSQL = jx.StringTable.gt(13546);
                DataAccess.Database.EnsureOpen();
                OleDbDataAdapter oleda = new OleDbDataAdapter(strSQL, DataAccess.Database.ConnectionString);
                DataSet ds = new DataSet();
                oleda.Fill(ds, jx.StringTable.gt(13634));
                if (ds.Tables[0].Rows.Count > 0)
                {
                    strReslut = ds.Tables[0].Rows[0][0].ToString();

                    string strReslut2 = strReslut;

                    int pos1 = strReslut2.IndexOf(jx.StringTable.gt(13658));
                    int pos2 = strReslut2.IndexOf(jx.StringTable.gt(13664), pos1 + 1);

                    string enStr1 = "";
                    string enStr2 = "";
                    if (pos1 > 0 && pos2 > 0)
                    {
                        enStr1 = strReslut2.Substring(pos1 + 1, pos2 - pos1 - 1);
                        enStr2 = strReslut2.Substring(pos2 + 1);
                        strReslut2 = strReslut2.Substring(0, pos1);
                    }

                    strReslut = I.CryptoHelper.bw(strReslut2);

                    if (strReslut.IndexOf(sSerValue) == 0)
                    {
                        int pos = strReslut.IndexOf(jx.StringTable.gt(13670));
                        int pos2b = strReslut.IndexOf(jx.StringTable.gt(13676));
                        string strName = strReslut.Substring(pos + 1, pos2b - pos - 1);
                        if (strName != strUserName) VeryStatic = false;
                        else VeryStatic = true;

                        I.CryptoHelper.EncryptKey = strReslut.Substring(0, 8);
                        if (pos1 > 0 && pos2 > 0)
                        {
                            enStr1 = I.CryptoHelper.bw(enStr1);
                            enStr2 = I.CryptoHelper.bw(enStr2);

                            try
                            {
                                DTStart = DateTime.Parse(enStr1);
                                DTEnd = DateTime.Parse(enStr2);
                            }
                            catch
                            {
                                DTStart = DateTime.Now;
                                DTEnd = DateTime.Now;
                            }

                            TimeSpan TSCheckTimeEnd = DateTime.Now - DTEnd;
                            if (TSCheckTimeEnd.TotalMinutes >= 0)
                            {
                                DTStart = DateTime.Now;
                                DTEnd = DateTime.Now;
                                VeryStatic = false;
                            }
                            else
                            {
                                TimeSpan TSCheckTimeStart = DateTime.Now - DTStart;
                                if (TSCheckTimeStart.TotalMinutes > 0)
                                {
                                    DTStart = DateTime.Now;

                                    VeryStatic = true;
                                }
                                else
                                {
                                    DTStart = DateTime.Now;
                                    DTEnd = DateTime.Now;
                                    VeryStatic = false;
                                }

                            }
                        }
                        else VeryStatic = false;

                        I.CryptoHelper.EncryptKey = jx.StringTable.gt(13682);
                    }

                    if (RemovableCheck() && !VeryStatic)
                    {
                        sSerValue = getSecondVeryNumberByM();
                        if (strReslut.IndexOf(sSerValue) == 0)
                        {
                            int pos = strReslut.LastIndexOf(jx.StringTable.gt(13702));
                            int pos2a = strReslut.LastIndexOf(jx.StringTable.gt(13708));
                            string strName = strReslut.Substring(pos + 1, pos2a - pos - 1);
                            if (strName != strUserName) VeryStatic = false;
                            else VeryStatic = true;
                        }
                        else VeryStatic = false;
                    }

                }
                else VeryStatic = false;

            }
            catch (System.Exception ex)
            {
                VeryStatic = false;
            }
            finally
            {


                DataAccess.Database.CloseConnection();
            }

            return VeryStatic;

        }

        #region 输入码+静态校验码
        /// <summary>
        ///url encode 
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        static internal string EncodeForUrl(string str)
        {
            return System.Web.HttpUtility.UrlEncode(str, Encoding.GetEncoding(jx.StringTable.gt(13714))).ToUpper();
        }

        /// <summary>
        ///url decode 
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        static internal string DecodeFromUrl(string str)
        {
            return System.Web.HttpUtility.UrlDecode(str, Encoding.GetEncoding(jx.StringTable.gt(13730))).ToUpper();
        }

        #endregion
        #region 超级锁定 1
        public static int QueryUserLimit()
        {
            int iRsult = 0;

            try
            {
                string strSQl1 = jx.StringTable.gt(13746);
                DataAccess.Database.CloseConnection();
                DataAccess.Database.EnsureOpen();
                OleDbDataAdapter oleda = new OleDbDataAdapter(strSQl1, DataAccess.Database.ConnectionString);

                DataSet ds = new DataSet();

                oleda.Fill(ds, jx.StringTable.gt(13834));

                if (ds.Tables[0].Rows.Count > 0)
                {
                    iRsult = int.Parse(ds.Tables[0].Rows[0][0].ToString());

                }
            }
            catch (System.Exception ex)
            {
                outdate = true;
            }
            finally
            {

                DataAccess.Database.CloseConnection();
            }



            return iRsult;
        }
        public static void WriteLimitLog(int iValue)
        {
            try
            {
                string sValue = iValue.ToString();

                DataAccess.Database.ExecuteUpdate(jx.StringTable.gt(13858), jx.StringTable.gt(13882) + sValue + jx.StringTable.gt(13910));

            }
            catch (System.Exception ex)
            {

            }
            finally
            {


            }
        }
        #endregion

    }
}
