/*
 * Keeps the main window's shared helpers: an SNTP time check that fills the time labels, a whois
 * query loop that can follow referral servers, routing of a text to one tool tab, and the two-way
 * copy between the Settings object and the window's controls. ApplySettings pushes Settings into
 * the controls and AssignSettings reads the same controls back, so the two are kept in step
 * control by control. The toolbar tsMain is the shared state for picking tools: its checked
 * ToolStripButton is the current tool, and the lookup methods at the end find buttons by checked
 * state, Name or Tag. Long-running work calls Application.DoEvents and polls priv_CancelProcessing
 * so the user can stop it.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Net;
using System.Net.NetworkInformation;
using System.Resources;
using System.Drawing;
using System.Diagnostics;
using System.IO.Compression;
using eToolz.Properties;

namespace eToolz
{
    partial class formMain
    {
        /// <summary>
        /// Queries the SNTP server typed in cmbTimeServer and shows the offset between server and
        /// local clock; with bUpdateSystemTime set it also asks the client to set the system time.
        /// Results go into the labels and into priv_ServerTimeUTC and priv_ServerUpdateTime.
        /// </summary>
        private void ShowTimeInformation(bool bUpdateSystemTime)
        {
            // Resets both stored times and all result labels first, so every early return below
            // leaves MinValue and "---" rather than values from an earlier run.
            priv_ServerTimeUTC = DateTime.MinValue;
            priv_ServerUpdateTime = DateTime.MinValue;
            lblTimeServerTitle.Text = Lng.Str("Main.lblTimeServerTitle", "Serverzeit:");
            lblTimeServerUpdateTitle.Text = Lng.Str("Main.lblTimeServerUpdateTitle", "Letzte Aktualisierung des Zeitservers:");
            lblTimeServerLocal.Text = "---";
            lblTimeDifference.Text = "---";
            lblTimeServerUpdate.Text = "---";
            String sTimeServer = cmbTimeServer.Text.Trim();
            // An empty server name returns before BeginProcess, so there is no matching EndProcess
            // call for this case.
            if (sTimeServer == "") { cmbTimeServer.Focus(); return; }
            // The server is added to the recent list before it is contacted, so a server that then
            // fails is still kept in the list.
            HlpMain.AddToComboList(cmbTimeServer, sTimeServer, 999);
            try
            {
                // BeginProcess is paired with EndProcess in the finally block, so each return
                // inside this try still ends the process for btnTimeStart.
                BeginProcess(btnTimeStart, false);
                SNTPClient Client;
                try
                {
                    Client = new SNTPClient(cmbTimeServer.Text);
                    // The return value of Connect is only checked when the system time is to be
                    // set; for a plain lookup, the IsResponseValid test below decides instead.
                    Boolean bSuccess = Client.Connect(bUpdateSystemTime, Settings.Time.Timeout);
                    if ((bUpdateSystemTime == true) && (bSuccess == false))
                    {
                        lblTimeServerLocal.Text = Lng.Str("Main.lblTimeServerLocal.SysTimeNotSet", "Die Systemzeit konnte nicht gesetzt werden.");
                        return;
                    }
                }
                catch
                {
                    // Any exception from creating the client or connecting is reported as an
                    // unreachable server, whatever its cause.
                    lblTimeServerLocal.Text = Lng.Str("Main.lblTimeServerLocal.ServerNotReachable", "Der Zeitserver \"{0}\" konnte nicht erreicht werden.", cmbTimeServer.Text);
                    return;
                }
                if (Client.IsResponseValid() == true)
                {
                    priv_ServerTimeUTC = Client.TransmitTimestamp.ToUniversalTime();
                    priv_ServerUpdateTime = Client.ReferenceTimestamp;
                    // Positive when the server is ahead of the local clock, negative when it is
                    // behind, because the local UTC time is subtracted from the server's UTC time.
                    TimeSpan myTimeSpan = priv_ServerTimeUTC - DateTime.UtcNow;
                    // Rebuilding the span from its whole parts drops the milliseconds and
                    // truncates toward zero: 1.73 s shows as 00:00:01, and -2.4 s has Seconds -2,
                    // so it shows as -00:00:02.
                    myTimeSpan = new TimeSpan(myTimeSpan.Days, myTimeSpan.Hours, myTimeSpan.Minutes, myTimeSpan.Seconds);
                    lblTimeDifference.Text = myTimeSpan.ToString();
                    lblTimeServerTitle.Text = Lng.Str("Main.lblTimeServerTitle.Server", "Serverzeit von \"{0}\":", cmbTimeServer.Text);
                    lblTimeServerUpdateTitle.Text = Lng.Str("Main.lblTimeServerUpdateTitle.Server", "Letzte Aktualisierung des Zeitservers \"{0}\":", cmbTimeServer.Text);
                }
                else
                {
                    // Clears the server time again so an unusable response leaves no time behind.
                    priv_ServerTimeUTC = DateTime.MinValue;
                    lblTimeServerLocal.Text = Lng.Str("Main.lblTimeServerLocal.ResponseError", "Die Antwort des Zeitservers \"{0}\" konnte nicht verarbeitet werden.", cmbTimeServer.Text);
                    return;
                }
            }
            finally
            {
                EndProcess(btnTimeStart, null);
            }
        }

        /// <summary>
        /// The members are distinct powers of two, so they can be OR-combined into one request,
        /// with Default (zero) meaning no bits set.
        /// </summary>
        private enum EHostInfoRequest
        {
            Default = 0,
            TopLevelDomain = 1,
            Domainname = 2,
            IPInformation = 4,
            IPInformationRIR = 8
        }

        /// <summary>
        /// Holds what is known about one host or address. Strings start empty, the IP range bounds
        /// start at -1, and the assignment date starts at MinValue, so an unfilled field can be
        /// told apart from a real value.
        /// </summary>
        private class CHostInfo
        {
            public Boolean IsIPAddress ;
            public String IPAddress = "";
            public String Hostname = "";
            public String HostnameIDN = "";
            public String TopLevelDomain = "";
            public String Domainname = "";
            public String DomainnameIDN = "";
            public Int64 IpInfoFromIP = -1;
            public Int64 IpInfoToIP = -1;
            public String IpInfoWhois = "";
            public DateTime IpInfoAssigned = DateTime.MinValue;
            public String IpInfoCountryCode = "";
            public String IpInfoCountryCodeLong = "";
            public String IpInfoCountry = "";
        }

        /// <summary>
        /// Runs one whois query and, when redirection is on, follows referral servers up to a
        /// limit. It returns false only when WIR is null or a server can't be reached, and true
        /// after success, after cancellation, or when the redirect limit stops the chain. WIR is
        /// changed in place while referrals are followed, so the caller's record ends up pointing
        /// at the last referral server.
        /// </summary>
        private Boolean Whois_Query(EWhoisQueryType wqtQueryType, Whois.WhoisInfoRecord WIR, CHostInfo HI, int iTimeout, String sQuery)
        {
            Whois.WhoisResult WhoisResult;
            int iCount = 0;
            int iMaxRedirects;
            String sQueryTemplate, sWhoisEncoding;
            // The checkbox states are read once, so toggling them while DoEvents runs inside the
            // loop doesn't change a query already in progress.
            Boolean bChkWhoisFormat = chkWhoisFormat.Checked;
            Boolean bChkWhoisRedirect = chkWhoisRedirect.Checked;
            Whois.WhoisInfoRecord WirRedirect;
            // Domain and network queries each use their own redirect limit; any other type uses
            // the larger of the two, e.g. limits 3 and 5 give 5.
            switch (wqtQueryType)
            {
                case EWhoisQueryType.Domain: iMaxRedirects = Settings.Whois.MaxRedirectDomain; break;
                case EWhoisQueryType.Network: iMaxRedirects = Settings.Whois.MaxRedirectNetwork; break;
                default:
                    if (Settings.Whois.MaxRedirectDomain > Settings.Whois.MaxRedirectNetwork)
                    {
                        iMaxRedirects = Settings.Whois.MaxRedirectDomain;
                    }
                    else
                    {
                        iMaxRedirects = Settings.Whois.MaxRedirectNetwork;
                    }
                    break;
            }
            do
            {
                // WIR is never reassigned in the loop, so this test can only fail on the first
                // pass.
                if (WIR == null) { return false; }
                // DoEvents lets a cancel click be processed; cancellation returns true, so the
                // caller doesn't treat it as a failure.
                Application.DoEvents(); if (priv_CancelProcessing == true) { return true; }
                sQueryTemplate = WIR.QueryTemplate;
                // Fills the server's query template. For example, the template "={QUERYIDN}" with
                // "example.com" gives "=example.com", and an empty template falls back to the bare
                // IDN domain name.
                if (wqtQueryType == EWhoisQueryType.Domain)
                {
                    sQueryTemplate = sQueryTemplate.Replace("{QUERYIDN}", HI.DomainnameIDN);
                    sQueryTemplate = sQueryTemplate.Replace("{QUERY}", HI.Domainname);
                    if (sQueryTemplate == "") { sQueryTemplate = HI.DomainnameIDN; }
                }
                else if (wqtQueryType == EWhoisQueryType.Network)
                {
                    sQueryTemplate = sQueryTemplate.Replace("{QUERYIDN}", HI.IPAddress);
                    sQueryTemplate = sQueryTemplate.Replace("{QUERY}", HI.IPAddress);
                    if (sQueryTemplate == "") { sQueryTemplate = HI.IPAddress; }
                }
                else 
                {
                    // Direct queries send the user's text unchanged and ignore the template.
                    sQueryTemplate = sQuery;
                }
                // Direct queries ignore the encoding stored in the record and always use the combo
                // box choice below.
                if (wqtQueryType == EWhoisQueryType.Direct)
                {
                    sWhoisEncoding = "";
                }
                else
                {
                    sWhoisEncoding = WIR.Encoding;
                }
                // With no encoding from the record, the combo box selection decides; an index that
                // matches no case, such as -1 when nothing is selected, falls back to UTF8.
                if (sWhoisEncoding == "")
                {
                    switch (cmbWhoisEncoding.SelectedIndex)
                    {
                        case (int)Fnc.EWhoisEncoding.ASCII: sWhoisEncoding = "ASCII"; break;
                        case (int)Fnc.EWhoisEncoding.ANSI: sWhoisEncoding = "ANSI"; break;
                        case (int)Fnc.EWhoisEncoding.UTF8: sWhoisEncoding = "UTF8"; break;
                        case (int)Fnc.EWhoisEncoding.UTF7: sWhoisEncoding = "UTF7"; break;
                        case (int)Fnc.EWhoisEncoding.UnicodeLittleEndian: sWhoisEncoding = "UNILE"; break;
                        case (int)Fnc.EWhoisEncoding.UnicodeBigEndian: sWhoisEncoding = "UNIBE"; break;
                        default: sWhoisEncoding = "UTF8"; break;
                    }
                }
                // The heading tells a first query (iCount 0) from a followed referral. The two
                // values for the {0} and {1} placeholders are passed as one argument, joined by a
                // (char)0 character.
                if (wqtQueryType == EWhoisQueryType.Domain)
                {
                    if (iCount == 0)
                    {
                        HlpMain.PrintRTFLine(rtfWhois, Lng.Str("Main.Report.Whois.DomainQuery.Start", "Domainanfrage für \"{0}\" bei \"{1}\":", HI.Domainname + (char)(0) + WIR.WhoisServer), Color.Purple);
                    }
                    else
                    {
                        HlpMain.PrintRTFLine(rtfWhois, "");
                        HlpMain.PrintRTFLine(rtfWhois, Lng.Str("Main.Report.Whois.DomainQuery.Redir", "Weitergeleitete Domainanfrage für \"{0}\" bei \"{1}\":", HI.Domainname + (char)(0) + WIR.WhoisServer), Color.Purple);
                    }
                }
                else if (wqtQueryType == EWhoisQueryType.Network)
                {
                    if (iCount == 0)
                    {
                        HlpMain.PrintRTFLine(rtfWhois, Lng.Str("Main.Report.Whois.NetworkQuery.Start", "Netzwerkanfrage für \"{0}\" bei \"{1}\":", HI.IPAddress + (char)(0) + WIR.WhoisServer), Color.Purple);
                    }
                    else
                    {
                        HlpMain.PrintRTFLine(rtfWhois, "");
                        HlpMain.PrintRTFLine(rtfWhois, Lng.Str("Main.Report.Whois.NetworkQuery.Redir", "Weitergeleitete Netzwerkanfrage für \"{0}\" bei \"{1}\":", HI.IPAddress + (char)(0) + WIR.WhoisServer), Color.Purple);
                    }
                }
                else
                {
                    if (iCount == 0)
                    {
                        HlpMain.PrintRTFLine(rtfWhois, Lng.Str("Main.Report.Whois.DirectQuery.Start", "Anfrage für \"{0}\" bei \"{1}\":", sQuery + (char)(0) + WIR.WhoisServer), Color.Purple);
                    }
                    else
                    {
                        HlpMain.PrintRTFLine(rtfWhois, "");
                        HlpMain.PrintRTFLine(rtfWhois, Lng.Str("Main.Report.Whois.DirectQuery.Redir", "Weitergeleitete Anfrage für \"{0}\" bei \"{1}\":", sQuery + (char)(0) + WIR.WhoisServer), Color.Purple);
                    }
                }
                HlpMain.PrintRTFLine(rtfWhois, "");
                // HI.DomainnameIDN is passed for every query type, including network and direct
                // queries.
                WhoisResult = Whois.GetWhois(WIR.WhoisServer, WIR.WhoisPort, iTimeout, sQueryTemplate, HI.DomainnameIDN, sWhoisEncoding);
                // A null result ends the whole chain, even in the middle of a redirect chain, and
                // the output printed so far stays in rtfWhois.
                if (WhoisResult == null)
                {
                    HlpMain.PrintRTFLine(rtfWhois, Lng.Str("Main.Report.Whois.ServerNotReachable", "Der Whois-Server \"{0}\" konnte nicht erreicht werden.", WIR.WhoisServer), Color.Firebrick);
                    return false;
                }
                // A second cancellation check after the network call, so a cancel during a slow
                // server stops before anything is printed.
                Application.DoEvents(); if (priv_CancelProcessing == true) { return true; }
                if (bChkWhoisFormat == true)
                {
                    HlpMain.PrintRTFLine(rtfWhois, WhoisResult.FormattedString, Color.Black);
                }
                else
                {
                    HlpMain.PrintRTFLine(rtfWhois, WhoisResult.OriginalString, Color.Black);
                }
                // The referral is reported whenever the server names one, even with redirection
                // off, so the user still sees where the answer points.
                if (WhoisResult.ReferralServer != "")
                {
                    HlpMain.PrintRTFLine(rtfWhois, "");
                    HlpMain.PrintRTFLine(rtfWhois, Lng.Str("Main.Report.Whois.Redirection", "Die Auskunft von \"{0}\" verweist auf den Whois-Server \"{1}\".", WIR.WhoisServer + (char)(0) + WhoisResult.ReferralServer), Color.Purple);
                }
                // Following a referral overwrites the record's server and port before the limit is
                // checked, so after a break WIR already holds a referral that was never queried.
                if ((bChkWhoisRedirect == true) && (WhoisResult.ReferralServer != ""))
                {
                    WIR.WhoisServer = WhoisResult.ReferralServer;
                    WIR.WhoisPort = WhoisResult.ReferralPort;
                    iCount++;
                    // With limit 2, the queries run at iCount 0, 1 and 2, and the third referral
                    // raises iCount to 3 and breaks, so at most limit + 1 queries are sent. With
                    // limit 0, a referral is printed but never followed.
                    if (iCount > iMaxRedirects)
                    {
                        break;
                    }
                    // If the referral server is a known one, its template and link are taken over.
                    // Its port replaces the referral port only when the referral gave 43, the
                    // standard whois port, and the known record uses a different one; e.g. 43 with
                    // a known 4343 becomes 4343, while a referral port of 4321 stays.
                    WirRedirect = Whois.GetWhoisInfoByServer(WIR.WhoisServer);
                    if (WirRedirect != null)
                    {
                        WIR.QueryTemplate = WirRedirect.QueryTemplate;
                        WIR.LinkURL = WirRedirect.LinkURL;
                        if ((WIR.WhoisPort == 43) && (WirRedirect.WhoisPort != 43))
                        {
                            WIR.WhoisPort = WirRedirect.WhoisPort;
                        }
                    }
                    else
                    {
                        // For an unknown server the template is cleared, so the next pass sends
                        // the bare domain name or IP address.
                        WIR.QueryTemplate = "";
                        WIR.LinkURL = "";
                    }
                }
            }
            while ((bChkWhoisRedirect == true) && (WhoisResult.ReferralServer != "" && iCount <= iMaxRedirects));
            return true;
        }

        /// <summary>
        /// Switches to the tool named by sTarget and puts the trimmed text into that tool's query
        /// box. It returns false, without switching tabs, for an unknown target or for text that
        /// the target doesn't accept.
        /// </summary>
        private Boolean SendStringToTool(String sString, String sTarget)
        {
            sString = sString.Trim();
            // The target is matched without regard to case, e.g. "whois" or " Whois " both select
            // WHOIS.
            sTarget = sTarget.Trim().ToUpperInvariant();
            // Checked after trimming, so text made only of whitespace is rejected.
            if (string.IsNullOrEmpty(sString)){ return false; }
            // Classification uses a lower-case copy, while the query box gets the text in its
            // original case.
            String sStringLower = sString.ToLowerInvariant();
            Boolean bIsIPAddress = Fnc.IsIPAddress(sStringLower);
            Boolean bIsHostname = Fnc.IsHostname(sStringLower, false);
            Boolean bIsHostnameIDN = Fnc.IsHostname(sStringLower, true);
            Boolean bIsURI = Fnc.IsURI(sStringLower);
            Boolean bIsMailAddress = Fnc.IsMailAddress(sStringLower);
            if (sTarget == "DNS")
            {
                if ((bIsIPAddress == false) && (bIsHostname == false)) { return false; }
                // tsbToolItem_Click is called directly to make the tool's tab current before its
                // query box is filled and focused.
                tsbToolItem_Click(tsbDNS, null);
                cmbDnsQuery.Text = sString;
                cmbDnsQuery.Focus();
            }
            else if (sTarget == "PING")
            {
                if ((bIsIPAddress == false) && (bIsHostname == false)) { return false; }
                tsbToolItem_Click(tsbPing, null);
                cmbPingQuery.Text = sString;
                cmbPingQuery.Focus();
            }
            else if (sTarget == "MULTIPING")
            {
                // Multiping accepts only an IP address, not a hostname.
                if ((bIsIPAddress == false) ) { return false; }
                tsbToolItem_Click(tsbMultiPing, null);
                cmbMultiPingQuery.Text = sString;
                cmbMultiPingQuery.Focus();
            }
            else if (sTarget == "TRACE")
            {
                if ((bIsIPAddress == false) && (bIsHostname == false)) { return false; }
                tsbToolItem_Click(tsbTrace, null);
                cmbTraceQuery.Text = sString;
                cmbTraceQuery.Focus();
            }
            else if (sTarget == "WHOIS")
            {
                if ((bIsIPAddress == false) && (bIsHostname == false)) { return false; }
                tsbToolItem_Click(tsbWhois, null);
                cmbWhoisQuery.Text = sString;
                cmbWhoisQuery.Focus();
            }
            else if (sTarget == "MAILCHECK")
            {
                if (bIsMailAddress == false) { return false; }
                tsbToolItem_Click(tsbMailCheck, null);
                cmbMailCheckQuery.Text = sString;
                cmbMailCheckQuery.Focus();
            }
            else if (sTarget == "HTTPHEAD")
            {
                if ((bIsURI == false) && (bIsHostnameIDN == false)) { return false; }
                if (sString.Contains("://") == false)
                {
                    sString = "http://" + sString;
                }
                tsbToolItem_Click(tsbHttpHead, null);
                cmbHttpHeadQuery.Text = sString;
                cmbHttpHeadQuery.Focus();
            }
            else if (sTarget == "LISTINFO")
            {
                // List info does no type check, so any non-empty text is accepted.
                tsbToolItem_Click(tsbListInfo, null);
                cmbListInfoQuery.Text = sString;
                cmbListInfoQuery.Focus();
            }
            else
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Loads Settings into the controls of every tool and clears each tool's output. The whole
        /// body runs in one try with an empty catch, so an exception at any step skips every later
        /// step and shows no message.
        /// </summary>
        private void ApplySettings()
        {
            try
            {
                // The DNS resolver is built from the settings and handed to Fnc before any tool is
                // set up.
                Heijden.DNS.Resolver DnsResolver = HlpMain.UpdateSettings_DnsResolver();
                Fnc.ConfigureDnsResolver(DnsResolver);

                lblTitle.Visible = Settings.View.ShowTitleBar;
                if (this.lblTitle.Visible == true)
                {
                    // With the title bar shown, the top padding is set equal to the bottom padding
                    // (bottom 6 gives top 6); with it hidden, the top padding is 0.
                    pnlMain.Padding = new Padding(pnlMain.Padding.Left, pnlMain.Padding.Bottom, pnlMain.Padding.Right, pnlMain.Padding.Bottom);
                }
                else
                {
                    pnlMain.Padding = new Padding(pnlMain.Padding.Left, 0, pnlMain.Padding.Right, pnlMain.Padding.Bottom);
                }
                if (Settings.View.ToolbarFlow == true)
                {
                    tsMain.LayoutStyle = ToolStripLayoutStyle.Flow;
                }
                else
                {
                    tsMain.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;
                }
                foreach (ToolStripItem item in tsMain.Items)
                {
                    // Only items of exactly type ToolStripButton are handled, so subclasses are
                    // skipped, as are buttons without a Tag. A Tag listed in HiddenToolbarTitles
                    // makes the button show its image only.
                    if (item.GetType() == typeof(ToolStripButton))
                    {
                        ToolStripButton tsbItem = (ToolStripButton)item;
                        if (tsbItem.Tag != null)
                        {
                            if (Settings.View.HiddenToolbarTitles.Contains(tsbItem.Tag.ToString()))
                            {
                                tsbItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
                            }
                            else
                            {
                                tsbItem.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
                            }
                        }
                    }
                }

                rtfDns.Clear();
                rtfDns.WordWrap = Settings.View.RtfWordWrap;
                rtfDns.Font = Settings.View.RtfFontDefault;
                // The recent-queries list replaces the combo box items. The saved query text is
                // set only when it is non-empty, so otherwise the box keeps its current text.
                cmbDnsQuery.Items.Clear(); cmbDnsQuery.Items.AddRange(Settings.DNS.RecentQueries.ToArray());
                chkDnsVerify.Checked = Settings.DNS.Verify;
                chkDnsResolve.Checked = Settings.DNS.Resolve;
                chkDnsDirect.Checked = Settings.DNS.Direct;
                chkDnsHostInfo.Checked = Settings.DNS.HostInfo;
                chkDnsDomainInfo.Checked = Settings.DNS.DomainInfo;
                if (string.IsNullOrEmpty(Settings.DNS.Query) == false) { cmbDnsQuery.Text = Settings.DNS.Query; }

                rtfPing.Clear();
                rtfPing.WordWrap = Settings.View.RtfWordWrap;
                rtfPing.Font = Settings.View.RtfFontDefault;
                cmbPingQuery.Items.Clear(); cmbPingQuery.Items.AddRange(Settings.Ping.RecentQueries.ToArray());
                // Assigning a Value outside the NumericUpDown's Minimum–Maximum range throws,
                // which ends ApplySettings at this point.
                nudPingCount.Value = Settings.Ping.Count;
                HlpMain.AssignTextToComboBox(cmbPingBytes, Settings.Ping.Bytes.ToString(), "32");
                HlpMain.AssignTextToComboBox(cmbPingTimeout, Settings.Ping.Timeout.ToString(), "3000");
                HlpMain.AssignTextToComboBox(cmbPingPause, Settings.Ping.Pause.ToString(), "200");
                if (string.IsNullOrEmpty(Settings.Ping.Query) == false) { cmbPingQuery.Text = Settings.Ping.Query; }

                lvMultiPing.Items.Clear();
                lvMultiPing.GridLines = Settings.MultiPing.ShowGridlines;
                colMultiPingIP.Width = Settings.MultiPing.ColWidthIP;
                colMultiPingStatus.Width = Settings.MultiPing.ColWidthStatus;
                colMultiPingResponseIP.Width = Settings.MultiPing.ColWidthResponseIP;
                colMultiPingResponseHost.Width = Settings.MultiPing.ColWidthResponseHost;
                colMultiPingTime.Width = Settings.MultiPing.ColWidthTime;
                cmbMultiPingQuery.Items.Clear(); cmbMultiPingQuery.Items.AddRange(Settings.MultiPing.RecentQueries.ToArray());
                HlpMain.AssignTextToComboBox(cmbMultiPingBytes, Settings.MultiPing.Bytes.ToString(), "32" );
                HlpMain.AssignTextToComboBox(cmbMultiPingTimeout, Settings.MultiPing.Timeout.ToString(), "3000" );
                chkMultiPingResolve.Checked = Settings.MultiPing.Resolve;
                if (string.IsNullOrEmpty(Settings.MultiPing.Query) == false) { cmbMultiPingQuery.Text = Settings.MultiPing.Query; }

                rtfTrace.Clear();
                rtfTrace.WordWrap = Settings.View.RtfWordWrap;
                rtfTrace.Font = Settings.View.RtfFontDefault;
                cmbTraceQuery.Items.Clear(); cmbTraceQuery.Items.AddRange(Settings.Trace.RecentQueries.ToArray());
                nudTraceMaxHops.Value = Settings.Trace.MaxHops;
                HlpMain.AssignTextToComboBox(cmbTraceTimeout, Settings.Trace.Timeout.ToString(), "3000");
                nudTraceMaxRetries.Value = Settings.Trace.MaxRetries;
                chkTraceResolve.Checked = Settings.Trace.Resolve;
                if (string.IsNullOrEmpty(Settings.Trace.Query) == false) { cmbTraceQuery.Text = Settings.Trace.Query; }

                rtfWhois.Clear();
                rtfWhois.WordWrap = Settings.View.RtfWordWrap;
                rtfWhois.Font = Settings.View.RtfFontDefault;
                cmbWhoisQuery.Items.Clear(); cmbWhoisQuery.Items.AddRange(Settings.Whois.RecentQueries.ToArray());
                cmbWhoisServer.Items.Clear(); cmbWhoisServer.Items.AddRange(Settings.Whois.RecentServers.ToArray());
                chkWhoisVerify.Checked = Settings.Whois.Verify;
                chkWhoisDirect.Checked = Settings.Whois.Direct;
                // The handler is called directly because setting Checked to the value it already
                // has raises no CheckedChanged event; this way the controls that depend on the
                // checkbox match the loaded value. It is called with null arguments, as are the
                // handlers at 455 and 476.
                chkWhoisDirect_CheckedChanged(null, null);
                chkWhoisFormat.Checked = Settings.Whois.Format;
                chkWhoisRedirect.Checked = Settings.Whois.Redirect;
                chkWhoisQueryDomain.Checked = Settings.Whois.QueryDomain;
                chkWhoisQueryNetwork.Checked = Settings.Whois.QueryNetwork;
                // Both domain and network flags are set before this handler runs once, so it sees
                // the final state of both boxes.
                chkWhoisQueryDomainNetwork_CheckedChanged(chkWhoisQueryDomain, null);
                // An index outside the item range throws, which skips all later steps, including
                // mail, HTTP, time, list and local settings.
                cmbWhoisEncoding.SelectedIndex = Settings.Whois.Encoding;
                if (string.IsNullOrEmpty(Settings.Whois.Query) == false) { cmbWhoisQuery.Text = Settings.Whois.Query; }
                if (string.IsNullOrEmpty(Settings.Whois.Server) == false) { cmbWhoisServer.Text = Settings.Whois.Server; }

                rtfMailCheck.Clear();
                rtfMailCheck.WordWrap = Settings.View.RtfWordWrap;
                rtfMailCheck.Font = Settings.View.RtfFontDefault;
                cmbMailCheckQuery.Items.Clear(); cmbMailCheckQuery.Items.AddRange(Settings.MailCheck.RecentQueries.ToArray());
                cmbMailCheckSender.Items.Clear(); cmbMailCheckSender.Items.AddRange(Settings.MailCheck.RecentSenders.ToArray());
                cmbMailCheckServer.Items.Clear(); cmbMailCheckServer.Items.AddRange(Settings.MailCheck.RecentServers.ToArray());
                chkMailCheckSendVRFY.Checked = Settings.MailCheck.SendVRFY;
                if (string.IsNullOrEmpty(Settings.MailCheck.Query) == false) { cmbMailCheckQuery.Text = Settings.MailCheck.Query; }
                if (string.IsNullOrEmpty(Settings.MailCheck.Sender) == false) { cmbMailCheckSender.Text = Settings.MailCheck.Sender; }
                if (string.IsNullOrEmpty(Settings.MailCheck.Server) == false) { cmbMailCheckServer.Text = Settings.MailCheck.Server; }

                rtfMailHead.Clear();
                rtfMailHead.WordWrap = Settings.View.RtfWordWrap;
                rtfMailHead.Font = Settings.View.RtfFontDefault;
                chkMailHeadResolve.Checked = Settings.MailHead.Resolve;
                if (string.IsNullOrEmpty(Settings.MailHead.Query) == false) { txtMailHeadQuery.Text = Settings.MailHead.Query; }

                rtfHttpHead.Clear();
                rtfHttpHead.WordWrap = Settings.View.RtfWordWrap;
                rtfHttpHead.Font = Settings.View.RtfFontDefault;
                cmbHttpHeadQuery.Items.Clear(); cmbHttpHeadQuery.Items.AddRange(Settings.HttpHead.RecentQueries.ToArray());
                HlpMain.AssignTextToComboBox(cmbHttpHeadCommand, Settings.HttpHead.Command, "GET" );
                cmbHttpHeadCommand_SelectedIndexChanged(null, null);
                chkHttpHeadRedirect.Checked = Settings.HttpHead.AutoRedirect;
                chkHttpHeadFullPage.Checked = Settings.HttpHead.ShowFullPage;
                if (string.IsNullOrEmpty(Settings.HttpHead.Query) == false) { cmbHttpHeadQuery.Text = Settings.HttpHead.Query; }

                cmbTimeServer.Items.Clear(); cmbTimeServer.Items.AddRange(Settings.Time.TimeServers.ToArray());
                // The time server list is filled first, then the saved current server is put into
                // the box.
                HlpMain.AssignTextToComboBox(cmbTimeServer, Settings.Time.Server);

                cmbListInfoQuery.Items.Clear(); cmbListInfoQuery.Items.AddRange(Settings.ListInfo.RecentQueries.ToArray());
                HlpMain.AssignTextToComboBox(cmbListInfoSource, Settings.ListInfo.RecentSource);
                chkListInfoCaseSensitive.Checked = Settings.ListInfo.CaseSensitive;
                chkListInfoWholeColumns.Checked = Settings.ListInfo.WholeColumns;
                lvListInfo.GridLines = Settings.ListInfo.ShowGridlines;
                if (string.IsNullOrEmpty(Settings.ListInfo.Query) == false) { cmbListInfoQuery.Text = Settings.ListInfo.Query; }

                rtfLocal.Clear();
                rtfLocal.WordWrap = Settings.View.RtfWordWrap;
                rtfLocal.Font = Settings.View.RtfFontDefault;
                chkLocalResolve.Checked = Settings.Local.Resolve;
                chkLocalExternal.Checked = Settings.Local.External;
                chkLocalAdapterInfo.Checked = Settings.Local.AdapterInfo;
                chkLocalAdapterInfo_CheckedChanged(null, null);
                chkLocalIPv4Stat.Checked = Settings.Local.IPv4Stat;
            }
            catch { }
        }

        /// <summary>
        /// Reads the controls back into Settings, mirroring ApplySettings. Convert.ToInt32 throws
        /// on combo text that isn't a number, and the empty catch then leaves every later setting
        /// unsaved.
        /// </summary>
        private void AssignSettings()
        {
            try
            {
                // The Tag text of the checked tool button, or "" when no button is checked or the
                // button has no Tag.
                Settings.Window.LastSelectedTool = GetCurrentToolTagText();

                Settings.View.ToolbarFlow = tsMain.LayoutStyle == ToolStripLayoutStyle.Flow;
                // The hidden-title list is rebuilt from scratch: each tagged button whose display
                // style is anything but ImageAndText counts as hidden.
                Settings.View.HiddenToolbarTitles.Clear();
                foreach (ToolStripItem item in tsMain.Items)
                {
                    if ((item.GetType() == typeof(ToolStripButton)) && (item.Tag != null))
                    {
                        if (item.DisplayStyle != ToolStripItemDisplayStyle.ImageAndText)
                        {
                            Settings.View.HiddenToolbarTitles.Add(item.Tag.ToString());
                        }
                    }
                }

                // Each recent list is cleared and refilled from the combo box items in their
                // current order; the foreach cast requires every item to be a String.
                Settings.DNS.RecentQueries.Clear(); foreach (String s in cmbDnsQuery.Items) { Settings.DNS.RecentQueries.Add(s); }
                Settings.DNS.Verify = chkDnsVerify.Checked;
                Settings.DNS.Resolve = chkDnsResolve.Checked;
                Settings.DNS.Direct = chkDnsDirect.Checked;
                Settings.DNS.HostInfo = chkDnsHostInfo.Checked;
                Settings.DNS.DomainInfo = chkDnsDomainInfo.Checked;

                Settings.Ping.RecentQueries.Clear(); foreach (String s in cmbPingQuery.Items) { Settings.Ping.RecentQueries.Add(s); }
                Settings.Ping.Count = (int)(nudPingCount.Value);
                Settings.Ping.Bytes = Convert.ToInt32(cmbPingBytes.Text);
                Settings.Ping.Timeout = Convert.ToInt32(cmbPingTimeout.Text);
                Settings.Ping.Pause = Convert.ToInt32(cmbPingPause.Text);

                Settings.MultiPing.RecentQueries.Clear(); foreach (String s in cmbMultiPingQuery.Items) { Settings.MultiPing.RecentQueries.Add(s); }
                Settings.MultiPing.Bytes = Convert.ToInt32(cmbMultiPingBytes.Text);
                Settings.MultiPing.Timeout = Convert.ToInt32(cmbMultiPingTimeout.Text); 
                Settings.MultiPing.Resolve = chkMultiPingResolve.Checked;
                Settings.MultiPing.ColWidthIP = colMultiPingIP.Width;
                Settings.MultiPing.ColWidthStatus = colMultiPingStatus.Width;
                Settings.MultiPing.ColWidthResponseIP = colMultiPingResponseIP.Width;
                Settings.MultiPing.ColWidthResponseHost = colMultiPingResponseHost.Width;
                Settings.MultiPing.ColWidthTime = colMultiPingTime.Width;

                Settings.Trace.RecentQueries.Clear(); foreach (String s in cmbTraceQuery.Items) { Settings.Trace.RecentQueries.Add(s); }
                Settings.Trace.MaxHops = (int)nudTraceMaxHops.Value;
                Settings.Trace.Timeout = Convert.ToInt32(cmbTraceTimeout.Text);
                Settings.Trace.MaxRetries = (int)nudTraceMaxRetries.Value;
                Settings.Trace.Resolve = chkTraceResolve.Checked;

                Settings.Whois.RecentQueries.Clear(); foreach (String s in cmbWhoisQuery.Items) { Settings.Whois.RecentQueries.Add(s); }
                Settings.Whois.RecentServers.Clear(); foreach (String s in cmbWhoisServer.Items) { Settings.Whois.RecentServers.Add(s); }
                Settings.Whois.Verify = chkWhoisVerify.Checked;
                Settings.Whois.Direct = chkWhoisDirect.Checked;
                Settings.Whois.Format = chkWhoisFormat.Checked;
                Settings.Whois.Redirect = chkWhoisRedirect.Checked;
                Settings.Whois.QueryDomain = chkWhoisQueryDomain.Checked;
                Settings.Whois.QueryNetwork = chkWhoisQueryNetwork.Checked;
                Settings.Whois.Encoding = cmbWhoisEncoding.SelectedIndex;

                Settings.MailCheck.RecentQueries.Clear(); foreach (String s in cmbMailCheckQuery.Items) { Settings.MailCheck.RecentQueries.Add(s); }
                Settings.MailCheck.RecentSenders.Clear(); foreach (String s in cmbMailCheckSender.Items) { Settings.MailCheck.RecentSenders.Add(s); }
                Settings.MailCheck.RecentServers.Clear(); foreach (String s in cmbMailCheckServer.Items) { Settings.MailCheck.RecentServers.Add(s); }
                Settings.MailCheck.SendVRFY = chkMailCheckSendVRFY.Checked;

                Settings.MailHead.Resolve = chkMailHeadResolve.Checked;

                Settings.HttpHead.RecentQueries.Clear(); foreach (String s in cmbHttpHeadQuery.Items) { Settings.HttpHead.RecentQueries.Add(s); }
                Settings.HttpHead.Command = cmbHttpHeadCommand.Text;
                Settings.HttpHead.AutoRedirect = chkHttpHeadRedirect.Checked;
                Settings.HttpHead.ShowFullPage = chkHttpHeadFullPage.Checked;

                Settings.Time.TimeServers.Clear(); foreach (String s in cmbTimeServer.Items) { Settings.Time.TimeServers.Add(s); }
                // Stores the text typed in the box, which may not be one of the listed servers.
                Settings.Time.Server = cmbTimeServer.Text;

                Settings.ListInfo.RecentQueries.Clear(); foreach (String s in cmbListInfoQuery.Items) { Settings.ListInfo.RecentQueries.Add(s); }
                Settings.ListInfo.RecentSource = cmbListInfoSource.Text;
                Settings.ListInfo.CaseSensitive = chkListInfoCaseSensitive.Checked;
                Settings.ListInfo.WholeColumns = chkListInfoWholeColumns.Checked;
                
                Settings.Local.Resolve = chkLocalResolve.Checked;
                Settings.Local.External = chkLocalExternal.Checked;
                Settings.Local.AdapterInfo = chkLocalAdapterInfo.Checked;
                Settings.Local.IPv4Stat = chkLocalIPv4Stat.Checked;
            }
            catch { }
        }

        /// <summary>
        /// Returns the first checked ToolStripButton in toolbar order, or null when none is
        /// checked; items of other types, including subclasses, are skipped.
        /// </summary>
        private ToolStripButton GetCurrentToolButton()
        {
            foreach (ToolStripItem item in tsMain.Items)
            {
                if (item.GetType() == typeof(ToolStripButton))
                {
                    ToolStripButton tsb = (ToolStripButton)item;
                    if (tsb.Checked == true)
                    {
                        return tsb;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Returns "" both when no tool is checked and when the checked button has no Tag, so a
        /// caller can't tell the two cases apart.
        /// </summary>
        private String GetCurrentToolTagText()
        {
            ToolStripButton tsb = GetCurrentToolButton();
            if (tsb == null) { return ""; }
            if (tsb.Tag == null) { return ""; }
            return tsb.Tag.ToString();
        }

        /// <summary>
        /// Returns the checked button's Name, or "" when no tool is checked.
        /// </summary>
        private String GetCurrentToolName()
        {
            ToolStripButton tsb = GetCurrentToolButton();
            if (tsb == null) { return ""; }
            return tsb.Name;
        }

        /// <summary>
        /// Returns the first button whose Name equals sName exactly, using an ordinal and
        /// case-sensitive comparison, or null when there is none.
        /// </summary>
        private ToolStripButton GetToolButtonByName(String sName)
        {
            foreach (ToolStripItem item in tsMain.Items)
            {
                if (item.GetType() == typeof(ToolStripButton))
                {
                    ToolStripButton tsb = (ToolStripButton)item;
                    if (tsb.Name == sName)
                    {
                        return tsb;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Matches a button's Tag text against sTag with an exact comparison; untagged buttons
        /// never match, and null is returned when no button matches.
        /// </summary>
        private ToolStripButton GetToolButtonByTag(String sTag)
        {
            foreach (ToolStripItem item in tsMain.Items)
            {
                if (item.GetType() == typeof(ToolStripButton))
                {
                    ToolStripButton tsb = (ToolStripButton)item;
                    if ((tsb.Tag != null) && (tsb.Tag.ToString() == sTag))
                    {
                        return tsb;
                    }
                }
            }
            return null;
        }
    }
}
