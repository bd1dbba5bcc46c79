/*
 * Keeps a shared list of WHOIS server records read from a tab-separated file, and queries a WHOIS
 * server over a socket. LoadWhoisInformation must run first: it fills the static list through
 * WhoisInformationLineProcessor, and the GetWhoisInfoBy lookups search that list and hand back
 * copies. GetWhois connects through SocketHandler, sends the query, reads until the server closes
 * the connection, and builds a raw view and a cleaned view of the reply. SetReferralServer then
 * scans the cleaned lines, using rules picked by the queried host name, for a server to ask next.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Text;


namespace eToolz
{
    class Whois
    {
        #region Public Classes

        /// <summary>
        /// Holds one reply in raw and cleaned form; ReferralServer stays empty when no referral is
        /// found, and ReferralPort then keeps its default of 43.
        /// </summary>
        public class WhoisResult
        {
            public string OriginalString = "";
            public string FormattedString = "";
            public List<string> OriginalLines = new List<string>();
            public List<string> FormattedLines = new List<string>();
            public string ReferralServer = "";
            public int ReferralPort = 43;
        }

        public class WhoisInfoRecord
        {
            /// <summary>
            /// Copies field by field; every field is a string or an int, so the copy shares nothing
            /// mutable with the stored record. A field added to the class must also be added here
            /// or it will read as its default on copies.
            /// </summary>
            public WhoisInfoRecord Clone()
            {
                WhoisInfoRecord X = new WhoisInfoRecord();
                X.TLD = this.TLD;
                X.TLDIDN = this.TLDIDN;
                X.Type = this.Type;
                X.Name = this.Name;
                X.Sponsor = this.Sponsor;
                X.LinkURL = this.LinkURL;
                X.WhoisServer = this.WhoisServer;
                X.WhoisPort = this.WhoisPort;
                X.QueryTemplate = this.QueryTemplate;
                X.Encoding = this.Encoding;
                return X;
            }
            public string TLD = "";
            public string TLDIDN = "";
            public string Type = "";
            public string Name = "";
            public string Sponsor = "";
            public string LinkURL = "";
            public string WhoisServer = "";
            /// <summary>
            /// Stays 43 when the server column carries no port that SplitHostAndPort can split off.
            /// </summary>
            public int WhoisPort = 43;
            public string QueryTemplate = "";
            /// <summary>
            /// Upper-cased name from the optional ninth column, later matched by
            /// GetEncodingByString; empty falls back to UTF8 there.
            /// </summary>
            public string Encoding = "";
        }

        #endregion


        #region Private Variables

        /// <summary>
        /// Shared by all callers; only the loader writes it, and the lookups only read it.
        /// </summary>
        private static List<WhoisInfoRecord> priv_WhoisInfoList = new List<WhoisInfoRecord>();

        #endregion


        #region Public Methods

        /// <summary>
        /// Returns 0 on NoError; otherwise the count of lines processed if above zero, else the
        /// negated error code, so an error with code 3 and no lines processed gives -3.
        /// </summary>
        public static long LoadWhoisInformation(string sFileName)
        {
            // Clearing first makes a reload replace the records rather than append; a failed load
            // keeps whatever lines were parsed before the failure.
            priv_WhoisInfoList.Clear();
            LineReader FPr = new LineReader();
            LineReader.FileProcessorResult FRes = FPr.FileProcessor(sFileName, Encoding.UTF8, true, WhoisInformationLineProcessor);
            if (FRes.ErrorCode == LineReader.FileProcessorErrorCode.NoError)
            {
                return 0;
            }
            if (FRes.LinesProcessed > 0)
            {
                return FRes.LinesProcessed;
            }
            return -(int)(FRes.ErrorCode);
        }

        /// <summary>
        /// Input is trimmed and compared exactly and case-sensitively; the first match wins, so
        /// with duplicate TLDs the earlier file line is used. A null argument throws at Trim.
        /// </summary>
        public static WhoisInfoRecord GetWhoisInfoByTLD(string sTLD)
        {
            sTLD = sTLD.Trim();
            if (String.IsNullOrEmpty(sTLD))
            {
                return null;
            }
            foreach (WhoisInfoRecord WIR in priv_WhoisInfoList)
            {
                if (WIR.TLD == sTLD)
                {
                    return WIR.Clone();
                }
            }
            return null;
        }

        /// <summary>
        /// Same search as GetWhoisInfoByTLD, but on the second column.
        /// </summary>
        public static WhoisInfoRecord GetWhoisInfoByTLDIDN(string sTLDIDN)
        {
            sTLDIDN = sTLDIDN.Trim();
            if (String.IsNullOrEmpty(sTLDIDN))
            {
                return null;
            }
            foreach (WhoisInfoRecord WIR in priv_WhoisInfoList)
            {
                if (WIR.TLDIDN == sTLDIDN)
                {
                    return WIR.Clone();
                }
            }
            return null;
        }

        /// <summary>
        /// Same search, on the server host without its port.
        /// </summary>
        public static WhoisInfoRecord GetWhoisInfoByServer(string sWhoisServer)
        {
            sWhoisServer = sWhoisServer.Trim();
            if (String.IsNullOrEmpty(sWhoisServer))
            {
                return null;
            }
            foreach (WhoisInfoRecord WIR in priv_WhoisInfoList)
            {
                if (WIR.WhoisServer == sWhoisServer)
                {
                    return WIR.Clone();
                }
            }
            return null;
        }

        /// <summary>
        /// Returns null when connecting or sending fails or anything throws. sQuery is sent as
        /// given; sDomain is used only for referral parsing.
        /// </summary>
        public static WhoisResult GetWhois(string sWhoisServer, int iWhoisPort, int iTimeout, string sQuery, string sDomain, string sEncoding)
        {
            try
            {
                bool IsSuccess;
                SocketHandler SH = new SocketHandler(GetEncodingByString(sEncoding));
                IsSuccess = SH.Connect(sWhoisServer, iWhoisPort, iTimeout);
                if (!IsSuccess)
                {
                    return null;
                }
                IsSuccess = SH.SendLine(sQuery);
                if (!IsSuccess)
                {
                    return null;
                }
                string sRecv = SH.ReceiveToDisconnect();
                SH.Disconnect();
                WhoisResult WR = new WhoisResult();
                // Only trailing whitespace and leading CR/LF are removed, so leading spaces of the
                // first line survive.
                WR.OriginalString = sRecv.TrimEnd().TrimStart(new char[] {'\r','\n'});
                StringBuilder SB = new StringBuilder();
                string sRecvLine;
                // Starting true drops blank lines at the top; afterwards a run of blank lines
                // shrinks to one, so "a","","","b" becomes "a","","b".
                bool PrevLineEmpty = true;
                // Splits on LF only; the CR left on CRLF lines is removed by the Trim below and
                // the TrimEnd for OriginalLines.
                string[] recvLines = sRecv.TrimEnd().Split(new char[] { '\n' });
                for (int i = 0; i < recvLines.Length; i++)
                {
                    sRecvLine = recvLines[i].Trim();
                    WR.OriginalLines.Add(recvLines[i].TrimEnd());
                    // Comment lines are left out of the cleaned view only and don't touch
                    // PrevLineEmpty, so blank lines on both sides of a comment still collapse to
                    // one.
                    if (sRecvLine.StartsWith("%") || sRecvLine.StartsWith("#") || sRecvLine.StartsWith(";"))
                    {
                        continue;
                    }
                    if (sRecvLine == "")
                    {
                        if (PrevLineEmpty)
                        {
                            continue;
                        }
                        else
                        {
                            PrevLineEmpty = true;
                        }
                    }
                    else
                    {
                        PrevLineEmpty = false;
                    }
                    WR.FormattedLines.Add(sRecvLine);
                    SB.AppendLine(sRecvLine);
                }
                WR.FormattedString = SB.ToString().Trim();
                // Falls back to the raw text when every line was a comment or blank.
                if (WR.FormattedString == "")
                {
                    WR.FormattedString = WR.OriginalString.Trim();
                }
                // Parses the cleaned lines, so a referral inside a comment line is never picked
                // up.
                SetReferralServer(sWhoisServer, sDomain, ref WR);
                return WR;
            }
            catch
            {
                return null;
            }
        }

        #endregion


        #region Private Methods

        /// <summary>
        /// Per-line callback for the loader: blank and '#' lines are accepted without a record, and
        /// false is returned for lines with fewer than eight tab fields or on any exception.
        /// </summary>
        private static bool WhoisInformationLineProcessor(string sLine, long iLineNumber)
        {
            if (sLine.Length == 0)
            {
                return true;
            }
            if (sLine.Length > 0)
            {
                // Removes the CR that CRLF files leave before the line is tested.
                if (sLine[sLine.Length - 1] == '\r')
                {
                    sLine = sLine.Remove(sLine.Length - 1);
                }
                if (sLine.Length == 0)
                {
                    return true;
                }
            }
            if (sLine[0] == '#')
            {
                return true;
            }
            try
            {
                // At most 10 parts: TLD, IDN TLD, type, name, sponsor, link, host with optional
                // port, query template and optional encoding; any tenth part is ignored.
                string[] sLine_Split = sLine.Split(new char[] { '\t' }, 10);
                if (sLine_Split.Length < 8)
                {
                    return false;
                }
                WhoisInfoRecord WIR = new WhoisInfoRecord();
                // The first three columns are stored untrimmed, so lookups must match their
                // spacing exactly.
                WIR.TLD = sLine_Split[0];
                WIR.TLDIDN = sLine_Split[1];
                WIR.Type = sLine_Split[2];
                WIR.Name = sLine_Split[3].Trim();
                WIR.Sponsor = sLine_Split[4].Trim();
                WIR.LinkURL = sLine_Split[5].Trim();
                string sWhoisServer;
                int iWhoisPort;
                bool bIsSplit;
                bIsSplit = Fnc.SplitHostAndPort(sLine_Split[6], out sWhoisServer, out iWhoisPort);
                WIR.WhoisServer = sWhoisServer;
                if (bIsSplit)
                {
                    WIR.WhoisPort = iWhoisPort;
                }
                WIR.QueryTemplate = sLine_Split[7];
                if (sLine_Split.Length >= 9)
                {
                    WIR.Encoding = sLine_Split[8].Trim().ToUpperInvariant();
                }
                priv_WhoisInfoList.Add(WIR);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Lines are lower-cased before matching and the first hit ends the scan. Each prefix is
        /// cut by its length, for example "whois server:" is 13 characters, so "Whois Server:
        /// whois.example.com" yields "whois.example.com".
        /// </summary>
        private static void SetReferralServer(string sWhoisServer, string sDomain, ref WhoisResult WR)
        {
            string sWhoisLine;
            string sReferralServer = "";
            bool IsInternic = (sWhoisServer == "whois.internic.net");
            bool IsIana = (sWhoisServer == "whois.iana.org");
            bool IsApnic = (sWhoisServer == "whois.apnic.net");
            bool IsArin = (sWhoisServer == "whois.arin.net");
            bool IsDomain = false;
            for (int i = 0; i < WR.FormattedLines.Count; i++)
            {
                sWhoisLine = WR.FormattedLines[i].Trim().ToLowerInvariant();
                if (IsInternic)
                {
                    // sDomain must already be lower case, since it is compared with the
                    // lower-cased line; until that domain line is seen, server lines are ignored.
                    if (sWhoisLine == ("domain name: " + sDomain))
                    {
                        IsDomain = true;
                    }
                    if (!IsDomain || !sWhoisLine.StartsWith("whois server:"))
                    {
                        continue;
                    }
                    sReferralServer = sWhoisLine.Substring(13).Trim().ToLowerInvariant();
                    break;
                }
                else if (IsIana)
                {
                    if (!sWhoisLine.StartsWith("whois:"))
                    {
                        continue;
                    }
                    sReferralServer = sWhoisLine.Substring(6).Trim().ToLowerInvariant();
                    break;
                }
                else if (IsApnic)
                {
                    if (!sWhoisLine.StartsWith("remarks:"))
                    {
                        continue;
                    }
                    int iCommandIndex;
                    // The referral is whatever follows "command line:" on the remarks line.
                    iCommandIndex = sWhoisLine.IndexOf("command line:");
                    if (iCommandIndex == -1)
                    {
                        continue;
                    }
                    sReferralServer = sWhoisLine.Substring(iCommandIndex + 13).Trim().ToLowerInvariant();
                    break;
                }
                else if (IsArin)
                {
                    if (sWhoisLine.StartsWith("referralserver:"))
                    {
                        sReferralServer = sWhoisLine.Substring(15).Trim().ToLowerInvariant();
                        break;
                    }
                    else if (sWhoisLine.StartsWith("nettype:") && sWhoisLine.EndsWith("allocated to afrinic"))
                    {
                        sReferralServer = "whois.afrinic.net";
                        break;
                    }
                    else
                    {
                        continue;
                    }
                }
                else // General WHOIS Server
                {
                    if (!sWhoisLine.StartsWith("whois server:"))
                    {
                        continue;
                    }
                    sReferralServer = sWhoisLine.Substring(13).Trim().ToLowerInvariant();
                    break;
                }
            }
            if (sReferralServer != "")
            {
                if (sReferralServer.StartsWith("whois://"))
                {
                    sReferralServer = sReferralServer.Remove(0, 8);
                    if (!Fnc.SplitHostAndPort(sReferralServer, out WR.ReferralServer, out WR.ReferralPort))
                    {
                        WR.ReferralPort = 43;
                    }
                }
                else if (sReferralServer.StartsWith("rwhois://"))
                {
                    sReferralServer = sReferralServer.Remove(0, 9);
                    if (!Fnc.SplitHostAndPort(sReferralServer, out WR.ReferralServer, out WR.ReferralPort))
                    {
                        WR.ReferralPort = 4321;
                    }
                }
                else
                {
                    if (!Fnc.SplitHostAndPort(sReferralServer, out WR.ReferralServer, out WR.ReferralPort))
                    {
                        WR.ReferralPort = 43;
                    }
                }
            }
        }

        /// <summary>
        /// Matching is case-sensitive against upper-case names, which the loader supplies; an empty
        /// or unknown name gives UTF8.
        /// </summary>
        private static Encoding GetEncodingByString(string sEncoding)
        {
            Encoding ConvEnc = Encoding.UTF8;
            if (sEncoding == "ASCII")
            {
                ConvEnc = Encoding.ASCII;
            }
            else if (sEncoding == "ANSI")
            {
                ConvEnc = Encoding.Default;
            }
            else if (sEncoding == "UTF8")
            {
                ConvEnc = Encoding.UTF8;
            }
            else if (sEncoding == "UTF7")
            {
                ConvEnc = Encoding.UTF7;
            }
            else if (sEncoding == "UNILE")
            {
                ConvEnc = Encoding.Unicode;
            }
            else if (sEncoding == "UNIBE")
            {
                ConvEnc = Encoding.BigEndianUnicode;
            }
            return ConvEnc;
        }

        #endregion
    }
}
