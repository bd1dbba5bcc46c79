/*
 * Runs an interactive SMTP probe that tests whether a mail server accepts a given recipient
 * address, and logs every step to rtfMailCheck. Target servers come either from the server box or
 * from the domain's MX records, and the first one that connects is used. EHLO, an optional VRFY,
 * MAIL FROM, RCPT TO and QUIT are then sent in that order. The flags ConnectError and RespError
 * gate each later step, and the outcomes collect in ResultOk and ResultErr for a closing summary.
 * The EHLO reply also updates the shared HlpMain external address fields, which later runs use for
 * the HELO name.
 */
using System;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Collections.Generic;
using System.Net;
using System.Windows.Forms;
using System.Threading;
using Heijden.DNS;

namespace eToolz
{
    public partial class formMain : Form
    {
        /// <summary>
        /// The priv_CancelProcessing flag is polled between steps, so a cancel stops the check at
        /// the next checkpoint rather than in the middle of a command.
        /// </summary>
        private void btnMailCheckStart_Click(System.Object sender, System.EventArgs e)
        {
            // When CheckCancelProcess reports true, the click does not start a new check and the
            // handler returns at once.
            if (CheckCancelProcess(btnMailCheckStart))
            {
                return;
            }

            // The address is trimmed and lowercased before any check, so the recent-items list and
            // the report both use the normalized form. An empty box only puts the focus back,
            // without a message.
            string mailAddress = cmbMailCheckQuery.Text.Trim().ToLowerInvariant();
            if (mailAddress == "")
            {
                cmbMailCheckQuery.Focus();
                return;
            }
            if (!Fnc.IsMailAddress(mailAddress))
            {
                MessageBox.Show(Lng.Str("Main.MsgInvalidMailAddress.Text", "Die E-Mail-Adresse \"{0}\" hat das falsche Format.", mailAddress), Lng.Str("Main.MsgInvalidMailAddress.Title", "Ungültige E-Mail-Adresse"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                cmbMailCheckQuery.Focus();
                return;
            }
            // The split must give exactly two parts, so an input with a second '@' that passed
            // IsMailAddress is still rejected here. The part after '@' becomes the domain.
            string[] mailAddressArray = mailAddress.Split('@');
            if (mailAddressArray.Length != 2)
            {
                MessageBox.Show(Lng.Str("Main.MsgInvalidMailAddress.Text", "Die E-Mail-Adresse \"{0}\" hat das falsche Format.", mailAddress), Lng.Str("Main.MsgInvalidMailAddress.Title", "Ungültige E-Mail-Adresse"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                cmbMailCheckQuery.Focus();
                return;
            }
            string mailDomain = mailAddressArray[1];
            // The domain is converted with StrToIDN for DNS and SMTP use, while mailDomain keeps
            // the typed form for the report texts.
            string domain = Fnc.StrToIDN(mailDomain);

            // All three boxes are recorded in their recent-items lists before the check starts,
            // even if the check later fails or is cancelled. The list length limit comes from
            // Settings.General.MaxRecentItems.
            HlpMain.AddToComboList(cmbMailCheckQuery, mailAddress, Settings.General.MaxRecentItems);
            HlpMain.AddToComboList(cmbMailCheckSender, cmbMailCheckSender.Text.Trim(), Settings.General.MaxRecentItems);
            HlpMain.AddToComboList(cmbMailCheckServer, cmbMailCheckServer.Text.Trim(), Settings.General.MaxRecentItems);

            string senderAddress = Fnc.StrToIDN(cmbMailCheckSender.Text.Trim().ToLowerInvariant());
            if (senderAddress == "")
            {
                senderAddress = Fnc.StrToIDN(Settings.MailCheck.SenderDefault);
                senderAddress = Fnc.StrReplaceNoCase(senderAddress, "{DOMAIN}", domain);
                if (senderAddress == "")
                {
                    senderAddress = "mail-check@" + domain;
                }
            }

            string server = cmbMailCheckServer.Text.Trim();
            // -1 marks "no port given". Only SplitHostAndPort can change it, and a value still
            // negative is replaced by 25 before connecting.
            int port = -1;

            // Every return inside this try, including the cancel checks, still passes through the
            // finally block, so EndProcess runs once BeginProcess has been called. The validation
            // returns above happen before BeginProcess and need no cleanup.
            try
            {
                BeginProcess(btnMailCheckStart, true, rtfMailCheck);

                rtfMailCheck.Clear();

                HlpMain.PrintRTFLine(rtfMailCheck, Lng.Str("Main.Report.MailCheck.MailInfo.Title", "Mail-Informationen:"), Color.Blue, FontStyle.Bold);
                HlpMain.PrintRTFPairLine(rtfMailCheck, Lng.Str("Main.Report.MailCheck.MailInfo.MailAddress", "  E-Mail Adresse: "), mailAddress, Color.Navy, Color.Black);
                HlpMain.PrintRTFPairLine(rtfMailCheck, Lng.Str("Main.Report.MailCheck.MailInfo.DomainName", "  Domainname:     "), domain, Color.Navy, Color.Black);
                if (priv_CancelProcessing)
                {
                    return;
                }

                List<string> mailServerList = new List<string>();
                // A server typed by the user skips DNS entirely and becomes the only candidate,
                // optionally carrying its own port.
                if (server != "")
                {
                    Fnc.SplitHostAndPort(server, out server, out port);
                    mailServerList.Add(Fnc.StrToIDN(server));
                }
                else
                {
                    // Otherwise the MX records of the IDN domain are queried with the resolver
                    // configured from settings. Each exchange host is added in the order the
                    // response lists them; the preference value is only printed, not used for
                    // ordering.
                    Resolver resolver = HlpMain.UpdateSettings_DnsResolver();
                    Response response = resolver.Query(domain, QType.MX, QClass.IN);
                    if (response.RecordsMX.Length > 0)
                    {
                        HlpMain.PrintRTFLine(rtfMailCheck, "");
                        HlpMain.PrintRTFLine(rtfMailCheck, Lng.Str("Main.Report.MailCheck.MXServer.Title", "Mail-Exchange Server für \"{0}\":", mailDomain), Color.Blue, FontStyle.Bold);

                        for (int record_no = 0; record_no < response.RecordsMX.Length; record_no++)
                        {
                            mailServerList.Add(response.RecordsMX[record_no].EXCHANGE);
                            // The placeholder values for Lng.Str are joined by a NUL character and
                            // fill {0} and {1} in order. The counter is padded to two characters
                            // so entries 1 to 99 line up.
                            HlpMain.PrintRTFPairLine(rtfMailCheck, Lng.Str("Main.Report.MailCheck.MXServer.Number", "  {0}. MX-Server:", ((record_no + 1).ToString().PadLeft(2, ' '))) + " ", Lng.Str("Main.Report.MailCheck.MXServer.ServerPref", "{0}, Preference={1}", response.RecordsMX[record_no].EXCHANGE + (char)0 + response.RecordsMX[record_no].PREFERENCE.ToString()), Color.Navy, Color.Black);
                            if (priv_CancelProcessing)
                            {
                                return;
                            }
                        }
                    }
                }
                // Only the DNS path can leave the list empty, when the domain has no MX records;
                // the check then ends here with a message.
                if (mailServerList.Count == 0)
                {
                    HlpMain.PrintRTFLine(rtfMailCheck, "");
                    HlpMain.PrintRTFLine(rtfMailCheck, Lng.Str("Main.Report.MailCheck.NoDomain", "Für die Domain \"{0}\" konnte kein Mail-Exchange Server ermittelt werden.", mailDomain), Color.Firebrick);
                    return;
                }

                // SocketHandler is created with ASCII encoding for all commands and replies of
                // this session.
                SocketHandler client = new SocketHandler(System.Text.Encoding.ASCII);
                bool ConnectError = false;
                bool RespError = false;
                string ConnectResp = "";
                string ConnectServer = "";
                string ResultOk = "";
                string ResultErr = "";
                int respNumber = 0;

                if (port < 0)
                {
                    port = 25;
                }
                // HELO name fallback chain: the configured HeloHost with {DOMAIN} replaced, then
                // the externally known host name (fetched first when HeloHostGetExternal is on),
                // then the external IP address, and finally the IP of this machine's own DNS host
                // name.
                string localHostName = Settings.MailCheck.HeloHost.Trim();
                localHostName = Fnc.StrReplaceNoCase(localHostName, "{DOMAIN}", domain);
                if ((localHostName == "") && (Settings.MailCheck.HeloHostGetExternal == true))
                {
                    HlpMain.RetrieveExternalHostInfo(false);
                }
                if (localHostName == "")
                {
                    localHostName = HlpMain.pub_ExternalHostname;
                }
                if (localHostName == "")
                {
                    localHostName = HlpMain.pub_ExternalIPAddress;
                }
                if (localHostName == "")
                {
                    localHostName = Fnc.GetIPByHostName(Dns.GetHostName());
                }

                // Candidates are tried in list order, and the loop stops at the first successful
                // connect with both flags false. If every connect fails, both flags end up true
                // and every later protocol step is skipped. ConnectServer ends as the last server
                // tried, which the disconnect message reports.
                foreach (string mailServer in mailServerList)
                {
                    ConnectServer = mailServer;

                    HlpMain.PrintRTFLine(rtfMailCheck, "");
                    HlpMain.PrintRTFLine(rtfMailCheck, Lng.Str("Main.Report.MailCheck.Start", "Überprüfe die Adresse \"{0}\" mit dem MX-Server \"{1}\" (Port {2}):", mailAddress + (char)0 + ConnectServer + (char)0 + port.ToString()), Color.Purple);
                    HlpMain.PrintRTFLine(rtfMailCheck, "");
                    if (priv_CancelProcessing)
                    {
                        return;
                    }

                    // The host name is resolved to an IP first, and Settings.MailCheck.Timeout is
                    // passed on to Connect.
                    ConnectError = !client.Connect(Fnc.GetIPByHostName(ConnectServer), port, Settings.MailCheck.Timeout);

                    if (ConnectError)
                    {
                        HlpMain.PrintRTFLine(rtfMailCheck, Lng.Str("Main.Report.MailCheck.NoConnect", "Zum MX-Server \"{0}\" konnte keine Verbindung hergestellt werden.", ConnectServer), Color.Firebrick);
                        RespError = true;
                        ConnectError = true;
                    }
                    else
                    {
                        HlpMain.PrintRTFLine(rtfMailCheck, Lng.Str("Main.Report.MailCheck.Connected", "Verbunden mit MX-Server \"{0}\" auf Port {1}.", ConnectServer + (char)0 + port.ToString()), Color.Purple);
                        HlpMain.PrintRTFLine(rtfMailCheck, "");
                        RespError = false;
                        ConnectError = false;
                        break;
                    }
                }

                // The server greeting is read before EHLO is sent. An empty read counts as a
                // timeout and sets RespError, which blocks every following command including QUIT.
                if (!ConnectError && !RespError)
                {
                    ConnectResp = Fnc.RemoveLastLineEnding(client.ReceiveAvailable());
                    if (string.IsNullOrEmpty(ConnectResp))
                    {
                        HlpMain.PrintRTFLine(rtfMailCheck, Lng.Str("Main.Report.MailCheck.Timeout", "Der Server antwortete nicht (Timeout)."), Color.Firebrick);
                        RespError = true;
                    }
                    else
                    {
                        HlpMain.PrintRTFLine(rtfMailCheck, ConnectResp, Color.Black);
                    }
                }

                if (!ConnectError && !RespError)
                {
                    HlpMain.PrintRTFLine(rtfMailCheck, "");
                    HlpMain.PrintRTFLine(rtfMailCheck, "EHLO " + localHostName, Color.Navy);
                    // A failed send sets RespError, which suppresses every later step including
                    // QUIT, but the reply below is still read once.
                    ConnectError = !client.SendLine("EHLO " + localHostName);
                    if (ConnectError)
                    {
                        HlpMain.PrintRTFLine(rtfMailCheck, Lng.Str("Main.Report.MailCheck.SendError", "Der Befehl konnte nicht gesendet werden."), Color.Firebrick);
                        RespError = true;
                    }
                    if (priv_CancelProcessing)
                    {
                        return;
                    }
                    ConnectResp = Fnc.RemoveLastLineEnding(client.ReceiveAvailable());
                    if (string.IsNullOrEmpty(ConnectResp))
                    {
                        HlpMain.PrintRTFLine(rtfMailCheck, Lng.Str("Main.Report.MailCheck.Timeout", "Der Server antwortete nicht (Timeout)."), Color.Firebrick);
                        RespError = true;
                    }
                    else
                    {
                        HlpMain.PrintRTFLine(rtfMailCheck, ConnectResp, Color.Black);
                        // Only the first character of the reply is parsed, giving the reply class:
                        // "250-..." gives 2. Any class other than 2 sets ConnectError, which skips
                        // VRFY, MAIL FROM and RCPT TO. QUIT is still sent because RespError stays
                        // false.
                        respNumber = Convert.ToInt32(ConnectResp[0].ToString());
                        if (respNumber != 2)
                        {
                            ConnectError = true;
                            ResultErr = ResultErr + Lng.Str("Main.Report.MailCheck.Result.HostNotAccepted", "  Der Host wurde nicht akzeptiert.") + "\r\n";
                        }

                        string tempExternalIPAddress = "";
                        string tempExternalHostname = "";
                        // The EHLO reply is scanned for an IPv4 address in square brackets just
                        // before a line end, and for the name after "Hello ". These are the client
                        // address and name as the server saw them.
                        Regex regex = new Regex(@"\[(\d+\.\d+\.\d+\.\d+)\][\r\n]");
                        Match match = regex.Match(ConnectResp);
                        if (match.Success && Fnc.IsIPAddress(match.Groups[1].Value.Trim()))
                        {
                            tempExternalIPAddress = match.Groups[1].Value.Trim();
                        }
                        regex = new Regex(@"Hello ([^\[\r\n]+) [\[\r\n]", RegexOptions.IgnoreCase);
                        match = regex.Match(ConnectResp);
                        if (match.Success && Fnc.IsHostname(match.Groups[1].Value.Trim(), false))
                        {
                            tempExternalHostname = match.Groups[1].Value.Trim();
                        }
                        // Newly seen values overwrite the shared HlpMain external address fields.
                        // When only one of the pair was found, the other is looked up by reverse
                        // or forward DNS so both describe the same host. These fields feed the
                        // HELO fallback chain on the next run.
                        if ((tempExternalIPAddress != "") && ((tempExternalIPAddress != HlpMain.pub_ExternalIPAddress)))
                        {
                            HlpMain.pub_ExternalIPAddress = tempExternalIPAddress;
                            if (tempExternalHostname == "")
                            {
                                HlpMain.pub_ExternalHostname = Fnc.GetHostNameByIP(HlpMain.pub_ExternalIPAddress);
                            }
                        }
                        if ((tempExternalHostname != "") && ((tempExternalHostname != HlpMain.pub_ExternalHostname)))
                        {
                            HlpMain.pub_ExternalHostname = tempExternalHostname;
                            if (tempExternalIPAddress == "")
                            {
                                HlpMain.pub_ExternalIPAddress = Fnc.GetIPByHostName(HlpMain.pub_ExternalHostname);
                            }
                        }
                    }
                }
                if (priv_CancelProcessing)
                {
                    return;
                }

                // VRFY is optional and its outcome only goes into the summary. Unlike a rejected
                // MAIL FROM, a negative answer here does not stop the following steps.
                if (chkMailCheckSendVRFY.Checked == true)
                {
                    if (!ConnectError && !RespError)
                    {
                        HlpMain.PrintRTFLine(rtfMailCheck, "");
                        HlpMain.PrintRTFLine(rtfMailCheck, "VRFY <" + mailAddress + ">", Color.Navy);
                        ConnectError = !client.SendLine("VRFY <" + mailAddress + ">");
                        if (ConnectError)
                        {
                            HlpMain.PrintRTFLine(rtfMailCheck, Lng.Str("Main.Report.MailCheck.SendError", "Der Befehl konnte nicht gesendet werden."), Color.Firebrick);
                            RespError = true;
                        }
                        if (priv_CancelProcessing)
                        {
                            return;
                        }
                        ConnectResp = Fnc.RemoveLastLineEnding(client.ReceiveAvailable());
                        if (string.IsNullOrEmpty(ConnectResp))
                        {
                            HlpMain.PrintRTFLine(rtfMailCheck, Lng.Str("Main.Report.MailCheck.Timeout", "Der Server antwortete nicht (Timeout)."), Color.Firebrick);
                            ConnectError = true;
                            RespError = true;
                        }
                        else
                        {
                            HlpMain.PrintRTFLine(rtfMailCheck, ConnectResp, Color.Black);
                            try
                            {
                                // The reply code is taken from the response through StrPart, and
                                // any parse failure yields 0, which counts as negative. Codes 200
                                // to 299 count as positive or neutral, so 252 lands in ResultOk
                                // and 550 in ResultErr.
                                respNumber = Convert.ToInt32(Fnc.StrPart(ConnectResp, " ", 1));
                            }
                            catch
                            {
                                respNumber = 0;
                            }

                            if ((respNumber >= 200) && (respNumber < 300))
                            {
                                ResultOk = ResultOk + Lng.Str("Main.Report.MailCheck.Result.VrfyOkNeutral", "  VRFY ergab eine positive oder neutrale Auskunft.", mailAddress) + "\r\n";
                            }
                            else
                            {
                                ResultErr = ResultErr + Lng.Str("Main.Report.MailCheck.Result.VrfyFail", "  VRFY ergab eine negative Auskunft.", mailAddress) + "\r\n";
                            }
                        }
                    }
                    if (priv_CancelProcessing)
                    {
                        return;
                    }
                }

                // MAIL FROM must succeed before RCPT TO. A rejected sender sets ConnectError, so
                // the recipient is never tested, but QUIT is still sent.
                if (!ConnectError && !RespError)
                {
                    HlpMain.PrintRTFLine(rtfMailCheck, "");
                    HlpMain.PrintRTFLine(rtfMailCheck, "MAIL FROM:<" + senderAddress + ">", Color.Navy);
                    ConnectError = !client.SendLine("MAIL FROM:<" + senderAddress + ">");
                    if (ConnectError)
                    {
                        HlpMain.PrintRTFLine(rtfMailCheck, Lng.Str("Main.Report.MailCheck.SendError", "Der Befehl konnte nicht gesendet werden."), Color.Firebrick);
                        RespError = true;
                    }
                    if (priv_CancelProcessing)
                    {
                        return;
                    }
                    ConnectResp = Fnc.RemoveLastLineEnding(client.ReceiveAvailable());
                    if (string.IsNullOrEmpty(ConnectResp))
                    {
                        HlpMain.PrintRTFLine(rtfMailCheck, Lng.Str("Main.Report.MailCheck.Timeout", "Der Server antwortete nicht (Timeout)."), Color.Firebrick);
                        ConnectError = true;
                        RespError = true;
                    }
                    else
                    {
                        HlpMain.PrintRTFLine(rtfMailCheck, ConnectResp, Color.Black);
                        try
                        {
                            respNumber = Convert.ToInt32(Fnc.StrPart(ConnectResp, " ", 1));
                        }
                        catch
                        {
                            respNumber = 0;
                        }
                        if ((respNumber >= 200) && (respNumber < 300))
                        {
                            ResultOk = ResultOk + Lng.Str("Main.Report.MailCheck.Result.SenderAccepted", "  Die Absenderadresse <{0}> wurde akzeptiert.", senderAddress) + "\r\n";
                        }
                        else
                        {
                            ConnectError = true;
                            ResultErr = ResultErr + Lng.Str("Main.Report.MailCheck.Result.SenderNotAccepted", "  Die Absenderadresse <{0}> wurde nicht akzeptiert.", senderAddress) + "\r\n";
                        }
                    }
                }
                if (priv_CancelProcessing)
                {
                    return;
                }

                // RCPT TO is the actual recipient test. A rejection is recorded in ResultErr
                // without setting ConnectError, so QUIT and the summary still follow.
                if (!ConnectError && !RespError)
                {
                    HlpMain.PrintRTFLine(rtfMailCheck, "");
                    HlpMain.PrintRTFLine(rtfMailCheck, "RCPT TO:<" + mailAddress + ">", Color.Navy);
                    ConnectError = !client.SendLine("RCPT TO:<" + mailAddress + ">");
                    if (ConnectError)
                    {
                        HlpMain.PrintRTFLine(rtfMailCheck, Lng.Str("Main.Report.MailCheck.SendError", "Der Befehl konnte nicht gesendet werden."), Color.Firebrick);
                        RespError = true;
                    }
                    if (priv_CancelProcessing)
                    {
                        return;
                    }
                    ConnectResp = Fnc.RemoveLastLineEnding(client.ReceiveAvailable());
                    if (string.IsNullOrEmpty(ConnectResp))
                    {
                        HlpMain.PrintRTFLine(rtfMailCheck, Lng.Str("Main.Report.MailCheck.Timeout", "Der Server antwortete nicht (Timeout)."), Color.Firebrick);
                        RespError = true;
                    }
                    else
                    {
                        HlpMain.PrintRTFLine(rtfMailCheck, ConnectResp, Color.Black);
                        try
                        {
                            respNumber = Convert.ToInt32(Fnc.StrPart(ConnectResp, " ", 1));
                        }
                        catch
                        {
                            respNumber = 0;
                        }
                        if ((respNumber >= 200) && (respNumber < 300))
                        {
                            ResultOk = ResultOk + Lng.Str("Main.Report.MailCheck.Result.RecipientAccepted", "  Die Empfängeradresse <{0}> wurde akzeptiert.", mailAddress) + "\r\n";
                        }
                        else
                        {
                            ResultErr = ResultErr + Lng.Str("Main.Report.MailCheck.Result.RecipientNotAccepted", "  Die Empfängeradresse <{0}> wurde nicht akzeptiert.", mailAddress) + "\r\n";
                        }
                    }
                }
                if (priv_CancelProcessing)
                {
                    return;
                }

                // QUIT is sent whenever no reply went missing, even after a rejected command, so
                // the session ends in an orderly way. Its send and read outcomes no longer affect
                // the summary.
                if (!RespError)
                {
                    HlpMain.PrintRTFLine(rtfMailCheck, "");
                    HlpMain.PrintRTFLine(rtfMailCheck, "QUIT", Color.Navy);
                    ConnectError = !client.SendLine("QUIT");
                    if (ConnectError)
                    {
                        HlpMain.PrintRTFLine(rtfMailCheck, Lng.Str("Main.Report.MailCheck.SendError", "Der Befehl konnte nicht gesendet werden."), Color.Firebrick);
                    }
                    if (priv_CancelProcessing)
                    {
                        return;
                    }
                    ConnectResp = Fnc.RemoveLastLineEnding(client.ReceiveAvailable());
                    if (string.IsNullOrEmpty(ConnectResp))
                    {
                        HlpMain.PrintRTFLine(rtfMailCheck, Lng.Str("Main.Report.MailCheck.Timeout", "Der Server antwortete nicht (Timeout)."), Color.Firebrick);
                    }
                    else
                    {
                        HlpMain.PrintRTFLine(rtfMailCheck, ConnectResp, Color.Black);
                    }
                }

                if (priv_CancelProcessing)
                {
                    return;
                }
                // Disconnect is reached on every path that was not cancelled, including when no
                // connection was ever made.
                ConnectError = !client.Disconnect();
                HlpMain.PrintRTFLine(rtfMailCheck, "");
                HlpMain.PrintRTFLine(rtfMailCheck, Lng.Str("Main.Report.MailCheck.Disconnect", "Verbindung mit MX-Server \"{0}\" beendet.", ConnectServer), Color.Purple);

                // The summary appears only when no reply went missing. Errors are printed before
                // successes, and TrimEnd removes the line break added after the last entry.
                if (!RespError)
                {
                    if ((ResultOk != "") || (ResultErr != ""))
                    {
                        HlpMain.PrintRTFLine(rtfMailCheck, "");
                        HlpMain.PrintRTFLine(rtfMailCheck, Lng.Str("Main.Report.MailCheck.Result.Title", "Ergebnis:"), Color.Blue, FontStyle.Bold);
                        if (ResultErr != "")
                        {
                            HlpMain.PrintRTFLine(rtfMailCheck, ResultErr.TrimEnd(), Color.Firebrick);
                        }
                        if (ResultOk != "")
                        {
                            HlpMain.PrintRTFLine(rtfMailCheck, ResultOk.TrimEnd(), Color.Green);
                        }
                    }
                }
            }
            finally
            {
                EndProcess(btnMailCheckStart, rtfMailCheck);
            }
        }
    }
}
