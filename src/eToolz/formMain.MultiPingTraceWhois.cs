/*
 * Event handlers for three tools in the main form: a context menu and column sorting on the
 * MultiPing list, a traceroute built from repeated pings with a rising TTL, and whois lookups.
 * Trace and whois each clear their output box, run between BeginProcess and a finally that calls
 * EndProcess, and print each result into their rich text box as it arrives. Both run on the UI
 * thread and call Application.DoEvents between network steps, so the user can set the shared
 * priv_CancelProcessing flag, which is checked right after each call. Whois either asks one server
 * chosen by the user, or resolves the host first and then runs a domain query, a network query, or
 * both.
 */
using System;
using System.Drawing;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using Microsoft.Win32;
using System.Threading;
using System.Web;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.ServiceProcess;
namespace eToolz
{
	public partial class formMain : System.Windows.Forms.Form
	{



		// --- EVENT HANDLER ----------------------------------------------------------------------



		//  MultiPing ///////////////////////////////////////////////////////////////////////////////

		private void pmnuMultiPingHostnameCopy_Click(object sender, System.EventArgs e)
		{
			// Acts only when exactly one row is selected; sub-item 3 of that row holds the host
			// text that is copied, and an empty cell copies nothing.
			if(lvMultiPing.SelectedItems.Count != 1)
				return;

			string strTmp;
			strTmp = lvMultiPing.SelectedItems[0].SubItems[3].Text;
			if(strTmp != "")
				Clipboard.SetText(strTmp, TextDataFormat.Text);
		}

		/// <summary>
		/// Sends the selected row's host text to another tool. The menu item that raised the event
		/// carries the target tool's key in its Tag, so this one handler serves every such menu
		/// entry.
		/// </summary>
		private void pmnuMultiPingHostnameUseSelItem_Click(object sender, System.EventArgs e)
		{
			if(lvMultiPing.SelectedItems.Count != 1)
				return;

			string strHost;
			strHost = lvMultiPing.SelectedItems[0].SubItems[3].Text;
			if(strHost == "")
				return;
			
			if(sender == null)
				return;
			ToolStripItem pItem = sender as ToolStripItem;
			if(pItem == null)
				return;
			
			string strSendItem;
			strSendItem = pItem.Tag.ToString();
			if(string.IsNullOrEmpty(strSendItem))
				 return;
			
			SendStringToTool(strHost, strSendItem);
		}

		private void pmnuMultiPingCopy_Click(object sender, System.EventArgs e)
		{
			// Copies the list with the separator format chosen in the settings dialog.
			HlpMain.CopyListViewItems(lvMultiPing, false, true, Settings.MultiPing.ListCopyFormat);
		}

		private void pmnuMultiPingSelectAll_Click(object sender, System.EventArgs e)
		{
			if(lvMultiPing.Items.Count == 0)
				return;

			for(int iLV=0; iLV<lvMultiPing.Items.Count; iLV++)
				lvMultiPing.Items[iLV].Selected = true;
		}

		private void lvMultiPing_ColumnClick(object sender, System.Windows.Forms.ColumnClickEventArgs e)
		{
			// Clicking the sorted column again flips the order, and a new column always starts
			// ascending. Example: two clicks on column 1 sort it ascending, then descending; a
			// click on column 2 then sorts column 2 ascending.
			if(e.Column == priv_MultiPingColumnSorter.SortColumn)
			{
				if(priv_MultiPingColumnSorter.Order == SortOrder.Ascending)
					priv_MultiPingColumnSorter.Order = SortOrder.Descending;
				else
					priv_MultiPingColumnSorter.Order = SortOrder.Ascending;
			}
			else
			{
				priv_MultiPingColumnSorter.SortColumn = e.Column;
				priv_MultiPingColumnSorter.Order = SortOrder.Ascending;
			}
			
			// Column 4 is compared as numbers, so "9" sorts before "10"; all other columns use the
			// sorter's object comparison.
			if(e.Column == 4)
				priv_MultiPingColumnSorter.DataType = ListViewColumnSorter.EColumnSortDataType.Number;
			else
				priv_MultiPingColumnSorter.DataType = ListViewColumnSorter.EColumnSortDataType.Object;

			// Sort runs only after the sorter is set up; then the header marks are cleared from
			// all columns and drawn again on the clicked one only.
			lvMultiPing.Sort();
			HlpMain.RemoveListViewSortMarks(lvMultiPing);
			HlpMain.AddListViewSortMark(lvMultiPing, e.Column, priv_MultiPingColumnSorter.Order);
		}




		// ///////////////////////////////////////////////////////////////////////////////////////////////////////////
		// TRACE
		//
		private void btnTraceStart_Click(object sender, System.EventArgs e)
		{
			// When CheckCancelProcess returns true, the click ends here and no new trace starts.
			if(CheckCancelProcess(btnTraceStart))
				return;

			string strHost;
			// The host is trimmed and lower-cased before it goes into the recent list; an empty
			// entry only puts the focus back on the box.
			strHost = cmbTraceQuery.Text.Trim().ToLowerInvariant();
			if(strHost=="")
			{
				cmbTraceQuery.Focus();
				return;
			}

			HlpMain.AddToComboList(cmbTraceQuery, strHost, Settings.General.MaxRecentItems);

			try
			{
				// From here on the code sits in try/finally, so EndProcess runs on every exit,
				// including the early returns for an unusable host and for a cancel.
				BeginProcess(btnTraceStart, true, new Control[] {this.rtfTrace});

				this.rtfTrace.Clear();

				CHostInfo udtHostInfo;
				// PrintHostInformation resolves the host and prints its details. Null stops the
				// trace; otherwise udtHostInfo.IPAddress is the target of every ping below.
				udtHostInfo = this.PrintHostInformation(strHost, false, EHostInfoRequest.Default, this.rtfTrace);
				if(udtHostInfo == null)
					return;

				HlpMain.PrintRTFLine(this.rtfTrace, "");


				int iMaxHops;
				iMaxHops     = (int)nudTraceMaxHops.Value;
				int iTimeout;
				iTimeout     = Convert.ToInt32(cmbTraceTimeout.Text);
				int iMaxRetr;
				iMaxRetr     = (int)nudTraceMaxRetries.Value;
				int iOptBytes;
				iOptBytes    = Settings.Trace.Bytes;
				
				Ping pingSender;
				pingSender   = new Ping();
				PingReply reply;
				reply        = null;
				PingOptions pingOptions;
				pingOptions  = new PingOptions();
				byte[] buffer;
				buffer       = new byte[0];
				long lngTicks;
				lngTicks     = 0;
				int iFails;
				iFails       = 0;
				string strHostName;
				strHostName  = "";


				// The payload size comes from Settings.Trace.Bytes (8 to 1024 in the settings
				// dialog), and every byte is set to the same fixed value.
				Array.Resize(ref buffer, iOptBytes);
				for(int iTmp = 0; iTmp < iOptBytes; iTmp++)
					buffer[iTmp] = (byte)88;
				
				HlpMain.PrintRTFLine(this.rtfTrace, Lng.Str("Main.Report.Trace.Start", "Verfolge die Route zu \"{0}\" über max. {1} Abschnitte:", udtHostInfo.IPAddress +'\0'+ iMaxHops.ToString("#,##0")), Color.Purple);
				HlpMain.PrintRTFLine(this.rtfTrace, "");
				
				// Each pass pings the target with a TTL equal to the hop number, so the router
				// where the TTL runs out answers with its own address. The loop ends on Success,
				// at iMaxHops, or on a cancel.
				for(int iTTL = 1; iTTL <= iMaxHops; iTTL++)
				{
					pingOptions.Ttl = iTTL;
					
					try
					{
						lngTicks = DateTime.Now.Ticks;
						
						try
						{
							// A send or receive error prints a message here and does not leave the
							// loop.
							reply = pingSender.Send(udtHostInfo.IPAddress, iTimeout, buffer, pingOptions);
						}
						catch
						{
							HlpMain.PrintRTFLine(this.rtfTrace, Lng.Str("Main.Report.Trace.SndRcvError", "Fehler beim Senden oder Empfangen."), Color.Firebrick);
						}
						
						// DoEvents lets the window repaint and take a cancel click during the
						// blocking pings. The flag is checked right after, and this return still
						// runs EndProcess.
						Application.DoEvents();
						if(priv_CancelProcessing)
							return;

						HlpMain.PrintRTFText(this.rtfTrace, Lng.Str("Main.Report.Trace.Reply.Number", "  {0}:", iTTL.ToString().PadLeft(2, ' ')) +" ", Color.Navy);
						// a hop that does not answer in time is reported and retried below
						if(reply.Status == IPStatus.TimedOut)
							throw new System.TimeoutException();
						
						// DateTime ticks are 100 ns, so dividing by 10,000 gives milliseconds; a
						// difference of 250,000 ticks prints as 25 ms. The time also includes the
						// DoEvents and output calls made since the start mark.
						lngTicks = (DateTime.Now.Ticks - lngTicks) / 10000;
						
						// With name resolution on, the hop's reverse-lookup name is added in
						// parentheses. When no name is found, the line looks the same as without
						// resolution.
						if(chkTraceResolve.Checked)
						{
							strHostName = Fnc.GetHostNameByIP(reply.Address.ToString());
							if(strHostName != "")
								HlpMain.PrintRTFLine(this.rtfTrace, Lng.Str("Main.Report.Trace.Reply.TimeIPHost", "{0} ms  {1} ({2})", lngTicks.ToString("#,##0").PadLeft(5, ' ') +'\0'+ reply.Address.ToString().PadRight(15, ' ') +'\0'+ strHostName), Color.Black);
							else
								HlpMain.PrintRTFLine(this.rtfTrace, Lng.Str("Main.Report.Trace.Reply.TimeIP", "{0} ms  {1}", lngTicks.ToString("#,##0").PadLeft(5, ' ') +'\0'+ reply.Address.ToString().PadRight(15, ' ')), Color.Black);
						}
						else
							HlpMain.PrintRTFLine(this.rtfTrace, Lng.Str("Main.Report.Trace.Reply.TimeIP", "{0} ms  {1}", lngTicks.ToString("#,##0").PadLeft(5, ' ') +'\0'+ reply.Address.ToString().PadRight(15, ' ')), Color.Black);
						
						// Only Success means the target itself answered; answers from routers on
						// the way do not end the loop.
						if(reply.Status == IPStatus.Success)
						{
							HlpMain.PrintRTFLine(this.rtfTrace, "");
							HlpMain.PrintRTFLine(this.rtfTrace, Lng.Str("Main.Report.Trace.HostReached", "Der Zielhost \"{0}\" wurde erreicht.", udtHostInfo.IPAddress), Color.Purple);
							break;
						}
					}
					catch
					{
						// Any exception in the hop block lands here, including the
						// TimeoutException thrown above.
						HlpMain.PrintRTFLine(this.rtfTrace, Lng.Str("Main.Report.Trace.Reply.Timeout", "    *     Zeitüberschreitung der Anforderung."), Color.Firebrick);
						
						// A failed hop is retried by stepping iTTL back, so the loop's increment
						// repeats the same TTL. After iMaxRetr failures the counter resets and the
						// trace moves on; with iMaxRetr 3, three timeout lines print before the
						// next hop is tried.
						iFails++;
						if(iFails >= iMaxRetr)
							iFails = 0;
						else
							iTTL--;
					}
					
					// This is checked after the catch, so a hop about to be retried at the last
					// TTL does not print the line yet. A Success on the last hop breaks out before
					// reaching it.
					if(iTTL == iMaxHops)
					{
						HlpMain.PrintRTFLine(this.rtfTrace, "");
						HlpMain.PrintRTFLine(this.rtfTrace, Lng.Str("Main.Report.Trace.MaxHops", "Die maximale Anzahl der Rückverfolgungsschritte wurde erreicht."), Color.Purple);
					}
					
					Application.DoEvents();
					if(priv_CancelProcessing)
						return;
				}
			}
			finally
			{
				this.EndProcess(btnTraceStart, rtfTrace);
			}
		}




		// ///////////////////////////////////////////////////////////////////////////////////////////////////////////
		// WHOIS
		//
		private void btnWhoisStart_Click(object sender, System.EventArgs e)
		{
			if(CheckCancelProcess(btnWhoisStart))
				return;

			string strQuery;
			strQuery = cmbWhoisQuery.Text.Trim();
			if(strQuery=="")
			{
				cmbWhoisQuery.Focus();
				return;
			}

			string strWhoisServer;
			int iWhoisPort;
			strWhoisServer = "";
			// 43 is the whois port used when the server entry has no port or cannot be split.
			iWhoisPort = 43; // Normal Whois port

			if(chkWhoisDirect.Checked)
			{
				cmbWhoisServer.Text = cmbWhoisServer.Text.Trim().ToLowerInvariant();
				if(cmbWhoisServer.Text.StartsWith("whois://"))
					cmbWhoisServer.Text = cmbWhoisServer.Text.Remove(0,8);

				HlpMain.AddToComboList(cmbWhoisServer, cmbWhoisServer.Text, Settings.General.MaxRecentItems);

				if(Fnc.SplitHostAndPort(cmbWhoisServer.Text, out strWhoisServer, out iWhoisPort) == false)
					iWhoisPort = 43;

				// This return and the one for an empty query both come before BeginProcess, so
				// EndProcess has nothing to undo.
				if(strWhoisServer=="")
				{
					cmbWhoisServer.Focus();
					return;
				}
			}

			HlpMain.AddToComboList(cmbWhoisQuery, strQuery, Settings.General.MaxRecentItems);


			bool bDomainQuery;
			bool bNetworkQuery;
			// A query kind counts only when its box is both checked and enabled; in direct mode
			// both boxes are disabled, so neither kind runs.
			bDomainQuery  = (chkWhoisQueryDomain.Checked  && chkWhoisQueryDomain.Enabled);
			bNetworkQuery = (chkWhoisQueryNetwork.Checked && chkWhoisQueryNetwork.Enabled);

			
			try
			{
				BeginProcess(btnWhoisStart, true, new Control[] {this.rtfWhois});

				this.rtfWhois.Clear();

				CHostInfo udtHostInfo;
				// udtHostInfo starts empty and stays empty in direct mode, where the host is never
				// resolved.
				udtHostInfo      = new CHostInfo();
				Whois.WhoisInfoRecord udtWhoisInfo;
				udtWhoisInfo     = new Whois.WhoisInfoRecord();


				if(chkWhoisDirect.Checked)
				{
					// Direct query /////////////////////
					HlpMain.PrintRTFLine(this.rtfWhois, Lng.Str("Main.Report.Whois.DirectQuery.Title", "Direkte Anfrage:"), Color.Blue, FontStyle.Bold);
					HlpMain.PrintRTFLine(this.rtfWhois, "");

					udtWhoisInfo.WhoisServer = strWhoisServer;
					udtWhoisInfo.WhoisPort   = iWhoisPort;

					// Direct mode passes the typed text as the query, and the user's server and
					// port in udtWhoisInfo.
					Whois_Query(EWhoisQueryType.Direct, udtWhoisInfo, udtHostInfo, Settings.Whois.Timeout, strQuery);
				}
				else
				{
					// Var query ////////////////////////
					udtHostInfo = this.PrintHostInformation(
						strQuery, 
						chkWhoisVerify.Checked, 
						(EHostInfoRequest.Domainname | EHostInfoRequest.TopLevelDomain | EHostInfoRequest.IPInformation | EHostInfoRequest.IPInformationRIR), 
						this.rtfWhois);
					
					if(udtHostInfo == null)
						return;

					Application.DoEvents();
					if(priv_CancelProcessing)
						return;

					if(bDomainQuery)
					{
						HlpMain.PrintRTFLine(this.rtfWhois, "");
						HlpMain.PrintRTFLine(this.rtfWhois, Lng.Str("Main.Report.Whois.DomainQuery.Title", "Domainanfrage:"), Color.Blue, FontStyle.Bold);
						HlpMain.PrintRTFLine(this.rtfWhois, "");
					
						// Both the IDN domain name and the top-level domain are needed. Without
						// either one the whole whois run ends here, and the network query is
						// skipped too.
						if(udtHostInfo.DomainnameIDN == "")
						{
							HlpMain.PrintRTFLine(this.rtfWhois, Lng.Str("Main.Report.Whois.DomainQuery.NoDomainName", "Für die Domainanfrage ist kein Domainname verfügbar."), Color.Firebrick);
							return;
						}
						if(udtHostInfo.TopLevelDomain == "")
						{
							HlpMain.PrintRTFLine(this.rtfWhois, Lng.Str("Main.Report.Whois.DomainQuery.NoTLD", "Für die Domainanfrage ist keine Top-Level Domain verfügbar."), Color.Firebrick);
							return;
						}

						// The top-level domain is lower-cased and turned into IDN form before the
						// database lookup.
						udtWhoisInfo = Whois.GetWhoisInfoByTLDIDN(Fnc.StrToIDN(udtHostInfo.TopLevelDomain.ToLowerInvariant()));
						// A missing record is replaced by an empty one, and an empty server gets
						// its notice and, if present, a web link. In both cases the server falls
						// back to whois.iana.org below, so the domain query always runs.
						if(udtWhoisInfo == null)
						{
							HlpMain.PrintRTFLine(this.rtfWhois, Lng.Str("Main.Report.Whois.DomainQuery.NoTLDInfo", "Für die Top-Level Domain \"{0}\" wurden keine Informationen gefunden.", udtHostInfo.TopLevelDomain), Color.Firebrick);
							HlpMain.PrintRTFLine(this.rtfWhois, "");
							
							udtWhoisInfo = new Whois.WhoisInfoRecord();
						}
						else if(udtWhoisInfo.WhoisServer == "")
						{
							HlpMain.PrintRTFLine(this.rtfWhois, Lng.Str("Main.Report.Whois.NoWhoisServer", "Es wurde kein passender Whois-Server gefunden."), Color.Firebrick);

							if(udtWhoisInfo.LinkURL != "")
							{
								HlpMain.PrintRTFLine(this.rtfWhois, "");
								HlpMain.PrintRTFPairLine(this.rtfWhois, Lng.Str("Main.Report.Whois.WhoisLink.Title", "Whois-Link:") +" ", udtWhoisInfo.LinkURL, Color.Navy, Color.Black);
								HlpMain.PrintRTFLine(this.rtfWhois, "");
							}
						}
						if(udtWhoisInfo.WhoisServer == "")
							udtWhoisInfo.WhoisServer = "whois.iana.org";

						// Passes an empty query string, where the direct query passes the typed
						// text.
						Whois_Query(EWhoisQueryType.Domain, udtWhoisInfo, udtHostInfo, Settings.Whois.Timeout, "");
					}

					Application.DoEvents();
					if(priv_CancelProcessing)
						return;

					if(bNetworkQuery)
					{
						HlpMain.PrintRTFLine(this.rtfWhois, "");
						HlpMain.PrintRTFLine(this.rtfWhois, Lng.Str("Main.Report.Whois.NetworkQuery.Title", "Netzwerkanfrage:"), Color.Blue, FontStyle.Bold);
						HlpMain.PrintRTFLine(this.rtfWhois, "");
					
						if(udtHostInfo.IPAddress == "")
						{
							HlpMain.PrintRTFLine(this.rtfWhois, Lng.Str("Main.Report.Whois.NetzworkQuery.NoIPAddress", "Für die Netzwerkanfrage ist keine IP-Adresse verfügbar."), Color.Firebrick);
							return;
						}

						string strInfoWhois;
						// The network server name comes from the setting or, when NetServerFromDB
						// allows it, from the registry named in the host info, unless that is
						// empty or "IANA". Its database key is "NET-" plus the name, e.g.
						// "NET-RIPE".
						strInfoWhois = Settings.Whois.NetServer;
						if(Settings.Whois.NetServerFromDB && (udtHostInfo.IpInfoWhois != ""&& udtHostInfo.IpInfoWhois != "IANA"))
							strInfoWhois = udtHostInfo.IpInfoWhois;

						udtWhoisInfo = Whois.GetWhoisInfoByTLD("NET-" + strInfoWhois);
						// Unlike the domain query there is no fallback server: a missing record or
						// an empty server ends the run after the message.
						if(udtWhoisInfo == null)
						{
							HlpMain.PrintRTFLine(this.rtfWhois, Lng.Str("Main.Report.Whois.ServerNotInDB", "Der Whois-Server für \"{0}\" wurde nicht in der Datenbank gefunden.", Settings.Whois.NetServer), Color.Firebrick);
							return;
						}
						else if(udtWhoisInfo.WhoisServer == "")
						{
							HlpMain.PrintRTFLine(this.rtfWhois, Lng.Str("Main.Report.Whois.NoWhoisServer", "Es wurde kein passender Whois-Server gefunden."), Color.Firebrick);
							
							if(udtWhoisInfo.LinkURL != "")
							{
								HlpMain.PrintRTFLine(this.rtfWhois, "");
								HlpMain.PrintRTFPairLine(this.rtfWhois, Lng.Str("Main.Report.Whois.WhoisLink.Title", "Whois-Link:") +" ", udtWhoisInfo.LinkURL, Color.Navy, Color.Black);
							}
							return;
						}

						Whois_Query(EWhoisQueryType.Network, udtWhoisInfo, udtHostInfo, Settings.Whois.Timeout, "");
					}
				}
			}
			finally
			{
				// EndProcess runs first. The two handler calls after it apply the enabled states
				// from the direct-mode box again, and make sure one of the two query kinds stays
				// checked.
				EndProcess(btnWhoisStart, rtfWhois);
				
				// Correct control states of query buttons
				chkWhoisDirect_CheckedChanged(null, e);
				chkWhoisQueryDomainNetwork_CheckedChanged(chkWhoisQueryDomain,e);
			}
		}

		/// <summary>
		/// Direct mode enables only the server box; the verify and query-kind boxes serve only the
		/// resolving path, so they are disabled.
		/// </summary>
		private void chkWhoisDirect_CheckedChanged(object sender, System.EventArgs e)
		{
			cmbWhoisServer.Enabled       = chkWhoisDirect.Checked;
			chkWhoisVerify.Enabled       = !chkWhoisDirect.Checked;
			chkWhoisQueryDomain.Enabled  = !chkWhoisDirect.Checked;
			chkWhoisQueryNetwork.Enabled = !chkWhoisDirect.Checked;
		}

		/// <summary>
		/// Keeps at least one of the domain and network boxes checked: clearing one checks the
		/// other. Senders whose type is not exactly CheckBox are ignored.
		/// </summary>
		private void chkWhoisQueryDomainNetwork_CheckedChanged(object sender, System.EventArgs e)
		{
			if(sender.GetType() != typeof(CheckBox))
				return;

			if(((CheckBox)sender).Name == "chkWhoisQueryDomain")
			{
				if(!chkWhoisQueryDomain.Checked)
					chkWhoisQueryNetwork.Checked = true;
			}
			else if(((CheckBox)sender).Name == "chkWhoisQueryNetwork")
			{
				if(!chkWhoisQueryNetwork.Checked)
					chkWhoisQueryDomain.Checked = true;
			}
		}
	}
}
