using System;
using System.IO;
using System.Net;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Globalization;

namespace eToolz
{
    public static class Fnc
    {
        // the items of cmbWhoisEncoding, in their order
        public enum EWhoisEncoding { ASCII, ANSI, UTF8, UTF7, UnicodeLittleEndian, UnicodeBigEndian }

        private static Heijden.DNS.Resolver priv_DnsResolver = new Heijden.DNS.Resolver();



        #region LoadSLD

        private static List<String> priv_SLD = new List<String>();
        /// <summary>
        /// Load list of second level domains from file
        /// </summary>
        /// <param name="sFileName">File to load</param>
        /// <returns>true on success, false on error</returns>
        public static Boolean LoadSLD(String sFileName)
        {
            LineReader rLineReader = new LineReader();
            List<String> lsSLD = rLineReader.ReadLines(sFileName, Encoding.Default, false);
            // on error the list loaded before stays
            if (lsSLD != null) priv_SLD = lsSLD;
            return (lsSLD != null);
        }

        #endregion

        #region ConfigureDnsResolver

        /// <summary>
        /// Configure Dns resolver
        /// </summary>
        /// <param name="rResolverData">Resolver configuration</param>
        public static void ConfigureDnsResolver(Heijden.DNS.Resolver rResolverData)
        {
            priv_DnsResolver.TransportType = rResolverData.TransportType;
            priv_DnsResolver.TimeOut = rResolverData.TimeOut;
            priv_DnsResolver.Recursion = rResolverData.Recursion;
            priv_DnsResolver.UseCache = rResolverData.UseCache;
            priv_DnsResolver.Retries = rResolverData.Retries;
            priv_DnsResolver.DnsServer = rResolverData.DnsServer;
            priv_DnsResolver.DnsServers = rResolverData.DnsServers;
        }

        #endregion



        #region OptionFunctions

        /// <summary>
        /// Checks for existence of a command line option
        /// </summary>
        /// <param name="Args">Arguments to execute this application with</param>
        /// <param name="sOption">Option to search</param>
        /// <param name="bCaseSensitive">Compare case sensitive</param>
        /// <returns>True if option argument exists, false if not</returns>
        public static Boolean OptionExists(String[] Args, String sOption, Boolean bCaseSensitive)
        {
            if (sOption.Length == 0)
                return false;

            if (bCaseSensitive == false)
                sOption = sOption.ToLowerInvariant();

            for (Int32 iIndex = 0; iIndex < Args.Length; iIndex++)
            {
                if (Args[iIndex].Length < sOption.Length)
                    continue;

                String sTemp = Args[iIndex];

                if (sTemp[0] == '-')
                {
                    if (sTemp[1] == '-')
                        sTemp = sTemp.Substring(2);
                    else
                        sTemp = sTemp.Substring(1);
                }
                else
                    if (sTemp[0] == '/')
                        sTemp = sTemp.Substring(1);

                if (bCaseSensitive == false)
                    sTemp = sTemp.ToLowerInvariant();

                if (sTemp == sOption)
                    return true;
            }

            return false;
        }



        public static Boolean OptionExists(String[] args, String sOption)
        {
            return OptionExists(args, sOption, false);
        }



        /// <summary>
        /// Checks for existence of a command line option and return its valie
        /// </summary>
        /// <param name="Args">Arguments to execute this application with</param>
        /// <param name="sOption">Option to search</param>
        /// <param name="bCaseSensitive">Compare case sensitive</param>
        /// <param name="sDefaultValue">Value to return if option not found</param>
        /// <returns>Value of the option</returns>
        /// <remarks>If sOption ends in "=" the argument will only be accepted if it starts with "sOption" plus "=".
        /// If sOption does not end with "=" there will be no delimiter searched for after sOption. <br />
        /// Example: options resultpath and resultpath1 and resultpath2 exist in the Args array. <br />
        /// GetOptionValue(Args, "resultpath", false, "",false) will return the value of option "resultpath",
        /// regardless of resultpath1 or resultpath2 since no "=" delimiter existed at the end of parameter sOption <br />
        /// GetOptionValue(Args, "resultpath=", false, "",false) will return the value of option "resultpath" only because
        /// the searched option, the "resultpath" option, did not fulfill the ParamStr() search-filter.
        /// </remarks>
        public static String GetOptionValue(String[] Args, String sOption, Boolean bCaseSensitive, String sDefaultValue, Boolean bAllowNextArgAsValue)
        {
            Char[] cSeps = { '=', ':' };
            Int32  sOptionSepIndex = -1;
            String sOptionName;
            String sResult;

            if (sOption.Length == 0)
                return sDefaultValue;

            if (bCaseSensitive == false)
                sOption = sOption.ToLowerInvariant();

            for (Int32 iIndex = 0; iIndex < Args.Length; iIndex++)
            {
                if (Args[iIndex].Length < sOption.Length + 1)
                    continue;

                String sTemp = Args[iIndex];

                if (sTemp[0] == '-')
                {
                    if (sTemp[1] == '-')
                        sTemp = sTemp.Substring(2);
                    else
                        sTemp = sTemp.Substring(1);
                }
                else
                    if (sTemp[0] == '/')
                        sTemp = sTemp.Substring(1);

                if (sTemp.Length > sOption.Length)
                    sOptionSepIndex = sTemp.IndexOfAny(cSeps, sOption.Length);				
                else 
                    sOptionSepIndex = -1;

                if (sOptionSepIndex >= 0)
                {
                    sOptionName = sTemp.Substring(0, sOptionSepIndex);
                    if (bCaseSensitive == false)
                        sOptionName = sOptionName.ToLowerInvariant();

                    if (sOptionName == sOption)
                    {
                        sResult = sTemp.Substring(sOptionSepIndex + 1);
                        Args[iIndex] = "";
                        return sResult;
                    }
                }
                else
                    if (bAllowNextArgAsValue == true)
                    {
                        if (bCaseSensitive == false)
                            sTemp = sTemp.ToLowerInvariant();

                        if (sTemp == sOption)
                        {
                            if (iIndex < Args.Length - 1)
                            {
                                sResult = Args[iIndex + 1];
                                Args[iIndex] = "";
                                Args[iIndex + 1] = "";
                                return sResult;
                            }
                            else
                                return sDefaultValue;
                        }
                    }
            }

            return sDefaultValue;
        }



        public static String GetOptionValue(String[] Args, String sOption, Boolean bCaseSensitive, String sDefaultValue)
        {
            return GetOptionValue(Args, sOption, bCaseSensitive, sDefaultValue, false);
        }



        public static String GetOptionValue(String[] Args, String sOption, Boolean bCaseSensitive)
        {
            return GetOptionValue(Args, sOption, bCaseSensitive, "", false);
        }



        public static String GetOptionValue(String[] Args, String sOption)
        {
            return GetOptionValue(Args, sOption, false, "", false);
        }

        #endregion



        #region Filename functions



        /// <summary>
        /// expand windows environment variables in file name
        /// </summary>
        /// <param name="sFileName">File name</param>
        /// <returns>File name with environment variables expanded</returns>
        public static String ExpandEnvVars(String sFileName)
        {
            sFileName = Environment.ExpandEnvironmentVariables(sFileName);

            // append some own useful env settings

            if (String.IsNullOrEmpty(Settings.Config.AppPath) == false)
            {
                sFileName = sFileName.Replace("%ETOOLZ_APPDIR%"      , Fnc.RemovePathSlash(Settings.Config.AppPath));
                sFileName = sFileName.Replace("%ETOOLZ_USERDATADIR%" , Fnc.RemovePathSlash(Settings.Config.UserDataPath));
                sFileName = sFileName.Replace("%ETOOLZ_LANGUAGEDIR%",  Settings.Config.AppPath + "Languages");
            }

            return sFileName;
        }



        /// <summary>
        /// Replace file name part with windows environment variable
        /// </summary>
        /// <param name="sFileName">File name</param>
        /// <param name="bUseUserDataDir">Substitute user data dir with "%ETOOLZ_USERDATADIR%"</param>
        /// <returns>File name with part replced by environment variables</returns>
        public static String UseAppEnvVars(String sFileName, Boolean bUseUserDataDir)
        {
            String sPath = "";

            sPath = Fnc.RemovePathSlash(Settings.Config.AppPath);
            if (String.IsNullOrEmpty(sPath) == false)
            {
                if (sFileName.StartsWith(sPath, StringComparison.InvariantCultureIgnoreCase))
                    sFileName = "%ETOOLZ_APPDIR%" + Fnc.StrMid(sFileName, sPath.Length);
            }

            if (bUseUserDataDir == true)
            {
                sPath = Fnc.RemovePathSlash(Settings.Config.UserDataPath);
                if (String.IsNullOrEmpty(sPath) == false)
                {
                    if (sFileName.StartsWith(sPath, StringComparison.InvariantCultureIgnoreCase))
                        sFileName = "%ETOOLZ_USERDATADIR%" + Fnc.StrMid(sFileName, sPath.Length);
                }
            }

            sPath = Environment.ExpandEnvironmentVariables("%APPDATA%");
            if (String.IsNullOrEmpty(sPath) == false)
            {
                if (sFileName.StartsWith(sPath, StringComparison.InvariantCultureIgnoreCase))
                    sFileName = "%APPDATA%" + Fnc.StrMid(sFileName, sPath.Length);
            }

            return sFileName;
        }



        /// <summary>
        /// Getting a filename out of a path, eg: C:\Dir\file.txt will be extracted "file.txt"
        /// </summary>
        /// <param name="sFileName">String with path</param>
        /// <returns>Filename without directories</returns>
        public static String GetFileName(String sFileName)
        {
            if (string.IsNullOrEmpty(sFileName)) return "";
            
            Int32 pPos = sFileName.LastIndexOf(Path.DirectorySeparatorChar);
            if (pPos < 0) return "";

            return Fnc.StrMid(sFileName, pPos + 1);
        }



        /// <summary>
        /// Getting a file extension out of a path, eg: C:\Dir\file.txt will be extracted "txt"
        /// </summary>
        /// <param name="sFileName">String with path</param>
        /// <returns>File extension</returns>
        public static String GetFileExt(String sFileName)
        {
            if (string.IsNullOrEmpty(sFileName)) return "";

            Int32 pPos = sFileName.LastIndexOf('.');
            if (pPos < 0) return "";

            return Fnc.StrMid(sFileName, pPos + 1);
        }



        /// <summary>
        /// Getting the pure path out of a path, eg: C:\Dir\file.txt will be extracted to "C:\Dir\", "C:" will be
        /// extracted to "".
        /// </summary>
        /// <param name="sFileName">String with path</param>
        /// <returns>Pure path</returns>
        public static String GetFilePath(String sFileName)
        {
            if (string.IsNullOrEmpty(sFileName)) return "";

            Int32 pPos = sFileName.LastIndexOf(Path.DirectorySeparatorChar);
            if (pPos < 0) return "";

            return Fnc.AddPathSlash(Fnc.StrLeft(sFileName, pPos));
        }



        /// <summary>
        /// Getting the whole path without a file, eg: C:\Dir\file.txt will be extracted to "C:\Dir",
        /// "C:" will be extracted to ""
        /// </summary>
        /// <param name="sFileName">String with path</param>
        /// <returns>Pure path</returns>
        public static String GetFileDir(String sFileName)
        {
            if (string.IsNullOrEmpty(sFileName)) return "";

            Int32 pPos = sFileName.LastIndexOf(Path.DirectorySeparatorChar);
            if (pPos < 0) return "";

            return Fnc.StrLeft(sFileName, pPos);
        }



        /// <summary>
        /// Getting a filename without extensions and without directories, eg: C:\Dir\file.txt will be
        /// extracted "file", C:\Dir\file will be extracted to file
        /// </summary>
        /// <param name="sFileName">String with path</param>
        /// <returns>Filename without directories and extensions</returns>
        public static String GetFileTitle(String sFileName)
        {
            String sFile = GetFileName(sFileName);
            String sExt = GetFileExt(sFileName);
            Int32 iLen = sFile.Length - (sExt.Length) - 1;
            if (iLen < 0) iLen = sFile.Length;

            return sFile.Substring(0, iLen);
        }

        #endregion



        #region String functions



        /// <summary>
        /// Replacing pascal function Copy(sString, 1, iLen)
        /// </summary>
        /// <param name="sString">String</param>
        /// <param name="iLength">Length of new String</param>
        /// <returns>Part of sText</returns>
        public static String StrLeft(String sString, Int32 iLength)
        {
            String sRes = "";

            if (sString == null) return sRes;
            if (iLength < 0) return sRes;

            if (iLength > sString.Length)
                iLength = sString.Length;

            return sString.Substring(0, iLength);
        }



        /// <summary>
        /// Replacing pascal function Copy(sString, pPos, iLen)
        /// </summary>
        /// <param name="sString">String</param>
        /// <param name="iStart">Startposition</param>
        /// <param name="iLength">Length of new String</param>
        /// <returns>Part of sText</returns>
        public static String StrMid(String sString, Int32 iStart, Int32 iLength)
        {
            String sRes = "";

            if (sString == null) return sRes;
            if (iStart > sString.Length) return sRes;
            if (iLength < 0) return sRes;

            if ((iStart + iLength) > sString.Length)
                iLength = sString.Length - iStart;

            return sString.Substring(iStart, iLength);
        }



        /// <summary>
        /// Replacing pascal function Copy(sString, pPos, Length(sString))
        /// </summary>
        /// <param name="sString">String</param>
        /// <param name="iStart">Startposition</param>
        /// <returns>Part of sText</returns>
        public static String StrMid(String sString, Int32 iStart)
        {
            if (sString == null) return "";
            if (iStart > sString.Length) return "";

            return sString.Substring(iStart, sString.Length - iStart);
        }



        /// <summary>
        /// Replacing pascal function copy(sString, Length(sString) - iLen)
        /// </summary>
        /// <param name="sString">String</param>
        /// <param name="iLength">Length of new String</param>
        /// <returns>Part of sText</returns>
        public static String StrRight(String sString, Int32 iLength)
        {
            String sRes = "";

            if (sString == null) return sRes;
            if (iLength < 0) return sRes;

            if (iLength > sString.Length)
                iLength = sString.Length;

            return sString.Substring(sString.Length - iLength);

        }



        /// <summary>
        /// Get part of String, eg: StrPart("AAA-BBB-CCC-DDD-EEE", "-", 2) will extract "BBB"
        /// </summary>
        /// <param name="sString">String</param>
        /// <param name="sDelim">Delimiter of parts</param>
        /// <param name="iPart">Number of Part</param>
        /// <returns>Part of sString</returns>
        public static String StrPart(String sString, String sDelim, Int32 iPart, StringSplitOptions SplitOption)
        {
            String[] saTemp = sString.Split(new String[] { sDelim }, iPart + 1, SplitOption);

            if (saTemp.Length >= iPart) 
                return saTemp[iPart - 1];
            else
                return "";
        }



        /// <summary>
        /// Get part of String, eg: StrPart("AAA-BBB-CCC-DDD-EEE", "-", 2) will extract "BBB"
        /// </summary>
        /// <param name="sString">String</param>
        /// <param name="sDelim">Delimiter of parts</param>
        /// <param name="iPart">Number of Part</param>
        /// <returns>Part of String</returns>
        public static String StrPart(String sString, String sDelim, Int32 iPart)
        {
            return StrPart(sString, sDelim, iPart, StringSplitOptions.None);
        }



        public static String StrReplaceNoCase(String sText, String sSearch, String sReplace)
        {
            Int32 p = Fnc.IndexOfString(sText, sSearch, 0, CultureInfo.InvariantCulture);

            if (p < 0) return sText;

            sText = sText.Remove(p, sSearch.Length);
            sText = sText.Insert(p, sReplace);

            return sText;
        }



        /// <summary>
        /// Searches a String in another String
        /// </summary>
        /// <param name="sText">String in which should be searched</param>
        /// <param name="sSearch">String that should be searched</param>
        /// <param name="iStart">Start position for search</param>
        /// <returns>
        /// Position where sSearch was found in sText
        /// </returns>
        public static Int32 IndexOfString(String sText, String sSearch, Int32 iStart)
        {

            // don't allow empty or null searching-texts, returns -1 if so
            if (sSearch == null) return -1;
            if (sSearch == "") return -1;
            if (iStart >= sText.Length) return -1;
            
            Int32 j = 0;
            Int32 k = 0;
            for (Int32 i = sText.IndexOf(sSearch[0], iStart); i > -1; i = sText.IndexOf(sSearch[0], i + 1))
            {
                // avoid problems with exceptions by wrong array sizes
                j = i + 1;
                for (k = 1; k < sSearch.Length; k++)
                {
                    if (j >= sText.Length) return -1;
                    if (!(sText[j] == sSearch[k])) break;
                    j++;
                }

                if (k == sSearch.Length) return i;
            }

            return -1;
        }



        /// <summary>
        /// Searches a String in another String
        /// </summary>
        /// <param name="sText">String in which should be searched</param>
        /// <param name="sSearch">String that should be searched</param>
        /// <returns>
        /// Position where sSearch was found in sText
        /// </returns>
        public static Int32 IndexOfString(String sText, String sSearch)
        {
            return IndexOfString(sText, sSearch, 0);
        }



        /// <summary>
        /// Simple case insensitive searching in String
        /// </summary>
        /// <param name="sText">String in which should be searched</param>
        /// <param name="sSearch">String that should be searched</param>
        /// <param name="iStart">Start position for search</param>
        /// <param name="ciCulture">used culture for keyword comparison</param>
        /// <returns>
        /// Position where sSearch was found in sText
        /// </returns>
        public static Int32 IndexOfString(String sText, String sSearch, Int32 iStart, CultureInfo ciCulture)
        {
            Int32 j = 0;
            Int32 k = 0;

            // don't allow empty or null searching-texts, returns -1 if so
            if (sSearch == null) return -1;
            if (sSearch == "") return -1;
            if (iStart >= sText.Length) return -1;

            sText = sText.ToLower(ciCulture);
            sSearch = sSearch.ToLower(ciCulture);

            for (Int32 i = sText.IndexOf(sSearch[0], iStart); i > -1; i = sText.IndexOf(sSearch[0], i + 1))
            {
                // avoid problems with exceptions by wrong array sizes
                j = i + 1;
                for (k = 1; k < sSearch.Length; k++)
                {
                    if (j >= sText.Length) return -1;
                    if (!(sText[j] == sSearch[k])) break;
                    j++;
                }
                if (k == sSearch.Length) return i;

            }

            return -1;
        }



        public static String AddPathSlash(String sPath)
        {
            if (string.IsNullOrEmpty(sPath)) return "";
            if (Fnc.StrRight(sPath, 1) != Path.DirectorySeparatorChar.ToString()) return sPath + Path.DirectorySeparatorChar;
            return sPath;
        }



        public static String RemovePathSlash(String sPath)
        {
            if (string.IsNullOrEmpty(sPath)) return "";
            if (Fnc.StrRight(sPath, 1) == Path.DirectorySeparatorChar.ToString()) return Fnc.StrLeft(sPath, sPath.Length - 1);
            return sPath;
        }

        #endregion



        #region IP / Hostname functions

        /// <summary>
        /// Check if a String contains an valid IP-Address
        /// </summary>
        /// <param name="sHostIP">IP-Address</param>
        /// <returns>	
        /// true if sHostIP is an IP-Address, otherwise false
        /// </returns>
        public static Boolean IsIPAddress(String sHostIP)
        {
            IPAddress rIP;
            
            if (IPAddress.TryParse(sHostIP, out rIP) == false) return false;
            
            return sHostIP == rIP.ToString();
        }



        /// <summary>
        /// Check if a String is a valid hostname
        /// </summary>
        /// <param name="sHostname">hostname</param>
        /// <param name="bCanContainPort">whether a port is allowed</param>
        /// <returns>	
        /// true if sHostname is a hostname, otherwise false
        /// </returns>
        public static bool IsHostname(String sHostname, Boolean bCanContainPort)
        {
            Uri uriResult;
            try
            {
                if (bCanContainPort)
                    uriResult = new Uri("http://user:pass@" + sHostname + "/");
                else
                    uriResult = new Uri("http://user:pass@" + sHostname + ":80/");
                return true;
            }
            catch
            {
                return false;
            }            
        }



        /// <summary>
        /// Check if a String is an valid URI
        /// </summary>
        /// <param name="sURI">URI</param>
        /// <returns>	
        /// true if sURI is an URI, otherwise false
        /// </returns>
        public static Boolean IsURI(String sURI)
        {
            try
            {
                new Uri(sURI);
                return true;
            }
            catch
            {
                return false;
            }
        }



        /// <summary>
        /// Check if a string is an valid Internet mailaddress
        /// </summary>
        /// <param name="sMailAddress">Mail address</param>
        /// <returns>	
        /// true if sMailAddress is a mail address, otherwise false
        /// </returns>
        public static Boolean IsMailAddress(String sMailAddress)
        {
            // implementation based on http://msdn.microsoft.com/en-gb/library/01escwtf.aspx
            return System.Text.RegularExpressions.Regex.IsMatch(sMailAddress, @"^[_a-z0-9-]+(\.[_a-z0-9-]+)*@[a-z0-9-]+(\.[a-z0-9-]+)*(\.[a-z]{2,6})$", RegexOptions.IgnoreCase);
        }



        /// <summary>
        /// Convert IP in a string ("192.168.0.1") in network byte order into a long
        /// </summary>
        /// <param name="sIPAddress">IP-Address-String to convert</param>
        /// <returns>Returns IP-Address as long or -1 if failed</returns>
        public static Int64 IPStrToLong(String sIPAddress)
        {
            Int64 iTempIP;

            IPAddress rIP;

            if (IPAddress.TryParse(sIPAddress, out rIP))
            {
                try
                {
                    Byte[] Tmp = rIP.GetAddressBytes();
                    iTempIP = (UInt32)((Tmp[0] << 24) + (Tmp[1] << 16) + (Tmp[2] << 8) + Tmp[3]);
                }
                catch
                {
                    iTempIP = -1;
                }
            }
            else
                return -1;

            return iTempIP;
        }



        /// <summary>
        /// Convert IP in a long in network byte order into a string ("192.168.0.1")
        /// </summary>
        /// <param name="iIPAddress">IP-Address as Long to convert</param>
        /// <returns>IP-Address as string</returns>
        public static String LongBEToIPStr(Int64 iIPAddress)
        {
            try
            {
                IPAddress ipaCurIP = new IPAddress(iIPAddress);
                return ipaCurIP.ToString();
            }
            catch
            {
                return "";
            }
        }



        /// <summary>
        /// Convert IP in a long in host byte order into a string ("192.168.0.1")
        /// </summary>
        /// <param name="iIPAddress">IP-Address as Long to convert</param>
        /// <returns>IP-Address as string</returns>
        public static String LongLEToIPStr(Int64 iIPAddress)
        {
            try
            {
                UInt32 Tmp1, Tmp2, Tmp3, Tmp4, Tmp5;

                Tmp5 = Convert.ToUInt32(iIPAddress);
                Tmp1 = Tmp5 >> 24;
                Tmp5 = Tmp5 - (Tmp1 << 24);
                Tmp2 = Tmp5 >> 16;
                Tmp5 = Tmp5 - (Tmp2 << 16);
                Tmp3 = Tmp5 >> 8;
                Tmp5 = Tmp5 - (Tmp3 << 8);
                Tmp4 = Tmp5;

                return Tmp1 + "." + Tmp2 + "." + Tmp3 + "." + Tmp4;
            }
            catch
            {
                return "";
            }
        }



        /// <summary>
        /// Convert IP in a string into the normal DNS reverse look-up format
        /// </summary>
        /// <param name="sIPAddress">IP in format 'xxx.xxx.xxx.xxx'</param>
        /// <returns>IP in format 'xxx.xxx.xxx.xxx.in-addr.arpa'</returns>
        public static String IPStrToInAddrArpaName(String sIPAddress)
        {
            String[] Tmp = sIPAddress.Split(new Char[] { '.' }, 5, StringSplitOptions.RemoveEmptyEntries);

            if (Tmp.Length != 4) return "";
            return Tmp[3] + "." + Tmp[2] + "." + Tmp[1] + "." + Tmp[0] + ".in-addr.arpa";
        }



        /// <summary>
        /// Check if an IP-Address is in LAN-space
        /// </summary>
        /// <param name="sIPAddress">IP in format 'xxx.xxx.xxx.xxx'</param>
        /// <returns>True if IP is in LAN-space</returns>
        public static Boolean IsLocalIPAddress(String sIPAddress)
        {
            if (Fnc.IsIPAddress(sIPAddress) == false) return false;

            //  0.0.0.0 - 0.255.255.255  : "This" Network                     [RFC3330]
            if (Fnc.IsIPAddressInRange(sIPAddress, "0.0.0.0", "0.255.255.255") == true)     return true;

            //  10.0.0.0 - 10.255.255.255: Private Use                        [RFC1918]
            if (Fnc.IsIPAddressInRange(sIPAddress, "10.0.0.0", "10.255.255.255") == true)   return true;

            // 127.0.0.0 - 127.255.255.255 : Host Loop-back                   [RFC1700]
            if (Fnc.IsIPAddressInRange(sIPAddress, "127.0.0.0", "127.255.255.255") == true) return true;

            //  169.254.0.0 - 169.254.255.255: Host Autoconfiguration Dynamic [RFC3330]
            if (Fnc.IsIPAddressInRange(sIPAddress, "169.254.0.0", "169.254.255.255") == true) return true;
            
            //  172.16.0.0 - 172.31.255.255: Private Use                      [RFC1918]
            if (Fnc.IsIPAddressInRange(sIPAddress, "172.16.0.0", "172.31.255.255") == true) return true;

            //  192.0.2.0 - 192.0.2.255: Test-Net (Assigned TLA Prefixes)     [RFC3330-IANASR]
            if (Fnc.IsIPAddressInRange(sIPAddress, "192.0.2.0", "192.0.2.255") == true)     return true;

            //  192.168.0.0 - 192.168.255.255: Private Use                    [RFC1918]
            if (Fnc.IsIPAddressInRange(sIPAddress, "192.168.0.0", "192.168.255.255") == true) return true;

            // 223.255.255.0/24   Fully Reserved                  [RFC5735]
            if (Fnc.IsIPAddressInRange(sIPAddress, "223.255.255.0", "223.255.255.255") == true) return true;

            //  255.255.255.0 - 255.255.255.255: Reserved
            if (Fnc.IsIPAddressInRange(sIPAddress, "255.255.255.0", "255.255.255.255") == true) return true;

            return false;
        }



        /// <summary>
        /// Check if an IP-Address is between two special IP-Addresses
        /// </summary>
        /// <param name="sIPAddress">IP in format 'xxx.xxx.xxx.xxx'</param>
        /// <param name="sIPRangeStart">IP-Start in format 'xxx.xxx.xxx.xxx'</param>
        /// <param name="sIPRangeEnd">IP-End in format 'xxx.xxx.xxx.xxx'</param>
        /// <returns>True if IP is in special IP-Range</returns>
        public static Boolean IsIPAddressInRange(String sIPAddress, String sIPRangeStart, String sIPRangeEnd)
        {
            Int64 iIPAddress    = Fnc.IPStrToLong(sIPAddress);
            Int64 iIPRangeStart = Fnc.IPStrToLong(sIPRangeStart);
            Int64 iIPRangeEnd   = Fnc.IPStrToLong(sIPRangeEnd);

            if (iIPAddress == -1)    return false;
            if (iIPRangeStart == -1) return false;
            if (iIPRangeEnd == -1)   return false;

            if (iIPAddress < iIPRangeStart) return false;
            if (iIPAddress > iIPRangeEnd)   return false;

            return true;
        }



        /// <summary>
        /// Extract the domain from a hostname, e.g. mail.domain.example -> domain.example
        /// </summary>
        /// <param name="sHostName">Hostname eg: mail.domain.example</param>
        /// <returns>Domain eg: domain.example</returns>
        public static String ExtractDomain(String sHostName)
        {
            String sDomain1 = "";
            String sDomain2 = "";

            String[] saElements = sHostName.Split(new Char[] { '.' });
            Array.Reverse(saElements);

            if (saElements.Length < 2) return "";
            if (saElements.Length == 2)
                return saElements[1] + "." + saElements[0];

            sDomain1 = saElements[1] + "." + saElements[0];
            sDomain2 = saElements[2] + "." + saElements[1] + "." + saElements[0];
            if (priv_SLD.Contains(sDomain1) == true) return sDomain2;

            return sDomain1;
        }



        /// <summary>
        /// Extract the TLD from a hostname, e.g. mail.domain.example -> example
        /// </summary>
        /// <param name="sHostName">Hostname</param>
        /// <returns>TLD</returns>
        public static String ExtractTLD(String sHostName)
        {
            Int32 pPos = sHostName.LastIndexOf('.');
            if (pPos < 0)  return "";
            return sHostName.Substring(pPos + 1);
        }



        /// <summary>
        /// Extract and clean hostname and port from a string. For example: 192.168.1.1:8080 becomes 192.168.1.1 and 8080
        /// </summary>
        /// <param name="sHostAndPort">combination of host and post</param>
        /// <param name="sHost">extracted host</param>
        /// <param name="iPort">extracted port</param>
        /// <returns>true if extraction was possible, false on error</returns>
        public static Boolean SplitHostAndPort(String sHostAndPort, out String sHost, out Int32 iPort)
        {
            sHost = sHostAndPort.Trim();
            iPort = -1;
            try
            {
                String[] saTemp = sHostAndPort.Split(new Char[] { ':' }, 3, StringSplitOptions.RemoveEmptyEntries);
                if (saTemp.Length == 2)
                {
                    sHost = saTemp[0].Trim();
                    iPort = Convert.ToInt32(saTemp[1].Trim());
                    return true;
                }
            }
            catch
            {
            }
            return false;
        }



        /// <summary>
        /// Convert a string into IDN
        /// </summary>
        /// <param name="sHostOrDomainName">String to convert</param>
        /// <returns>IDN</returns>
        public static String StrToIDN(String sHostOrDomainName)
        {
            try
            {
                IdnMapping idmIdnMapping = new IdnMapping();
                return idmIdnMapping.GetAscii(sHostOrDomainName);
            }
            catch
            {
                return sHostOrDomainName;
            }
        }



        /// <summary>
        /// Convert an IDN into a String
        /// </summary>
        /// <param name="sIDN">IDN to convert</param>
        /// <returns>Normal text</returns>
        public static String StrFromIDN(String sIDN)
        {
            try
            {
                IdnMapping idmIdnMapping = new IdnMapping();
                return idmIdnMapping.GetUnicode(sIDN);
            }
            catch
            {
                return sIDN;
            }
        }



        /// <summary>
        /// Get hostname by hosts ip address
        /// </summary>
        /// <param name="sIPAddress">hosts ip address</param>
        /// <returns>
        /// hosts name, or empty string when failed (no name for this host or host does not exist)
        /// </returns>
        public static String GetHostNameByIP(String sIPAddress, Int32 iTimeout)
        {
            try
            {
                priv_DnsResolver.TimeOut = iTimeout;
                IPHostEntry rEntry = priv_DnsResolver.GetHostByAddress(sIPAddress);

                if (rEntry == null)
                    return Fnc.WinGetHostNameByIP(sIPAddress, iTimeout);
                if (rEntry.HostName == null)
                    return Fnc.WinGetHostNameByIP(sIPAddress, iTimeout);
                if (rEntry.HostName == sIPAddress)
                    return Fnc.WinGetHostNameByIP(sIPAddress, iTimeout);
                return rEntry.HostName;
            }
            catch
            {
                return Fnc.WinGetHostNameByIP(sIPAddress, iTimeout);
            }
        }



        /// <summary>
        /// Get hostname by hosts ip address
        /// </summary>
        /// <param name="sIPAddress">hosts ip address</param>
        /// <returns>
        /// hosts name, or empty string when failed (no name for this host or host does not exist)
        /// </returns>
        public static String GetHostNameByIP(String sIPAddress)
        {
            return GetHostNameByIP(sIPAddress, priv_DnsResolver.TimeOut);
        }



        /// <summary>
        /// Get IP address by hostname
        /// </summary>
        /// <param name="sHostName">hostname</param>
        /// <returns>
        /// IP address of first entry of hosts ip list, or empty string when failed (invalid hostname)
        /// </returns>
        public static String GetIPByHostName(String sHostName, Int32 iTimeout)
        {
            try
            {
                priv_DnsResolver.TimeOut = iTimeout;
                IPHostEntry rEntry = priv_DnsResolver.GetHostByName(sHostName);
                if (rEntry == null)
                    return Fnc.WinGetIPByHostName(sHostName, iTimeout);
                if (rEntry.AddressList.Length < 1)
                    return Fnc.WinGetIPByHostName(sHostName, iTimeout);
                return rEntry.AddressList[0].ToString();
            }
            catch
            {
                return Fnc.WinGetIPByHostName(sHostName, iTimeout);
            }
        }



        /// <summary>
        /// Get IP address by hostname
        /// </summary>
        /// <param name="sHostName">hostname</param>
        /// <returns>
        /// IP address of first entry of hosts ip list, or empty string when failed (invalid hostname)
        /// </returns>
        public static String GetIPByHostName(String sHostName)
        {
            return GetIPByHostName(sHostName, priv_DnsResolver.TimeOut);
        }



        /// <summary>
        /// Get IP address or hostname
        /// </summary>
        /// <param name="sHostnameOrIPAddress">hostname or IP address</param>
        /// <returns>
        /// IP address or hostname
        /// </returns>
        public static String ResolveHostOrIP(String sHostnameOrIPAddress)
        {
            if (Fnc.IsIPAddress(sHostnameOrIPAddress))
                return Fnc.GetHostNameByIP(sHostnameOrIPAddress);
            else
                return Fnc.GetIPByHostName(sHostnameOrIPAddress);
        }



        /// <summary>
        /// Get IP address information by hostname or IP address
        /// </summary>
        /// <param name="sHostnameOrIPAddress">hostname or IP address</param>
        /// <param name="iTimeout">timeout</param>
        /// <returns>
        /// IP list for this host
        /// </returns>
        public static IPHostEntry GetIPHostEntry(String sHostnameOrIPAddress, Int32 iTimeout)
        {
            return ResolveAsync(sHostnameOrIPAddress, iTimeout);
        }



        /// <summary>
        /// Get IP address information by hostname or IP address
        /// </summary>
        /// <param name="sHostnameOrIPAddress">Hostname or IP address</param>
        /// <returns>
        /// IP list for this host
        /// </returns>
        public static IPHostEntry GetIPHostEntry(String sHostnameOrIPAddress)
        {
            return GetIPHostEntry(sHostnameOrIPAddress, priv_DnsResolver.TimeOut);
        }



        /// <summary>
        /// Get hostname by hosts ip address using the win API
        /// </summary>
        /// <param name="sIPAddress">hosts ip address</param>
        /// <param name="iTimeout">timeout</param>
        /// <returns>
        /// hosts name, or empty string when failed (no name for this host or host does not exist)
        /// </returns>
        public static String WinGetHostNameByIP(String sIPAddress, Int32 iTimeout)
        {
            try
            {				
                IPHostEntry rEntry = Fnc.GetIPHostEntry(sIPAddress, iTimeout); 
              
                if (rEntry == null)
                    return "";
                if (rEntry.HostName == null)
                    return "";
                if (rEntry.HostName == sIPAddress)
                    return "";

                return rEntry.HostName;
            }
            catch
            {
                return "";
            }
        }



        /// <summary>
        /// Get IP address by hostname using the Windows API
        /// </summary>
        /// <param name="sHostName">hostname</param>
        /// <param name="iTimeout">timeout</param>
        /// <returns>
        /// IP address of first entry of hosts ip list, or empty string when failed
        /// (unknown hostname)
        /// </returns>
        public static String WinGetIPByHostName(String sHostName, Int32 iTimeout)
        {
            try
            {
                IPHostEntry rEntry = Fnc.GetIPHostEntry(sHostName, iTimeout);

                if (rEntry == null)
                    return "";
                if (rEntry.AddressList == null)
                    return "";
                if (rEntry.AddressList.Length < 1)
                    return "";
                return rEntry.AddressList[0].ToString();
            }
            catch
            {
                return "";
            }
        }



        private class GetHostEntryAsync_State
        {
            public Boolean ProcessDone = false;
            public IPHostEntry HostEntry = null;
        }



        private static IPHostEntry GetHostEntryAsync(String sHostOrIP, Int32 iTimeout)
        {
            Int32 iStartTick = Environment.TickCount;

            if (Fnc.IsIPAddress(sHostOrIP) == false)
                sHostOrIP = Fnc.StrToIDN(sHostOrIP);

            GetHostEntryAsync_State rState = new GetHostEntryAsync_State();

            Dns.BeginGetHostEntry(sHostOrIP, new AsyncCallback(GetHostEntryAsync_Callback), rState);

            while ((rState.ProcessDone == false) && ((iStartTick + iTimeout) > Environment.TickCount))
                Application.DoEvents();

            if ((rState.ProcessDone == false) || (rState.HostEntry == null))
                return null;

            rState.HostEntry.HostName = Fnc.StrFromIDN(rState.HostEntry.HostName);

            return rState.HostEntry;
        }



        private static void GetHostEntryAsync_Callback(IAsyncResult ar)
        {
            GetHostEntryAsync_State State = (GetHostEntryAsync_State) ar.AsyncState;

            try
            {
                State.HostEntry = Dns.EndGetHostEntry(ar);
            }
            catch
            {
                State.HostEntry = null;
            }

            State.ProcessDone = true;
        }



        private static IPHostEntry ResolveAsync(String sHostOrIP, Int32 iTimeout)
        {
            Int32 iStartTick = Environment.TickCount;

            if (Fnc.IsIPAddress(sHostOrIP) == false)
                sHostOrIP = Fnc.StrToIDN(sHostOrIP);

            GetHostEntryAsync_State rState = new GetHostEntryAsync_State();

            Dns.BeginResolve(sHostOrIP, new AsyncCallback(ResolveAsync_Callback), rState);

            while ((rState.ProcessDone == false) && ((iStartTick + iTimeout) > Environment.TickCount))
                Application.DoEvents();

            if ((rState.ProcessDone == false) || (rState.HostEntry == null))
                return null;

            rState.HostEntry.HostName = Fnc.StrFromIDN(rState.HostEntry.HostName);

            return rState.HostEntry;
        }



        private static void ResolveAsync_Callback(IAsyncResult ar)
        {
            GetHostEntryAsync_State State = (GetHostEntryAsync_State) ar.AsyncState;

            try
            {
                State.HostEntry = Dns.EndResolve(ar);
            }
            catch
            {
                State.HostEntry = null;
            }

            State.ProcessDone = true;
        }
        #endregion



        #region Misc functions

        /// <summary>
        /// Removes a possible ending CR [0x0D] or NL [0x0A] or Combination of both [0x0D, 0x0A] after
        /// a String
        /// </summary>
        /// <param name="sLines">String</param>
        /// <returns>Corrected String</returns>
        public static String RemoveLastLineEnding(String sLines)
        {
            if (string.IsNullOrEmpty(sLines)) return sLines;

            if (sLines.EndsWith("\r\n"))
                sLines = Fnc.StrLeft(sLines, sLines.Length - 2);
            else
            {
                if ((sLines.EndsWith("\n")) || (sLines.EndsWith("\r")))
                    sLines = Fnc.StrLeft(sLines, sLines.Length - 1);
            }

            return sLines;
        }



        /// <summary>
        /// Get focused control
        /// </summary>
        public static Control GetFocusedControl()
        {
            Control rActiveControl = null;

            foreach (Form fForm in Application.OpenForms)
                if (fForm.ContainsFocus) rActiveControl = fForm.ActiveControl;

            return rActiveControl;
        }



        /// <summary>
        /// Saves a text file.
        /// </summary>
        /// <param name="sFileName">Name of the file to store.</param>
        /// <param name="sText">Text to be stored.</param>
        /// <returns>True for success.</returns>
        public static bool SaveTextFile(string sFileName, string sText)
        {
            try
            {
                StreamWriter rStreamWriter =  new StreamWriter(sFileName, false, System.Text.Encoding.Default);
                rStreamWriter.Write(sText);
                rStreamWriter.Close();
                return true;
            }
            catch
            {
                return false;
            }
        }



        /// <summary>
        /// Convert a line of a CSV (comma separated value) file into an array of strings
        /// </summary>
        /// <param name="sLine">Line to convert</param>
        /// <param name="cDelimiter">Delimiter to use</param>
        /// <param name="cQuote">Quote character to use</param>
        /// <returns>Array of values</returns>
        public static String[] ParseCsvLine(String sLine, Char cDelimiter, Char cQuote, Int32 iMaxFields)
        {
            // prevent any screwup of the parser
            if (cDelimiter == cQuote) return new String[] { };

            List<String> slRetVal = new List<String>();
            StringBuilder sbCurVal = new StringBuilder();

            bool bQuoted = false;
            bool bFirstChar = true;
            int iCurIndex = 0;
            char cCurChar;
            int Length = sLine.Length;

            while (iCurIndex < Length)
            {
                cCurChar = sLine[iCurIndex];
                if (cCurChar == cQuote)
                {
                    // check for the escape code of the quote character and add one to sbCurVal
                    if (bQuoted && (iCurIndex + 1 < Length) && (sLine[iCurIndex + 1] == cQuote))
                    {
                        sbCurVal.Append(cCurChar);
                        iCurIndex += 2;
                    }
                    else
                    {
                        // end or start of quoting
                        if (bFirstChar)
                        {
                            bQuoted = true;
                            bFirstChar = false;
                        }
                        else
                        {
                            bQuoted = !bQuoted;
                        }
                        iCurIndex++;
                    }
                }
                else if ((cCurChar == cDelimiter) && (!bQuoted))
                {
                    // end of value
                    slRetVal.Add(sbCurVal.ToString());
                    if (slRetVal.Count >= iMaxFields) return slRetVal.ToArray();

                    sbCurVal.Length = 0;

                    bFirstChar = true;
                    iCurIndex++;
                }
                else
                {
                    // normal character
                    sbCurVal.Append(cCurChar);
                    bFirstChar = false;
                    iCurIndex++;
                }
            }

            // add remainder, a closed quoted empty value or last element if there was a terminating ,
            if ((sbCurVal.Length > 0) || bFirstChar || !bQuoted) slRetVal.Add(sbCurVal.ToString());

            return slRetVal.ToArray();
        }



        public static String[] ParseCsvLine(String sLine, Char cDelimiter, Char cQuote)
        {
            return ParseCsvLine(sLine, cDelimiter, cQuote, 999);
        }



        /// <summary>
        /// Convert time_t into DateTime
        /// </summary>
        /// <param name="uiValue">unix time-value</param>
        public static DateTime TimeTToDateTime(UInt32 uiValue)
        {
            DateTime dtUnixEpoche = new DateTime(1970, 1, 1);
            return dtUnixEpoche.AddSeconds(uiValue);
        }



        /// <summary>
        /// Loads the text from a file.
        /// </summary>
        /// <param name="sFileName">Name of the file to load.</param>
        /// <returns>Loaded text (empty if failed).</returns>
        public static String LoadTextFile(String sFileName)
        {
            return LoadTextFile(sFileName, System.Text.Encoding.Default);
        }



        /// <summary>
        /// Loads the text from a file.
        /// </summary>
        /// <param name="sFileName">Name of the file to load.</param>
        /// <returns>Loaded text (empty if failed).</returns>
        public static String LoadTextFile(String sFileName,Encoding encEncoding)
        {
            String sRetVal = "";
            
            if (File.Exists(sFileName) == false) return "";

            try
            {
                FileStream rFilestream = new FileStream(sFileName, FileMode.Open, FileAccess.Read, FileShare.Read | FileShare.Write | FileShare.Delete);
                StreamReader rStreamreader = new StreamReader(rFilestream, encEncoding, true);
                sRetVal = rStreamreader.ReadToEnd();
                rStreamreader.Close();
                rFilestream.Close();
                return sRetVal;
            }
            catch
            {
                return "";
            }
        }



        public static String LoadMailHeaderFromFile(String sFileName, Encoding encEncoding)
        {
            StringBuilder sbRetVal = new StringBuilder();
            String sTmpLine = " ";
            
            if (File.Exists(sFileName) == false) return "";

            try
            {
                FileStream rFilestream = new FileStream(sFileName, FileMode.Open, FileAccess.Read, FileShare.Read | FileShare.Write | FileShare.Delete);
                StreamReader rStreamreader = new StreamReader(rFilestream, encEncoding, true);

                try
                {
                    while (sTmpLine.Length > 0)
                    {
                        sTmpLine = rStreamreader.ReadLine();
                        if (sTmpLine.Length == 0) break;
                        sbRetVal.AppendLine(sTmpLine);
                    }
                }
                catch
                {
                }

                rStreamreader.Close();
                rFilestream.Close();
                return sbRetVal.ToString();
            }
            catch
            {
                return "";
            }
        }



        /// <summary>
        /// Replaces from each character in sFromChars with chToChar in sString
        /// </summary>
        /// <param name="sString">String to modify</param>
        /// <param name="sFromChars">String contains all chars to exchange in sString</param>
        /// <param name="chToChar">Character to set instead of chars in sFromChars</param>
        /// <returns>Modified string, eg: MultiCharReplace("Hallo", "ao", '_') returns "H_ll_"</returns>
        public static String MultiCharReplace(string sString, string sFromChars, char chToChar)
        {
            for (int i = 0; i < sFromChars.Length; i++)
            {
                sString = sString.Replace(sFromChars[i], chToChar);
            }
            return sString;
        }



        public static String DecodeQP(string sEncodedText, String sCharset)
        {
            sEncodedText = sEncodedText.Replace("=\r\n", "");

            // check for valid charset

            Encoding encEncoding;

            try
            {
                encEncoding = Encoding.GetEncoding(sCharset);
            }
            catch
            {
                encEncoding = Encoding.Default;
            }

            byte[] bSource      = Encoding.ASCII.GetBytes(sEncodedText);
            byte[] bDestination = new byte[bSource.Length];

            int iPtrSourceLast  = bSource.Length - 2;
            int iPtrDest        = 0;

            for (int i = 0; i < bSource.Length; i++)
            {
                if (bSource[i] == 61)
                {
                    if (i < iPtrSourceLast)
                    {
                        String sBuff = encEncoding.GetString(bSource, i + 1, 2);
                        try
                        {
                            bDestination[iPtrDest] = Convert.ToByte(sBuff, 16);
                            i += 2;
                        }
                        catch
                        {
                            bDestination[iPtrDest] = bSource[i];
                        }
                    }
                    else
                        bDestination[iPtrDest] = bSource[i];
                }
                else
                    bDestination[iPtrDest] = bSource[i];

                iPtrDest++;
            }

            return encEncoding.GetString(bDestination, 0, iPtrDest);
        }



        public static String DecodeBase64(string sData, String sCharset)
        {
            try
            {
                // check for valid charset

                Encoding encEncoding;

                try
                {
                    encEncoding = Encoding.GetEncoding(sCharset);
                }
                catch
                {
                    encEncoding = Encoding.Default;
                }

                Decoder dDecoder = encEncoding.GetDecoder();

                byte[] Decoded_Bytes = Convert.FromBase64String(sData);
                Int32 iCharCount = dDecoder.GetCharCount(Decoded_Bytes, 0, Decoded_Bytes.Length);
                Char[] chData = new char[iCharCount];

                dDecoder.GetChars(Decoded_Bytes, 0, Decoded_Bytes.Length, chData, 0);

                return new String(chData);
            }
            catch
            {
                return sData;
            }
        }



        /// <summary>
        /// Convert date from RFC2822 to normal DateTime structure
        /// </summary>
        /// <param name="sDateString">string with date and time in RFC2822 format</param>
        /// <param name="dtDefault">DateTime to return on error</param>
        /// <returns>converted date, or given default in case of an error</returns>
        public static DateTime Rfc2822DateToDateTimeUtc(String sDateString, DateTime dtDefault)
        {
            DateTime dtResult;

            String sDateNew = sDateString.Trim();

            try
            {
                // remove day of week
                if (Fnc.StrMid(sDateNew, 3, 1) == ",")
                    sDateNew = Fnc.StrMid(sDateNew, 4).TrimStart();

                Int32 pPos = sDateNew.LastIndexOf(" ");
                if (pPos < 1) return dtDefault;

                String sTmpDate = Fnc.StrLeft(sDateNew, pPos).TrimEnd();
                String sTmpTimeZone = Fnc.StrMid(sDateNew, pPos + 1).TrimStart();
                if (sTmpTimeZone.StartsWith("(")) sTmpTimeZone = sTmpTimeZone.Remove(0, 1);
                if (sTmpTimeZone.EndsWith(")")) sTmpTimeZone = sTmpTimeZone.Remove(sTmpTimeZone.Length - 1, 1);

                dtResult = Convert.ToDateTime(sTmpDate);

                if (Regex.IsMatch(sTmpTimeZone, @"[+\-][\d]{4}") == true)
                {
                    try
                    {
                        Int16 iStdHrs   = Convert.ToInt16(sTmpTimeZone.Substring(1, 2));
                        Int16 iStdMin   = Convert.ToInt16(sTmpTimeZone.Substring(3, 2));

                        if (iStdHrs > 13) return dtDefault;
                        if (iStdMin > 59) return dtDefault;

                        // correct time based on the official time zone

                        if (sTmpTimeZone.Substring(0, 1) == "+")
                        {
                            dtResult = dtResult.AddHours(-iStdHrs);
                            dtResult = dtResult.AddMinutes(-iStdMin);
                        }
                        else if (sTmpTimeZone.Substring(0, 1) == "-")
                        {
                            dtResult = dtResult.AddHours(iStdHrs);
                            dtResult = dtResult.AddMinutes(iStdMin);
                        }
                        else
                            return dtDefault;
                    }
                    catch
                    {
                    }

                    return dtResult;
                }

                // hardcoded time zones according to RFC2822

                switch (sTmpTimeZone.ToUpper())
                {
                    // North America
                    case "A":   dtResult = dtResult.AddHours(1);   break;   // 1 hour short    (is this right? (1 hour added is shown in the mails, so non-rfc compliant tools might do it wrong)
                    case "B":   dtResult = dtResult.AddHours(2);   break;   // 2 hours short   (is this right? (1 hour added is shown in the mails, so non-rfc compliant tools might do it wrong)
                    case "C":   dtResult = dtResult.AddHours(3);   break;   // 3 hours short   (is this right? (1 hour added is shown in the mails, so non-rfc compliant tools might do it wrong)
                    case "D":   dtResult = dtResult.AddHours(4);   break;   // 4 hours short   (is this right? (1 hour added is shown in the mails, so non-rfc compliant tools might do it wrong)
                    case "E":   dtResult = dtResult.AddHours(5);   break;   // 5 hours short   (is this right? (1 hour added is shown in the mails, so non-rfc compliant tools might do it wrong)
                    case "F":   dtResult = dtResult.AddHours(6);   break;   // 6 hours short   (is this right? (1 hour added is shown in the mails, so non-rfc compliant tools might do it wrong)
                    case "G":   dtResult = dtResult.AddHours(7);   break;   // 7 hours short   (is this right? (1 hour added is shown in the mails, so non-rfc compliant tools might do it wrong)
                    case "H":   dtResult = dtResult.AddHours(8);   break;   // 8 hours short   (is this right? (1 hour added is shown in the mails, so non-rfc compliant tools might do it wrong)
                    case "I":   dtResult = dtResult.AddHours(9);   break;   // 9 hours short   (is this right? (1 hour added is shown in the mails, so non-rfc compliant tools might do it wrong)
                    case "K":   dtResult = dtResult.AddHours(10);  break;   // 10 hours short  (is this right? (1 hour added is shown in the mails, so non-rfc compliant tools might do it wrong)
                    case "L":   dtResult = dtResult.AddHours(11);  break;   // 11 hours short  (is this right? (1 hour added is shown in the mails, so non-rfc compliant tools might do it wrong)
                    case "M":   dtResult = dtResult.AddHours(12);  break;   // 12 hours short  (is this right? (1 hour added is shown in the mails, so non-rfc compliant tools might do it wrong)
                    case "N":   dtResult = dtResult.AddHours(-1);  break;   // 1 hour more     (is this right? (1 hour added is shown in the mails, so non-rfc compliant tools might do it wrong)
                    case "O":   dtResult = dtResult.AddHours(-2);  break;   // 2 hours more    (is this right? (1 hour added is shown in the mails, so non-rfc compliant tools might do it wrong)
                    case "P":   dtResult = dtResult.AddHours(-3);  break;   // 3 hours more    (is this right? (1 hour added is shown in the mails, so non-rfc compliant tools might do it wrong)
                    case "Q":   dtResult = dtResult.AddHours(-4);  break;   // 4 hours more    (is this right? (1 hour added is shown in the mails, so non-rfc compliant tools might do it wrong)
                    case "R":   dtResult = dtResult.AddHours(-5);  break;   // 5 hours more    (is this right? (1 hour added is shown in the mails, so non-rfc compliant tools might do it wrong)
                    case "S":   dtResult = dtResult.AddHours(-6);  break;   // 6 hours more    (is this right? (1 hour added is shown in the mails, so non-rfc compliant tools might do it wrong)
                    case "T":   dtResult = dtResult.AddHours(-7);  break;   // 7 hours more    (is this right? (1 hour added is shown in the mails, so non-rfc compliant tools might do it wrong)
                    case "U":   dtResult = dtResult.AddHours(-8);  break;   // 8 hours more    (is this right? (1 hour added is shown in the mails, so non-rfc compliant tools might do it wrong)
                    case "V":   dtResult = dtResult.AddHours(-9);  break;   // 9 hours more    (is this right? (1 hour added is shown in the mails, so non-rfc compliant tools might do it wrong)
                    case "W":   dtResult = dtResult.AddHours(-10); break;   // 10 hours more   (is this right? (1 hour added is shown in the mails, so non-rfc compliant tools might do it wrong)
                    case "X":   dtResult = dtResult.AddHours(-11); break;   // 11 hours more   (is this right? (1 hour added is shown in the mails, so non-rfc compliant tools might do it wrong)
                    case "Y":   dtResult = dtResult.AddHours(-12); break;   // 12 hours more   (is this right? (1 hour added is shown in the mails, so non-rfc compliant tools might do it wrong)
                    case "Z":   break;                              // no time zone            (is this right? (1 hour added is shown in the mails, so non-rfc compliant tools might do it wrong)

                    // North America
                    case "UT":  break;                              // Universal              ??? 
                    case "GMT": break;                              // Greenwich Mean         ???
                    case "UTC": break;                              // Universal Coordinated  ???

                    // Europe
                    case "BST": dtResult = dtResult.AddHours(-1); break;        // British Summer
                    case "CET": dtResult = dtResult.AddHours(-1); break;        // Central European Time
                    case "MET": dtResult = dtResult.AddHours(-1); break;        // Middle European Time
                    case "MEZ": dtResult = dtResult.AddHours(-1); break;        // Middle European Time
                    case "MEWT":dtResult = dtResult.AddHours(-1); break;        // Middle European Winter
                    case "SWT": dtResult = dtResult.AddHours(-1); break;        // Swedish Winter
                    case "FWT": dtResult = dtResult.AddHours(-1); break;        // French Winter

                    case "CEST":dtResult = dtResult.AddHours(-2); break;        // Central European Daylight
                    case "EET": dtResult = dtResult.AddHours(-2); break;        // Eastern Europe
                    case "MESZ":dtResult = dtResult.AddHours(-2); break;        // Middle Europe Daylight
                    case "MEST":dtResult = dtResult.AddHours(-2); break;        // Middle Europe Daylight
                    case "USZL":dtResult = dtResult.AddHours(-2); break;        // Ukraine Summer (UK)
                    case "FST": dtResult = dtResult.AddHours(-2); break;         // French Summer


                    // Asia
                    case "BA.T": dtResult = dtResult.AddHours(-3); break;       // Baluchistan Time
                    case "BT":   dtResult = dtResult.AddHours(-3); break;       // Baluchistan Time
                    case "USZ2": dtResult = dtResult.AddHours(-3); break;       // Russian (Kaliningrad)
                    case "IT":   dtResult = dtResult.AddHours(-3); dtResult = dtResult.AddMinutes(-30); break;

                    case "USZ3": dtResult = dtResult.AddHours(-4); break;       // Russian (Armenia,Azerbaijan)
                    case "USZ4": dtResult = dtResult.AddHours(-5); break;       // Russian (Ekaterinburg)
                    case "IST":  dtResult = dtResult.AddHours(-5); dtResult = dtResult.AddMinutes(-30); break;       // Indian Standard
                    case "USZ5": dtResult = dtResult.AddHours(-6); break;       // Russian (North Central Asia)
                    case "NST":  dtResult = dtResult.AddHours(-6); dtResult = dtResult.AddMinutes(-30); break;       // Nepal Standard

                    case "SST": dtResult = dtResult.AddHours(-7); break;        // South Sumatra
                    case "WAST":dtResult = dtResult.AddHours(-7); break;        // West Australian Standard
                    case "JT":  dtResult = dtResult.AddHours(-7); dtResult = dtResult.AddMinutes(-30); break;   // Java

                    case "CCT": dtResult = dtResult.AddHours(-8); break;        // China Coast
                    case "HST": dtResult = dtResult.AddHours(-8); break;        // Hong Kong Standard
                    case "USZ7":dtResult = dtResult.AddHours(-8); break;        // Russian (Krasnoyarsk)
                    case "WST": dtResult = dtResult.AddHours(-8); break;        // West Australian Standard
                    case "WADT":dtResult = dtResult.AddHours(-8); break;        // West Australian Daylight
                    case "WEST":dtResult = dtResult.AddHours(-8); break;        // Australian Western Standard
                                                                                // Asia/Pacific
                    case "KST": dtResult = dtResult.AddHours(-9); break;        // Korean Standard
                    case "USZ8":dtResult = dtResult.AddHours(-9); break;        // Russian (Irkutsk)
                    case "JST": dtResult = dtResult.AddHours(-9); break;        // Japan Standard
                    case "SAST":dtResult = dtResult.AddHours(-9); dtResult = dtResult.AddMinutes(-30); break;       // South Australian Standard


                    case "AEST": dtResult = dtResult.AddHours(-10); break;      // Australian Eastern Std
                    case "GST":  dtResult = dtResult.AddHours(-10); break;      // Guam Standard
                    case "USZ9": dtResult = dtResult.AddHours(-10); break;      // Russian (Yakutsk)

                    case "JDT":  dtResult = dtResult.AddHours(-10);  break;     // Japan Daylight
                    case "EAST": dtResult = dtResult.AddHours(-10); break;      // Australian Eastern Daylight

                    case "CADT": dtResult = dtResult.AddHours(-10); dtResult = dtResult.AddMinutes(-30); break;      // Central Australian Daylight
                    case "SADT": dtResult = dtResult.AddHours(-10); dtResult = dtResult.AddMinutes(-30); break;      // (Unknown timezone, but matches rest timezones)

                    case "USZ10":dtResult = dtResult.AddHours(-11); break;      // Russian (Vladivostok)
                    case "AEDT": dtResult = dtResult.AddHours(-11); break;      // Australian Eastern Daylight
                    case "NZT":  dtResult = dtResult.AddHours(-12); break;      // New Zealand

                    case "NZST": dtResult = dtResult.AddHours(-12); break;      // New Zealand Standard
                    case "IDLE": dtResult = dtResult.AddHours(-12); break;      // (Unknown timezone, but matches rest timezones)

                    case "NZDT": dtResult = dtResult.AddHours(-13);  break;     // New Zealand Daylight

                    // Middle East
                    case "WAT":  dtResult = dtResult.AddHours(1);  break;       // West Africa

                    // Canada
                    case "AT":   dtResult = dtResult.AddHours(2);  break;       // Azores
                    case "ADT":  dtResult = dtResult.AddHours(3);  break;       // Atlantic Daylight
                    case "BZT2": dtResult = dtResult.AddHours(3);  break;       //  Brazil Zone 2
                    case "AST":  dtResult = dtResult.AddHours(4);  break;       // Atlantic Standard
                    case "EDT":  dtResult = dtResult.AddHours(4);  break;       // Eastern Daylight
                    case "EWT":  dtResult = dtResult.AddHours(4);  break;       // E. Australian Winter
                    case "EST":  dtResult = dtResult.AddHours(5);  break;       // Eastern Standard
                    case "CDT":  dtResult = dtResult.AddHours(5);  break;       // Central Daylight
                    case "CWT":  dtResult = dtResult.AddHours(5);  break;       // Central Australian Winter
                    case "CST":  dtResult = dtResult.AddHours(6);  break;       // Central Standard
                    case "MDT":  dtResult = dtResult.AddHours(6);  break;       // Mountain Daylight
                    case "MWT":  dtResult = dtResult.AddHours(6);  break;       // Mexico West Time
                    case "MST":  dtResult = dtResult.AddHours(7);  break;       // Mountain Standard
                    case "PWT":  dtResult = dtResult.AddHours(7);  break;       // Philippines West Time
                    case "PDT":  dtResult = dtResult.AddHours(7);  break;       // Pacific Daylight
                    case "AHDT": dtResult = dtResult.AddHours(8);  break;       // Alaska Daylight
                                                                                // Canada
                    case "PST": dtResult = dtResult.AddHours(8); break;         // Pacific Standard
                    case "YST": dtResult = dtResult.AddHours(9); break;         // Yukon Standard

                    // North America
                    case "AKST": dtResult = dtResult.AddHours(9); break;      // Alaska
                    case "HDT":  dtResult = dtResult.AddHours(9); break;      // Hawaiian Daylight
                    case "AHST": dtResult = dtResult.AddHours(10); break;     // Alaska-Hawaii Standard

                    // USA & Canada
                    case "BDT": dtResult = dtResult.AddHours(10); break;      // Bering Daylight
                    case "CAT": dtResult = dtResult.AddHours(10); break;      // Central Alaska

                    // Brazil
                    case "BE.T":dtResult = dtResult.AddHours(11); break;      // Brazil Eastern

                    // USA
                    case "NT": dtResult = dtResult.AddHours(11); break;       // Nome
                    case "IDL":dtResult = dtResult.AddHours(12); break;       // Intl. Date Line West
                    case "IDLW": dtResult = dtResult.AddHours(12); break;     // Intl. Date Line West

                    default: return dtDefault;
                }
            }
            catch
            {
                return dtDefault;
            }

            return dtResult;
        }



        /// <summary>
        /// Like System.IO.Directory.GetFiles, but with better use of wildcards in the mask
        /// The mask is asked according to the Windows-Standards
        /// </summary>
        /// <param name="sPath">filepath to scan</param>
        /// <param name="sFileMask">mask of the files to find</param>
        /// <param name="soSearchOption">recursive scan or only scan the given path</param>
        /// <returns>String array of the filenames</returns>
        public static String[] GetFiles(String sPath, String sFileMask, SearchOption soSearchOption)
        {
            String[] saFiles = new String[] { };
            saFiles = Directory.GetFiles(sPath, sFileMask, soSearchOption);

            if (saFiles.Length == 0) return saFiles;

            // "bad" wildcarding in Directory.GetFiles, so we need to do a "subsearch"
            // first of all we'll replace the search string to a real regular expression
            sFileMask = Regex.Escape(sFileMask);            // quote dots, brackets, ...
            sFileMask = sFileMask.Replace(@"\*", @".*");    // * means all
            sFileMask = sFileMask.Replace(@"\?", @".?");    // ? means one char
            sFileMask = "^" + sFileMask + "$";              // define beginning

            Regex reFileMask = new Regex (sFileMask, RegexOptions.IgnoreCase | RegexOptions.Compiled | RegexOptions.CultureInvariant);

            ArrayList alFileList = new ArrayList();

            foreach (String sFile in saFiles)
            {
                if (reFileMask.IsMatch(Fnc.GetFileName(sFile)))
                    alFileList.Add(sFile);
            }

            return (String[]) alFileList.ToArray(typeof(System.String));
        }



        /// <summary>
        /// convert a string value to a signed integer
        /// </summary>
        /// <param name="sInteger">String to convert</param>
        /// <param name="iDefaultValue">Default value to return on errors</param>
        /// <param name="iMinValue">Minimum allowed value</param>
        /// <param name="iMaxValue">Maximum allowed value</param>
        public static Int32 StrToInt(String sInteger, Int32 iDefaultValue, Int32 iMinValue, Int32 iMaxValue)
        {
            Int32 iRetValue;

            // read value and check range
            try
            {
                iRetValue = Convert.ToInt32(sInteger);
                if (iRetValue < iMinValue) iRetValue = iDefaultValue;
                if (iRetValue > iMaxValue) iRetValue = iDefaultValue;
            }

            // exception - set value to default
            catch
            {
                iRetValue = iDefaultValue;
            }

            return iRetValue;
        }



        /// <summary>
        /// convert a signed 32bit string into an integer
        /// </summary>
        /// <param name="sInteger">Integer to convert</param>
        /// <param name="iDefaultValue">Default to return on error</param>
        public static Int32 StrToInt(String sInteger, Int32 iDefaultValue)
        {
            return StrToInt(sInteger, iDefaultValue, Int32.MinValue, Int32.MaxValue);
        }



        /// <summary>
        /// convert a signed integer into an integer
        /// </summary>
        /// <param name="sInteger">String to convert</param>
        public static Int32 StrToInt(String sInteger)
        {
            return StrToInt(sInteger, 0, Int32.MinValue, Int32.MaxValue);
        }

        #endregion

    }
}
