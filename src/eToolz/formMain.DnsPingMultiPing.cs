/*
 * Runs three network tools on the form: a DNS report, a single-target ping series and a ping sweep
 * over an address range, plus the context menu of the sweep list. The DNS and Ping handlers follow
 * the same pattern. They check input, record it in the recent list and call BeginProcess, then
 * write their report into a rich-text box and always reach EndProcess through a finally block.
 * Both poll the shared priv_CancelProcessing flag between network steps and return early when it
 * is set. Ping and the sweep share priv_PingAsync; the sweep builds one list row per address,
 * starts StartMultiPing, and lets MultiPing_OnFinished fill each row in as its result arrives.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Net;


namespace eToolz
{
    public partial class formMain : Form
    {
        #region Eventhandler for the DNS Tool

        /// <summary>
        /// Builds a DNS report for the entered host. PrintHostInformation runs first; then,
        /// depending on the checkboxes, A and PTR records for the host and NS, MX, TXT and SOA
        /// records for its domain are queried with one resolver. Each section is printed only when
        /// its record array is non-empty, and a section's header is followed by one numbered line
        /// per record.
        /// </summary>
        private void btnDnsStart_Click(object sender, EventArgs e)
        {
            // Parameter prüfen
            if (CheckCancelProcess(btnDnsStart)) return;
            // Trimmed and lowercased, so " Example.COM" and "example.com" give the same query and
            // the same recent-list entry.
            string sDns = cmbDnsQuery.Text.Trim().ToLowerInvariant();
            // Empty input only moves focus back. BeginProcess has not run yet, so no EndProcess is
            // needed on this path.
            if (sDns == "")
            {
                cmbDnsQuery.Focus();
                return;
            }

            // Stored before the lookup starts, so the entry stays in the list even if the lookup
            // later fails; the list length is capped by Settings.General.MaxRecentItems.
            HlpMain.AddToComboList(cmbDnsQuery, sDns, Settings.General.MaxRecentItems);

            // BeginProcess sits inside the try, so every later return (null host info, cancel
            // checks) and any exception still passes through EndProcess in the finally block.
            try
            {
                // Ablauf steuern
                BeginProcess(btnDnsStart, true, rtfDns);

                #region Ausführen
                // Cleared before PrintHostInformation, because that call already writes the first
                // part of the report into rtfDns.
                rtfDns.Clear();

                // Host-Information abfragen
                CHostInfo hiHostInfo = PrintHostInformation(sDns, chkDnsVerify.Checked, chkDnsDirect.Checked,
                                                            EHostInfoRequest.Domainname | EHostInfoRequest.TopLevelDomain | EHostInfoRequest.IPInformation | EHostInfoRequest.IPInformationRIR, rtfDns);
                // No host info means nothing to query; the return still runs the finally block.
                if (hiHostInfo == null) return;

                // sHost and sRecordValue are reused by every section below and are reset or
                // overwritten before each use.
                string sHost;
                string sHostIP;

                // DNS auflösen
                string sRecordValue = "";
                // One resolver instance, configured by HlpMain.UpdateSettings_DnsResolver, serves
                // all queries of this run.
                Heijden.DNS.Resolver dnsResolver = HlpMain.UpdateSettings_DnsResolver();
                Heijden.DNS.Response responseResult = null;

                // IP-Adressen der Hosts ermitteln
                if (chkDnsHostInfo.Checked)
                {
                    // The A lookup needs the IDN form of the hostname; when that is null or empty
                    // the section is skipped.
                    if (!string.IsNullOrEmpty(hiHostInfo.HostnameIDN))
                    {
                        sHost = "";
                        // Class IN query for IPv4 address records; RecordsA holds the answers.
                        responseResult = dnsResolver.Query(hiHostInfo.HostnameIDN, Heijden.DNS.QType.A, Heijden.DNS.QClass.IN);
                        if (responseResult.RecordsA.Length > 0)
                        {
                            HlpMain.PrintRTFLine(rtfDns, ""); // Leerzeile vor einem Abschnitt
                            HlpMain.PrintRTFLine(rtfDns, Lng.Str("Main.Report.DNS.IPAddress", "IP-Adressen (A):"), Color.Blue, FontStyle.Bold);
                            // Numbering starts at 1 and is left-padded to two characters, so 1
                            // becomes " 1" and 12 stays "12", keeping values aligned up to 99
                            // records.
                            for (int i = 0; i < responseResult.RecordsA.Length; i++)
                            {
                                sRecordValue = responseResult.RecordsA[i].Address.ToString();
                                // With chkDnsResolve set, a non-empty result of
                                // Fnc.ResolveHostOrIP is appended in parentheses; an empty result
                                // leaves the bare record value.
                                if (chkDnsResolve.Checked)
                                {
                                    sHost = Fnc.ResolveHostOrIP(responseResult.RecordsA[i].Address.ToString());
                                    if (sHost != "")
                                    {
                                        sRecordValue += " (" + sHost + ")";
                                    }
                                }
                                // Lng.Str fills {0} of the localized title with the padded number,
                                // and a trailing space separates it from the value.
                                string sOrdinalTitle = Lng.Str("Main.Report.DNS.IPAddress.Title", "  {0}. IP-Adresse:", (i + 1).ToString().PadLeft(2, ' ')) + " ";
                                HlpMain.PrintRTFPairLine(rtfDns, sOrdinalTitle, sRecordValue, Color.Navy, Color.Black);
                            }
                        }
                    }

                    // The PTR section depends only on a known IP address, not on the hostname.
                    if (!string.IsNullOrEmpty(hiHostInfo.IPAddress))
                    {
                        // Cancellation is checked before each network query; returning here still
                        // ends in EndProcess.
                        if (priv_CancelProcessing) return;
                        sHost = "";
                        // The PTR query is sent for the reverse-lookup name derived from the IP
                        // address string.
                        sHostIP = Fnc.IPStrToInAddrArpaName(hiHostInfo.IPAddress);
                        responseResult = dnsResolver.Query(sHostIP, Heijden.DNS.QType.PTR, Heijden.DNS.QClass.IN);
                        if (responseResult.RecordsPTR.Length > 0)
                        {
                            HlpMain.PrintRTFLine(rtfDns, ""); // Leerzeile vor einem Abschnitt
                            HlpMain.PrintRTFLine(rtfDns, Lng.Str("Main.Report.DNS.Hostname", "Hostnamen (PTR):"), Color.Blue, FontStyle.Bold);
                            for (int i = 0; i < responseResult.RecordsPTR.Length; i++)
                            {
                                // PTRDNAME is the hostname the reverse record points to.
                                sRecordValue = responseResult.RecordsPTR[i].PTRDNAME;
                                if (chkDnsResolve.Checked)
                                {
                                    sHost = Fnc.ResolveHostOrIP(responseResult.RecordsPTR[i].PTRDNAME);
                                    if (sHost != "")
                                    {
                                        sRecordValue += " (" + sHost + ")";
                                    }
                                }
                                string sOrdinalTitle = Lng.Str("Main.Report.DNS.Hostname.Title", "  {0}. Hostname:", (i + 1).ToString().PadLeft(2, ' ')) + " ";
                                HlpMain.PrintRTFPairLine(rtfDns, sOrdinalTitle, sRecordValue, Color.Navy, Color.Black);
                            }
                        }
                    }
                }

                // weitere DNS-Informationen
                if (chkDnsDomainInfo.Checked && !string.IsNullOrEmpty(hiHostInfo.DomainnameIDN))
                {
                    // Nameserver des Domains abfragen
                    if (priv_CancelProcessing) return;
                    sHost = "";
                    // Name server records of the domain; each NSDNAME can be resolved further like
                    // the A and PTR values.
                    responseResult = dnsResolver.Query(hiHostInfo.DomainnameIDN, Heijden.DNS.QType.NS, Heijden.DNS.QClass.IN);
                    if (responseResult.RecordsNS.Length > 0)
                    {
                        HlpMain.PrintRTFLine(rtfDns, ""); // Leerzeile vor einem Abschnitt
                        HlpMain.PrintRTFLine(rtfDns, Lng.Str("Main.Report.DNS.Nameserver", "Nameserver (NS):"), Color.Blue, FontStyle.Bold);
                        for (int i = 0; i < responseResult.RecordsNS.Length; i++)
                        {
                            sRecordValue = responseResult.RecordsNS[i].NSDNAME;
                            if (chkDnsResolve.Checked)
                            {
                                sHost = Fnc.ResolveHostOrIP(responseResult.RecordsNS[i].NSDNAME);
                                if (sHost != "")
                                {
                                    sRecordValue += " (" + sHost + ")";
                                }
                            }
                            string sOrdinalTitle = Lng.Str("Main.Report.DNS.Nameserver.Title", "  {0}. Nameserver:", (i + 1).ToString().PadLeft(2, ' ')) + " ";
                            HlpMain.PrintRTFPairLine(rtfDns, sOrdinalTitle, sRecordValue, Color.Navy, Color.Black);
                        }
                    }

                    // MX-Server des Domains abfragen
                    if (priv_CancelProcessing) return;
                    sHost = "";
                    // Mail-exchanger records of the domain, listed in the order the response
                    // returns them.
                    responseResult = dnsResolver.Query(hiHostInfo.DomainnameIDN, Heijden.DNS.QType.MX, Heijden.DNS.QClass.IN);
                    if (responseResult.RecordsMX.Length > 0)
                    {
                        HlpMain.PrintRTFLine(rtfDns, ""); // Leerzeile vor einem Abschnitt
                        HlpMain.PrintRTFLine(rtfDns, Lng.Str("Main.Report.DNS.MXServer", "Mail-Exchange Server (MX):"), Color.Blue, FontStyle.Bold);
                        for (int i = 0; i < responseResult.RecordsMX.Length; i++)
                        {
                            sRecordValue = responseResult.RecordsMX[i].EXCHANGE;
                            if (chkDnsResolve.Checked)
                            {
                                sHost = Fnc.ResolveHostOrIP(responseResult.RecordsMX[i].EXCHANGE);
                                if (sHost != "")
                                {
                                    sRecordValue += " (" + sHost + ")";
                                }
                                // The preference is appended only when chkDnsResolve is checked,
                                // because this line sits inside that block; preference 10 adds ",
                                // Pref=10" with the default text.
                                sRecordValue += Lng.Str("Main.Report.DNS.MXServer.Pref", ", Pref={0}", responseResult.RecordsMX[i].PREFERENCE.ToString());
                            }
                            string sOrdinalTitle = Lng.Str("Main.Report.DNS.MXServer.Title", "  {0}. MX-Server:", (i + 1).ToString().PadLeft(2, ' ')) + " ";
                            HlpMain.PrintRTFPairLine(rtfDns, sOrdinalTitle, sRecordValue, Color.Navy, Color.Black);
                        }
                    }

                    // TXT-Einträge des Domains abfragen
                    if (priv_CancelProcessing) return;
                    // TXT values are printed as returned, without resolution, so sHost is not
                    // reset here.
                    responseResult = dnsResolver.Query(hiHostInfo.DomainnameIDN, Heijden.DNS.QType.TXT, Heijden.DNS.QClass.IN);
                    if (responseResult.RecordsTXT.Length > 0)
                    {
                        HlpMain.PrintRTFLine(rtfDns, ""); // Leerzeile vor einem Abschnitt
                        HlpMain.PrintRTFLine(rtfDns, Lng.Str("Main.Report.DNS.Text", "Text-Einträge (TXT):"), Color.Blue, FontStyle.Bold);
                        for (int i = 0; i < responseResult.RecordsTXT.Length; i++)
                        {
                            string sOrdinalTitle = Lng.Str("Main.Report.DNS.Text.Title", "  {0}. Text-Eintrag:", (i + 1).ToString().PadLeft(2, ' ')) + " ";
                            HlpMain.PrintRTFPairLine(rtfDns, sOrdinalTitle, responseResult.RecordsTXT[i].TXT, Color.Navy, Color.Black);
                        }
                    }

                    // SOA-Einträge des Domains abfragen
                    if (priv_CancelProcessing) return;
                    // SOA records are printed as an unnumbered block of labelled lines per record.
                    responseResult = dnsResolver.Query(hiHostInfo.DomainnameIDN, Heijden.DNS.QType.SOA, Heijden.DNS.QClass.IN);
                    if (responseResult.RecordsSOA.Length > 0)
                    {
                        HlpMain.PrintRTFLine(rtfDns, ""); // Leerzeile vor einem Abschnitt
                        HlpMain.PrintRTFLine(rtfDns, Lng.Str("Main.Report.DNS.SOA", "Start of Authority / Autoritätsursprung (SOA):"), Color.Blue, FontStyle.Bold);
                        for (int i = 0; i < responseResult.RecordsSOA.Length; i++)
                        {
                            // MNAME is the primary server of the zone and gets the same optional
                            // resolution as the other host names.
                            sRecordValue = responseResult.RecordsSOA[i].MNAME;
                            if (chkDnsResolve.Checked)
                            {
                                sHost = Fnc.ResolveHostOrIP(responseResult.RecordsSOA[i].MNAME);
                                if (sHost != "")
                                {
                                    sRecordValue += " (" + sHost + ")";
                                }
                            }
                            HlpMain.PrintRTFPairLine(rtfDns, Lng.Str("Main.Report.DNS.SOA.Server.Title", "  Servername:     "), sRecordValue, Color.Navy, Color.Black);

                            // RNAME is shown as is; the try block only tries to append a mail form
                            // of it.
                            sRecordValue = responseResult.RecordsSOA[i].RNAME;
                            try
                            {
                                sHost = Fnc.ExtractDomain(responseResult.RecordsSOA[i].RNAME);
                                // Any exception here, such as a negative Substring length or a
                                // null domain, is swallowed by the empty catch and leaves the
                                // plain RNAME.
                                sRecordValue = sRecordValue + " <mailto:" + responseResult.RecordsSOA[i].RNAME.Substring(0, responseResult.RecordsSOA[i].RNAME.Length - sHost.Length - 1) + "@" + sHost + ">";
                            }
                            catch
                            {
                            }
                            HlpMain.PrintRTFPairLine(rtfDns, Lng.Str("Main.Report.DNS.SOA.RName.Title", "  Kontaktadresse: "), sRecordValue, Color.Navy, Color.Black);
                            // The serial number is printed unformatted.
                            HlpMain.PrintRTFPairLine(rtfDns, Lng.Str("Main.Report.DNS.SOA.Serial.Title", "  Seriennummer:   "), responseResult.RecordsSOA[i].SERIAL.ToString(), Color.Navy, Color.Black);
                            // Several format arguments are passed to Lng.Str as one string split
                            // by '\0', matching {0} and {1}. An EXPIRE of 604800 gives "
                            // 604,800" (padded to 10 characters; the separator follows the current
                            // culture) and "7.00:00:00" from TimeSpan.
                            sRecordValue = Lng.Str("Main.Report.DNS.SOA.Expire.Value", "{0} Sekunden ({1})", responseResult.RecordsSOA[i].EXPIRE.ToString("#,##0").PadLeft(10, ' ') + '\0' + TimeSpan.FromSeconds(responseResult.RecordsSOA[i].EXPIRE).ToString());
                            HlpMain.PrintRTFPairLine(rtfDns, Lng.Str("Main.Report.DNS.SOA.Expire.Title", "  Ablauf:         "), sRecordValue, Color.Navy, Color.Black);
                            // Same two-part format as the expire line, applied to the refresh
                            // interval in seconds.
                            sRecordValue = Lng.Str("Main.Report.DNS.SOA.Refresh.Value", "{0} Sekunden ({1})", responseResult.RecordsSOA[i].REFRESH.ToString("#,##0").PadLeft(10, ' ') + '\0' + TimeSpan.FromSeconds(responseResult.RecordsSOA[i].REFRESH).ToString());
                            HlpMain.PrintRTFPairLine(rtfDns, Lng.Str("Main.Report.DNS.SOA.Refresh.Title", "  Aktualisierung: "), sRecordValue, Color.Navy, Color.Black);
                            sRecordValue = Lng.Str("Main.Report.DNS.SOA.Retry.Value", "{0} Sekunden ({1})", responseResult.RecordsSOA[i].RETRY.ToString("#,##0").PadLeft(10, ' ') + '\0' + TimeSpan.FromSeconds(responseResult.RecordsSOA[i].RETRY).ToString());
                            HlpMain.PrintRTFPairLine(rtfDns, Lng.Str("Main.Report.DNS.SOA.Retry.Title", "  Wiederholung:   "), sRecordValue, Color.Navy, Color.Black);
                            // MINIMUM is shown with the same seconds and TimeSpan layout as the
                            // three timer values above.
                            sRecordValue = Lng.Str("Main.Report.DNS.SOA.MinTTL.Value", "{0} Sekunden ({1})", responseResult.RecordsSOA[i].MINIMUM.ToString("#,##0").PadLeft(10, ' ') + '\0' + TimeSpan.FromSeconds(responseResult.RecordsSOA[i].MINIMUM).ToString());
                            HlpMain.PrintRTFPairLine(rtfDns, Lng.Str("Main.Report.DNS.SOA.MinTTL.Title", "  Minimale TTL:   "), sRecordValue, Color.Navy, Color.Black);
                        }
                    }
                }
                #endregion
            }
            finally
            {
                // Ablauf steuern
                EndProcess(btnDnsStart, rtfDns);
            }
        }

        #endregion

        #region Eventhandler for the Ping Tool

        /// <summary>
        /// Sends nCount pings one after another on the UI thread and prints each reply. It keeps
        /// counts of correct, faulty and unanswered replies plus the minimum, maximum and sum of
        /// round-trip times, and prints a summary only when the loop runs to the end. Pauses
        /// between pings are waited out with Application.DoEvents so the UI stays responsive and a
        /// cancel request can be noticed.
        /// </summary>
        private void btnPingStart_Click(object sender, EventArgs e)
        {
            // Parameter prüfen
            if (CheckCancelProcess(btnPingStart)) return;
            // Same normalization and empty-input handling as the DNS tool.
            string sPing = cmbPingQuery.Text.Trim().ToLowerInvariant();
            if (sPing == "")
            {
                cmbPingQuery.Focus();
                return;
            }

            HlpMain.AddToComboList(cmbPingQuery, sPing, Settings.General.MaxRecentItems);

            try
            {
                // Ablauf steuern
                BeginProcess(btnPingStart, true, rtfPing);

                #region Ausführen
                rtfPing.Clear();

                // Host-Information abfragen
                CHostInfo hiHostInfo = PrintHostInformation(sPing, false, EHostInfoRequest.Default, rtfPing);
                if (hiHostInfo == null) return;

                HlpMain.PrintRTFLine(rtfPing, ""); // Leerzeile vor einem Abschnitt

                // The combo texts are parsed inside the try; non-numeric text makes
                // Convert.ToInt32 throw, and the finally block still calls EndProcess.
                int iPingCount = (int)nudPingCount.Value;
                int iPingBuffer = Convert.ToInt32(cmbPingBytes.Text);
                int iPingTimeout = Convert.ToInt32(cmbPingTimeout.Text);
                int iPingPause = Convert.ToInt32(cmbPingPause.Text);

                // Without an IP address nothing can be pinged, so only a message in Firebrick is
                // printed.
                if (hiHostInfo.IPAddress == "")
                {
                    HlpMain.PrintRTFLine(rtfPing,
                                         Lng.Str("Main.Report.Ping.NoIPAvailable",
                                                 "Die IP-Adresse konnte nicht ermittelt werden."), Color.Firebrick);
                    return;
                }

                // Arguments in order IP, count, size fill {0}, {1}, {2}; the default text uses
                // them as {1}, {2}, {0}.
                HlpMain.PrintRTFLine(rtfPing, Lng.Str("Main.Report.Ping.Start",
                                                         "Sende {1} Ping(s) mit {2} Byte an \"{0}\":",
                                                         hiHostInfo.IPAddress + '\0' + iPingCount.ToString("#,##0") + '\0' + iPingBuffer.ToString("#,##0")), Color.Purple);
                HlpMain.PrintRTFLine(rtfPing, "");

                // Only WrongSize, WrongContent and Success replies add to the round-trip
                // statistics.
                int iSecSuccessReplies = 0;
                int iSecWrongReplies = 0;
                int iSecTimeoutReplies = 0;
                long iSecRoundtripSum = 0;
                // The large start value lets the first timed reply replace it; if no reply is
                // timed, it is set to 0 before printing.
                long iSecMinRoundtrip = 999999999;
                long iSecMaxRoundtrip = 0;

                // Each pass sends one ping and records its outcome; pass i prints number i + 1.
                for (int i = 0; i < iPingCount; i++)
                {
                    // Pause zwischen zwei Pings
                    if (i > 0 && iPingPause > 0)
                    {
                        HlpMain.PrintRTFLine(rtfPing, Lng.Str("Main.Report.Ping.Pause", "      Pause ({0} ms)",
                                                                 iPingPause.ToString("#,##0")), Color.Gray);

                        // TickCount is in milliseconds. With a pause of 1000 and a start value of
                        // 50000, the loop spins until TickCount passes 51000.
                        int iStartTicks = Environment.TickCount;
                        while (iStartTicks + iPingPause > Environment.TickCount)
                        {
                            // DoEvents lets a cancel click be processed during the wait; returning
                            // here skips the summary but still runs EndProcess.
                            Application.DoEvents();
                            if (priv_CancelProcessing) return;
                        }
                    }

                    // A blocking call that waits for the outcome of a single ping, using the
                    // timeout, the buffer size and Settings.Ping.MaxTTL.
                    PingAsync.PingResult prPingResult = priv_PingAsync.Ping(hiHostInfo.IPAddress,
                                                                            iPingTimeout, iPingBuffer, Settings.Ping.MaxTTL, true);

                    // The reply's own address is shown when present; otherwise the target IP
                    // stands in.
                    if (prPingResult.Reply != null && prPingResult.Reply.Address != null)
                    {
                        HlpMain.PrintRTFText(rtfPing, Lng.Str("Main.Report.Ping.Reply",
                                                                 "  {0}. Antwort von {1}:",(i+1).ToString().PadLeft(2, ' ') + '\0' + prPingResult.Reply.Address.ToString()) + " ",
                                             Color.Navy);
                    }
                    else
                    {
                        HlpMain.PrintRTFText(rtfPing, Lng.Str("Main.Report.Ping.Reply",
                                                                 "  {0}. Antwort von {1}:",(i+1).ToString().PadLeft(2, ' ') + '\0' + hiHostInfo.IPAddress) + " ",
                                             Color.Navy);
                    }

                    // Timeout and unknown statuses count as "no answer". WrongSize and
                    // WrongContent count as faulty but still feed the timing statistics, Success
                    // counts as correct, and Aborted is counted nowhere.
                    switch (prPingResult.Status)
                    {
                        case PingAsync.PingResultStatus.Timeout:
                            HlpMain.PrintRTFLine(rtfPing, Lng.Str("Main.Report.Ping.Reply.Timeout",
                                                                     "Zeitüberschreitung."), Color.Firebrick);
                            iSecTimeoutReplies++;
                            break;

                        case PingAsync.PingResultStatus.WrongSize:
                            // Reports the round trip and how many bytes actually came back in
                            // Reply.Buffer.
                            HlpMain.PrintRTFLine(rtfPing,
                                                 Lng.Str("Main.Report.Ping.Reply.Incomplete",
                                                         "{0} ms, Daten sind unvollständig (nur {1} Byte empfangen).", prPingResult.Reply.RoundtripTime.ToString("#,##0") + '\0' + prPingResult.Reply.Buffer.Length.ToString("#,##0")),
                                                 Color.Firebrick);
                            iSecWrongReplies++;
                            iSecRoundtripSum += prPingResult.Reply.RoundtripTime;
                            if (prPingResult.Reply.RoundtripTime < iSecMinRoundtrip)
                            {
                                iSecMinRoundtrip = prPingResult.Reply.RoundtripTime;
                            }
                            if (prPingResult.Reply.RoundtripTime > iSecMaxRoundtrip)
                            {
                                iSecMaxRoundtrip = prPingResult.Reply.RoundtripTime;
                            }
                            break;

                        case PingAsync.PingResultStatus.WrongContent:
                            HlpMain.PrintRTFLine(rtfPing, Lng.Str("Main.Report.Ping.Reply.Different",
                                                                     "{0} ms, Daten sind unterschiedlich.", prPingResult.Reply.RoundtripTime.ToString("#,##0")),
                                                 Color.Firebrick);
                            iSecWrongReplies++;
                            iSecRoundtripSum += prPingResult.Reply.RoundtripTime;
                            if (prPingResult.Reply.RoundtripTime < iSecMinRoundtrip)
                            {
                                iSecMinRoundtrip = prPingResult.Reply.RoundtripTime;
                            }
                            if (prPingResult.Reply.RoundtripTime > iSecMaxRoundtrip)
                            {
                                iSecMaxRoundtrip = prPingResult.Reply.RoundtripTime;
                            }
                            break;

                        case PingAsync.PingResultStatus.Success:
                            HlpMain.PrintRTFLine(rtfPing, Lng.Str("Main.Report.Ping.Reply.Correct",
                                                                     "{0} ms, Daten sind korrekt.", prPingResult.Reply.RoundtripTime.ToString("#,##0")), Color.Black);
                            iSecSuccessReplies++;
                            iSecRoundtripSum += prPingResult.Reply.RoundtripTime;
                            if (prPingResult.Reply.RoundtripTime < iSecMinRoundtrip)
                            {
                                iSecMinRoundtrip = prPingResult.Reply.RoundtripTime;
                            }
                            if (prPingResult.Reply.RoundtripTime > iSecMaxRoundtrip)
                            {
                                iSecMaxRoundtrip = prPingResult.Reply.RoundtripTime;
                            }
                            break;

                        // An aborted ping is printed in black and left out of all three counters.
                        case PingAsync.PingResultStatus.Aborted:
                            HlpMain.PrintRTFLine(rtfPing, Lng.Str("Main.Report.Ping.Reply.Aborted",
                                                                     "Abbruch durch Benutzer."), Color.Black);
                            break;

                        default:
                            // Without a Reply object only a generic send or receive error can be
                            // shown; otherwise the status name of the reply is printed.
                            if (prPingResult.Reply == null)
                            {
                                HlpMain.PrintRTFLine(rtfPing, Lng.Str("Main.Report.Ping.Reply.SndRcvError",
                                                                         "Beim Senden oder Empfanden ist ein Fehler aufgetreten."), Color.Firebrick);
                            }
                            else
                            {
                                HlpMain.PrintRTFLine(rtfPing, Lng.Str("Main.Report.Ping.Reply.Error",
                                                                         "Fehler: {0}.", prPingResult.Reply.Status.ToString()), Color.Firebrick);
                            }
                            // Errors are added to the same counter as timeouts, so the summary
                            // lists them under "no answer".
                            iSecTimeoutReplies++;
                            break;
                    }

                    // Gives the UI a chance to repaint and to register a cancel after every ping;
                    // a cancel return skips the summary below.
                    Application.DoEvents();
                    if (priv_CancelProcessing) return;
                }

                // Ergebnis ausgeben
                HlpMain.PrintRTFLine(rtfPing, "");
                // Reached only when all iPingCount pings ran, so the sent count matches the loop
                // count.
                HlpMain.PrintRTFLine(rtfPing, Lng.Str("Main.Report.Ping.Result",
                                                         "{0} Ping(s) gesendet ({1} korrekt, {2} fehlerhaft, {3} ohne Antwort).", iPingCount.ToString() + '\0' + iSecSuccessReplies.ToString() + '\0' + iSecWrongReplies.ToString() + '\0' + iSecTimeoutReplies.ToString()), Color.Purple);

                // The average divides by faulty plus correct replies, because only those added
                // round-trip times. For example, 10, 20 and 30 ms give 60 / 3 = 20; the value is
                // printed without decimals.
                double iSecAverageRoundtrip = 0;
                if (iSecWrongReplies + iSecSuccessReplies > 0)
                {
                    iSecAverageRoundtrip = (double)iSecRoundtripSum/(iSecWrongReplies + iSecSuccessReplies);
                }
                else
                {
                    // With no timed replies the start value would be printed as the fastest time,
                    // so it is set to 0 instead.
                    iSecMinRoundtrip = 0;
                }

                HlpMain.PrintRTFLine(rtfPing, Lng.Str("Main.Report.Ping.ResultTime",
                                                         "Schnellste Antwort: {0} ms, langsamste Antwort: {1} ms, Durchschnitt: {2} ms.",
                                                         iSecMinRoundtrip.ToString("#,##0") + '\0' + iSecMaxRoundtrip.ToString("#,##0") + '\0' + iSecAverageRoundtrip.ToString("#,##0")),
                                     Color.Purple);
                #endregion
            }
            finally
            {
                // Ablauf steuern
                EndProcess(btnPingStart, rtfPing);
            }
        }

        #endregion

        #region Eventhandler for the MultiPing Tool

        /// <summary>
        /// Sweeps an address range that may differ only in its last byte. It validates and splits
        /// the range, then fills the list view with one empty row per address, and then hands the
        /// range to priv_PingAsync.StartMultiPing. Rows are filled in later by
        /// MultiPing_OnFinished, which finds each one by its Tag.
        /// </summary>
        private void btnMultiPingStart_Click(object sender, EventArgs e)
        {
            // Parameter prüfen
            if (CheckCancelProcess(btnMultiPingStart)) return;
            string sMultiPing = cmbMultiPingQuery.Text.Trim().ToLowerInvariant();
            if (sMultiPing == "")
            {
                cmbMultiPingQuery.Focus();
                return;
            }

            // The row address is sIPBase followed directly by the number, so sIPBase must supply
            // any separating dot.
            string sIPBase;     // Basisteil (x.x.x)
            int iIPBegin;       // von (x.x.x.iIPBegin)
            int iIPEnd;         // bis (x.x.x.iIPEnd)
            // On an invalid range a message box lists the accepted forms and focus returns to the
            // input; nothing is started.
            if (!HlpMain.SplitIPAddressRange_BaseMinMax(sMultiPing, out sIPBase, out iIPBegin, out iIPEnd))
            {
                MessageBox.Show(Lng.Str("Main.MsgInvalidIPRange.Text", "Der IP-Adressbereich hat ein ungültiges Format.\\w" +
                                                              "\\wBeachten Sie, dass sich nur das letzte Byte der Adresse ändern darf.\\w" +
                                        "\\wGültige Formate:\\w" +
                                        "    x.x.x.Y - x.x.x.Z (z.B. 127.0.0.1 - 127.0.0.254)\\w" +
                                        "    x.x.x.Y - Z (z.B. 127.0.0.1 - 254)"), Lng.Str("Main.MsgInvalidIPRange.Title", "Ungültiger IP-Adressbereich"),
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                cmbMultiPingQuery.Focus();
                return;
            }

            // Unlike DNS and Ping, the input is recorded only after it has passed validation.
            HlpMain.AddToComboList(cmbMultiPingQuery, sMultiPing, Settings.General.MaxRecentItems);
            
            // Parameter einholen - sind nur für die Durchführung
            // wichtig, da sie sich am ComboBox jederzeit ändern können
            // aber hier nicht geändert werden dürfen
            int iMultiPingBuffer = Convert.ToInt32(cmbMultiPingBytes.Text);
            int iMultiPingTimeout = Convert.ToInt32(cmbMultiPingTimeout.Text);

            try
            {
                // Ablauf steuern
                BeginProcess(btnMultiPingStart, true, lvMultiPing);

                #region Ausführen
                // Liste löschen
                lvMultiPing.Items.Clear();
                // Sort marks are removed because the rows are rebuilt in address order.
                HlpMain.RemoveListViewSortMarks(lvMultiPing);

                // Liste einrichten
                for (int i = iIPBegin; i <= iIPEnd; i++)
                {
                    ListViewItem newItem = new ListViewItem();
                    newItem.Text = sIPBase + i.ToString();    // IPAdresse
                    // The Tag keeps the address string that MultiPing_OnFinished compares against
                    // to find the row.
                    newItem.Tag =
                        newItem.Text;
                    // Sub-items 1 to 4 hold status, reply IP, hostname and time; these indexes are
                    // used by MultiPing_OnFinished and by the context menu.
                    newItem.SubItems.Add("");                 // Status
                    newItem.SubItems.Add("");                 // IP
                    newItem.SubItems.Add("");                 // Hostname
                    newItem.SubItems.Add("");                 // Zeit

                    lvMultiPing.Items.Add(newItem);
                }

                // Async ausführen und am Event rückmelden
                priv_PingAsync.StartMultiPing(sIPBase, iIPBegin, iIPEnd,
                                              iMultiPingTimeout, iMultiPingBuffer, Settings.MultiPing.MaxTTL, true,
                                              20);

                #endregion
            }
            finally
            {
                // Ablauf steuern
                EndProcess(btnMultiPingStart, null);
            }
        }

        /// <summary>
        /// Writes one sweep result into its row. It scans the rows linearly for a Tag equal to
        /// sHostIP and ignores results whose row no longer exists, for example after the list was
        /// cleared. It sets the reply IP and optional hostname, then the status text and time by
        /// result status. A "-" marks results without a round-trip time.
        /// </summary>
        private void MultiPing_OnFinished(string sHostIP, PingAsync.PingResult prResult)
        {
            // Eintrag suchen
            ListViewItem liCurrentItem = null;
            for (int i = 0; i < lvMultiPing.Items.Count; i++)
            {
                if (lvMultiPing.Items[i].Tag != null)
                {
                    if (lvMultiPing.Items[i].Tag.ToString() == sHostIP)
                    {
                        liCurrentItem = lvMultiPing.Items[i];
                        break;
                    }
                }
            }
            // No matching row means there is nothing to update.
            if (liCurrentItem == null) return;

            // IP-Adresse übergeben
            if (prResult.Reply != null && prResult.Reply.Address != null)
            {
                // The IP and hostname columns change only when the reply carries an address;
                // otherwise they keep their current text.
                liCurrentItem.SubItems[2].Text = prResult.Reply.Address.ToString();
                if (chkMultiPingResolve.Checked && !priv_CancelProcessing)
                {
                    // The reverse lookup runs inside this handler and is skipped once cancellation
                    // has been requested.
                    liCurrentItem.SubItems[3].Text = Fnc.GetHostNameByIP(prResult.Reply.Address.ToString());
                }
                else
                {
                    // für Rescan wichtig, damit's gelöscht wird
                    liCurrentItem.SubItems[3].Text = "";
                }
            }

            // Ergebnis übergeben
            switch (prResult.Status)
            {
                // Timeout, Aborted and error rows show "-" in the time column instead of a number.
                case PingAsync.PingResultStatus.Timeout:
                    liCurrentItem.SubItems[1].Text = Lng.Str("Main.lvMultiPing.Status.Timeout", "Zeitüberschreitung");
                    liCurrentItem.SubItems[4].Text = "-";
                    break;

                case PingAsync.PingResultStatus.WrongSize:
                    // The status shows how many bytes came back, taken from Reply.Buffer.Length.
                    liCurrentItem.SubItems[1].Text = Lng.Str("Main.lvMultiPing.Status.Incomplete",
                                                             "Unvollständig ({0} Byte)", prResult.Reply.Buffer.Length.ToString("#,##0"));
                    liCurrentItem.SubItems[4].Text = prResult.Reply.RoundtripTime.ToString("#,##0");
                    break;

                case PingAsync.PingResultStatus.WrongContent:
                    liCurrentItem.SubItems[1].Text = Lng.Str("Main.lvMultiPing.Status.Different", "Daten unterschiedlich");
                    liCurrentItem.SubItems[4].Text = prResult.Reply.RoundtripTime.ToString("#,##0");
                    break;

                case PingAsync.PingResultStatus.Success:
                    liCurrentItem.SubItems[1].Text = Lng.Str("Main.lvMultiPing.Status.Correct", "Erfolgreich");
                    liCurrentItem.SubItems[4].Text = prResult.Reply.RoundtripTime.ToString("#,##0");
                    break;

                case PingAsync.PingResultStatus.Aborted:
                    liCurrentItem.SubItems[1].Text = Lng.Str("Main.lvMultiPing.Status.Aborted", "Abbruch");
                    liCurrentItem.SubItems[4].Text = "-";
                    break;

                default:
                    // Without a Reply a generic send or receive error is shown; otherwise the
                    // reply's status name.
                    if (prResult.Reply == null)
                    {
                        liCurrentItem.SubItems[1].Text = Lng.Str("Main.lvMultiPing.Status.SndRcvError",
                                                                 "Fehler beim Senden oder Empfanden");
                    }
                    else
                    {
                        liCurrentItem.SubItems[1].Text = Lng.Str("Main.lvMultiPing.Status.Error",
                                                                 "Fehler: {0}", prResult.Reply.Status.ToString());
                    }
                    liCurrentItem.SubItems[4].Text = "-";
                    break;
            }
        }

        /// <summary>
        /// Enables the context-menu entries for three columns of the selected row: the address
        /// generated for the row (column 0), the reply IP (column 2) and the hostname (column 3).
        /// Each group requires exactly one selected row. Address columns enable the DNS, Ping,
        /// MultiPing, Trace and Whois targets, while the hostname column enables those (except
        /// MultiPing) only when Fnc.IsHostname accepts it. Mail check stays disabled in every
        /// group.
        /// </summary>
        private void pmnuMultiPing_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            #region Original-IP
            bool blnOrigIPAddress = false;
            bool blnOrigIPHost = false;
            bool blnOrigIPIps = false;
            bool blnOrigIPURI = false;
            bool blnOrigIPMail = false;
            bool blnOrigIPAny = lvMultiPing.Items.Count > 0;

            // Exactly one selected row is required for the per-column entries; any selection is
            // enough for the general copy entry.
            bool blnOrigIPSelectionValid = (lvMultiPing.SelectedItems.Count == 1);
            bool blnListIsSelected = (lvMultiPing.SelectedItems.Count > 0);

            string sOrigIP = "";
            if (blnOrigIPSelectionValid)
            {
                sOrigIP = lvMultiPing.SelectedItems[0].SubItems[0].Text;
                blnOrigIPAddress = (true);
                blnOrigIPHost = (false);
                blnOrigIPIps = (false);
                blnOrigIPURI = (Fnc.IsURI("http://" + sOrigIP));
                blnOrigIPMail = (false);
            }
            // Copy and the use submenu also need a non-empty value, since a column can still be
            // blank before its result arrives.
            pmnuMultiPingOrigIPCopy.Enabled = blnOrigIPSelectionValid && (sOrigIP != "");
            pmnuMultiPingOrigIPUseSel.Enabled = blnOrigIPSelectionValid && (sOrigIP != "");
            pmnuMultiPingOrigIPUseSelDns.Enabled = blnOrigIPAddress || blnOrigIPHost;
            pmnuMultiPingOrigIPUseSelPing.Enabled = blnOrigIPAddress || blnOrigIPHost;
            pmnuMultiPingOrigIPUseSelMultiPing.Enabled = blnOrigIPAddress;
            pmnuMultiPingOrigIPUseSelTrace.Enabled = blnOrigIPAddress || blnOrigIPHost;
            pmnuMultiPingOrigIPUseSelWhois.Enabled = blnOrigIPAddress || blnOrigIPHost;
            pmnuMultiPingOrigIPUseSelMailCheck.Enabled = (blnOrigIPMail);
            pmnuMultiPingOrigIPUseSelHttpHead.Enabled = (blnOrigIPURI || blnOrigIPIps);
            pmnuMultiPingOrigIPUseSelListInfo.Enabled = (true);
            #endregion

            #region IP
            bool blnIPAddress = false;
            bool blnIPHost = false;
            bool blnIPIps = false;
            bool blnIPURI = false;
            bool blnIPMail = false;
            bool blnIPAny = lvMultiPing.Items.Count > 0;

            bool blnIPSelectionValid = (lvMultiPing.SelectedItems.Count == 1);

            string sIP = "";
            if (blnIPSelectionValid)
            {
                // Column 2 holds the reply address, which stays empty for rows that got no reply.
                sIP = lvMultiPing.SelectedItems[0].SubItems[2].Text;
                blnIPAddress = (true);
                blnIPHost = (false);
                blnIPIps = (false);
                blnIPURI = (Fnc.IsURI("http://" + sIP));
                blnIPMail = (false);
            }
            pmnuMultiPingIPCopy.Enabled = blnIPSelectionValid && (sIP != "");
            pmnuMultiPingIPUseSel.Enabled = blnIPSelectionValid && (sIP != "");
            pmnuMultiPingIPUseSelDns.Enabled = blnIPAddress || blnIPHost;
            pmnuMultiPingIPUseSelPing.Enabled = blnIPAddress || blnIPHost;
            pmnuMultiPingIPUseSelMultiPing.Enabled = blnIPAddress;
            pmnuMultiPingIPUseSelTrace.Enabled = blnIPAddress || blnIPHost;
            pmnuMultiPingIPUseSelWhois.Enabled = blnIPAddress || blnIPHost;
            pmnuMultiPingIPUseSelMailCheck.Enabled = (blnIPMail);
            pmnuMultiPingIPUseSelHttpHead.Enabled = (blnIPURI || blnIPIps);
            pmnuMultiPingIPUseSelListInfo.Enabled = (true);
            #endregion

            #region Hostname
            bool blnHostnameAddress = false;
            bool blnHostnameHost = false;
            bool blnHostnameIps = false;
            bool blnHostnameURI = false;
            bool blnHostnameMail = false;
            bool blnHostnameAny = lvMultiPing.Items.Count > 0;

            bool blnHostnameSelectionValid = (lvMultiPing.SelectedItems.Count == 1);

            string sHostname = "";
            if (blnHostnameSelectionValid)
            {
                // Column 3 holds the resolved hostname, which is empty when resolution was off or
                // returned nothing.
                sHostname = lvMultiPing.SelectedItems[0].SubItems[3].Text;
                blnHostnameAddress = (false);
                // A valid hostname also counts as HTTP target, because blnHostnameIps feeds the
                // HTTP HEAD condition.
                blnHostnameHost = (Fnc.IsHostname(sHostname, false));
                blnHostnameIps = blnHostnameHost;
                blnHostnameURI = (Fnc.IsURI("http://" + sHostname));
                blnHostnameMail = (false);
            }
            pmnuMultiPingHostnameCopy.Enabled = blnHostnameSelectionValid && (sHostname != "");
            pmnuMultiPingHostnameUseSel.Enabled = blnHostnameSelectionValid && (sHostname != "");
            pmnuMultiPingHostnameUseSelDns.Enabled = blnHostnameAddress || blnHostnameHost;
            pmnuMultiPingHostnameUseSelPing.Enabled = blnHostnameAddress || blnHostnameHost;
            pmnuMultiPingHostnameUseSelMultiPing.Enabled = blnHostnameAddress;
            pmnuMultiPingHostnameUseSelTrace.Enabled = blnHostnameAddress || blnHostnameHost;
            pmnuMultiPingHostnameUseSelWhois.Enabled = blnHostnameAddress || blnHostnameHost;
            pmnuMultiPingHostnameUseSelMailCheck.Enabled = (blnHostnameMail);
            pmnuMultiPingHostnameUseSelHttpHead.Enabled = (blnHostnameURI || blnHostnameIps);
            pmnuMultiPingHostnameUseSelListInfo.Enabled = (true);
            #endregion

            // Allgemeines
            pmnuMultiPingCopy.Enabled = blnListIsSelected;
            // The three "Any" flags are computed the same way, so select-all is enabled whenever
            // the list has rows.
            pmnuMultiPingSelectAll.Enabled = blnOrigIPAny || blnIPAny || blnHostnameAny;
        }

        /// <summary>
        /// Copies column 0 of the single selected row; an empty value is skipped because
        /// Clipboard.SetText throws on an empty string.
        /// </summary>
        private void pmnuMultiPingOrigIPCopy_Click(object sender, EventArgs e)
        {
            if (lvMultiPing.SelectedItems.Count != 1) return;
            string sToCopy = lvMultiPing.SelectedItems[0].SubItems[0].Text;

            if (sToCopy != "")
            {
                Clipboard.SetText(sToCopy, TextDataFormat.Text);
            }
        }

        /// <summary>
        /// Sends the column 0 value to another tool; the clicked menu item's Tag names the target
        /// tool for SendStringToTool.
        /// </summary>
        private void pmnuMultiPingOrigIPUseSelItem_Click(object sender, EventArgs e)
        {
            if (lvMultiPing.SelectedItems.Count != 1) return;
            string sToCopy = lvMultiPing.SelectedItems[0].SubItems[0].Text;
            if (sToCopy == "") return;

            if (sender == null) return;
            // Only ToolStripItem senders carry the Tag that names the target tool.
            if (!(sender is ToolStripItem)) return;

            string sToShow = ((ToolStripItem)sender).Tag.ToString();
            if (String.IsNullOrEmpty(sToShow)) return;

            SendStringToTool(sToCopy, sToShow);
        }

        /// <summary>
        /// Same as the column 0 copy, but copies the reply IP from column 2.
        /// </summary>
        private void pmnuMultiPingIPCopy_Click(object sender, EventArgs e)
        {
            if (lvMultiPing.SelectedItems.Count != 1) return;
            string sToCopy = lvMultiPing.SelectedItems[0].SubItems[2].Text;

            if (sToCopy != "")
            {
                Clipboard.SetText(sToCopy, TextDataFormat.Text);
            }
        }

        /// <summary>
        /// Same routing as the column 0 handler, but uses the reply IP from column 2.
        /// </summary>
        private void pmnuMultiPingIPUseSelItem_Click(object sender, EventArgs e)
        {
            if (lvMultiPing.SelectedItems.Count != 1) return;
            string sToCopy = lvMultiPing.SelectedItems[0].SubItems[2].Text;
            if (sToCopy == "") return;

            if (sender == null) return;
            if (!(sender is ToolStripItem)) return;

            string sToShow = ((ToolStripItem)sender).Tag.ToString();
            if (String.IsNullOrEmpty(sToShow)) return;

            SendStringToTool(sToCopy, sToShow);
        }

        #endregion
    }
}
