/*
 * Builds the "local host" report in rtfLocal when the start button is clicked. It prints the local
 * name and addresses, the external address and hostname, and the configured DNS resolvers. When
 * the adapter checkbox is on, it also prints each network interface with its MAC, address lists
 * and optional IPv4 statistics. The run is framed by CheckCancelProcess, BeginProcess and
 * EndProcess, and the cancel flag is polled between sections and inside the address loops. The
 * last handler keeps the statistics checkbox usable only while adapter info is selected.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Net;
using System.Net.NetworkInformation;
using Heijden.DNS;

namespace eToolz {
	public partial class formMain : System.Windows.Forms.Form {

		#region local host

		private void btnLocalStart_Click(object sender, EventArgs e) {

			// A click while a run is active is treated as a cancel request, and no new report is
			// started.
			if (CheckCancelProcess(this.btnLocalStart)) return;

			// Any exception inside the report is caught without a message, and the report simply
			// stops at that point.
			try {
				// Cancel is allowed, and rtfLocal stays enabled while the rest of the page is
				// disabled.
				BeginProcess(this.btnLocalStart, true, this.rtfLocal);

				this.rtfLocal.Clear();

				// HostName

				HlpMain.PrintRTFLine(this.rtfLocal, Lng.Str("Main.Report.Local.LocalHost.Title", "Eigener Rechner:"), Color.Blue, FontStyle.Bold);

				HlpMain.PrintRTFPairLine(this.rtfLocal, Lng.Str("Main.Report.Local.LocalHost.Hostname", "  Hostname:   "), Dns.GetHostName(), Color.Navy, Color.Black);

				HlpMain.PrintRTFPairLine(this.rtfLocal, Lng.Str("Main.Report.Local.LocalHost.IPAddress", "  IP-Adresse: "), Fnc.GetIPByHostName(Dns.GetHostName()), Color.Navy, Color.Black);

				// IPs

				if (priv_CancelProcessing) return;

				HlpMain.PrintRTFLine(this.rtfLocal, "");
				HlpMain.PrintRTFLine(this.rtfLocal, Lng.Str("Main.Report.Local.OwnIPs.Title", "Eigene IP-Adressen:"), Color.Blue, FontStyle.Bold);

				// The loopback address is printed first with its own label. The host's address
				// list follows, and it may include the loopback address again.
				string l_ip = "  " + IPAddress.Loopback.ToString();
				if (this.chkLocalResolve.Checked) {
					l_ip = l_ip + " (" + Fnc.GetHostNameByIP(IPAddress.Loopback.ToString()) + ")";
				}
				HlpMain.PrintRTFText(this.rtfLocal, l_ip, Color.Black);
				HlpMain.PrintRTFLine(this.rtfLocal, " " + Lng.Str("Main.Report.Local.OwnIPs.Loopback", "(Loopback-Adresse)"), Color.Gray);

				// A null address list skips this block without error.
				IPAddress[] l_hia = Fnc.GetIPHostEntry(Dns.GetHostName()).AddressList;
				if (l_hia != null) {
					foreach (IPAddress l_a in l_hia) {
						l_ip = "  " + l_a.ToString();
						if (this.chkLocalResolve.Checked) {
							l_ip = l_ip + " (" + Fnc.GetHostNameByIP(l_a.ToString()) + ")";
						}
						HlpMain.PrintRTFLine(this.rtfLocal, l_ip, Color.Black);
					}
				}

				// External

				if (priv_CancelProcessing) return;

				// When the checkbox is off, the values already held in the external IP and
				// hostname fields are printed without being refreshed. An empty value prints as
				// not available.
				if (this.chkLocalExternal.Checked) {
					HlpMain.RetrieveExternalHostInfo(false);
				}

				HlpMain.PrintRTFLine(this.rtfLocal, "");
				HlpMain.PrintRTFLine(this.rtfLocal, Lng.Str("Main.Report.Local.External.Title", "Externe Host-Informationen:"), Color.Blue, FontStyle.Bold);

				HlpMain.PrintRTFText(this.rtfLocal, Lng.Str("Main.Report.Local.External.IPAddress", "  IP-Adresse: "), Color.Navy);
				if (HlpMain.pub_ExternalIPAddress == "") {
					HlpMain.PrintRTFLine(this.rtfLocal, Lng.Str("Main.Report.Local.External.NotAvailable", "(Nicht verfügbar)"), Color.Gray);
				} else {
					HlpMain.PrintRTFLine(this.rtfLocal, HlpMain.pub_ExternalIPAddress, Color.Black);
				}

				HlpMain.PrintRTFText(this.rtfLocal, Lng.Str("Main.Report.Local.External.Hostname", "  Hostname:   "), Color.Navy);
				if (HlpMain.pub_ExternalHostname == "") {
					HlpMain.PrintRTFLine(this.rtfLocal, Lng.Str("Main.Report.Local.External.NotAvailable", "(Nicht verfügbar)"), Color.Gray);
				} else {
					HlpMain.PrintRTFLine(this.rtfLocal, HlpMain.pub_ExternalHostname, Color.Black);
				}

				// DNS: aus HlpMain.UpdateSettings_DnsResolver()

				if (priv_CancelProcessing) return;

				HlpMain.PrintRTFLine(this.rtfLocal, "");
				HlpMain.PrintRTFLine(this.rtfLocal, Lng.Str("Main.Report.Local.DNS.Title", "DNS-Server:"), Color.Blue, FontStyle.Bold);

				Resolver l_dns = HlpMain.UpdateSettings_DnsResolver();
				// Servers are numbered from 1, padded to two characters. For example, index 0
				// gives " 1." and index 9 gives "10.", and each server is followed by its address
				// and port.
				for (int l_i = 0; l_i < l_dns.DnsServers.Length; l_i++) {
					HlpMain.PrintRTFPairLine(this.rtfLocal, Lng.Str("Main.Report.Local.DNS.Number", "  {0}. DNS-Server:", (l_i+1).ToString().PadLeft(2, ' ')) + " ", l_dns.DnsServers[l_i].Address.ToString() + ":" + l_dns.DnsServers[l_i].Port.ToString(), Color.Navy, Color.Black);
				}

				if (priv_CancelProcessing) return;

				// One list is reused for every address category of every adapter. It is cleared
				// before each category and only removes duplicate entries within that category.
				List<string> l_ipaddr = new List<string>();
				string l_str = "";
				string l_name = "";

				// Network

				if (this.chkLocalAdapterInfo.Checked) {
					if (priv_CancelProcessing) return;

					HlpMain.PrintRTFLine(this.rtfLocal, "");
					NetworkInterface[] l_nif = NetworkInterface.GetAllNetworkInterfaces();
					// With no interfaces, even the section title is skipped.
					if (l_nif.Length > 0) {
						HlpMain.PrintRTFLine(this.rtfLocal, Lng.Str("Main.Report.Local.Net.Title", "Netzwerkadapter:"), Color.Blue, FontStyle.Bold);
						foreach (NetworkInterface l_Itfc in l_nif) {
							// The type and name are passed as one argument joined by '\0', while
							// the text has the two placeholders {0} and {1}.
							HlpMain.PrintRTFLine(this.rtfLocal, Lng.Str("Main.Report.Local.Net.Intereface", "  {0} \"{1}\":", l_Itfc.NetworkInterfaceType.ToString() + '\0' + l_Itfc.Name), Color.Navy, FontStyle.Bold);

							HlpMain.PrintRTFPairLine(this.rtfLocal, Lng.Str("Main.Report.Local.Net.Description", "    Beschreibung: "), l_Itfc.Description, Color.Navy, Color.Black);

							// MAC
							l_name = "";
							// Each byte becomes two upper-case hex digits joined by dashes. For
							// example, bytes 0x00, 0x1A and 0x2B give "00-1A-2B". An interface
							// with an empty physical address prints no MAC line.
							foreach (byte l_ab in l_Itfc.GetPhysicalAddress().GetAddressBytes()) {
								if (l_name != "") {
									l_name = l_name + "-";
								}
								l_name = l_name + l_ab.ToString("X2");
							}
							if (l_name != "") {
								HlpMain.PrintRTFPairLine(this.rtfLocal, Lng.Str("Main.Report.Local.Net.MacAddress", "    MAC-Adresse:  "), l_name, Color.Navy, Color.Black);
							}

							// Props
							IPInterfaceProperties l_IPP = l_Itfc.GetIPProperties();

							// DNS-Suffix 
							if (l_IPP.DnsSuffix != "") {
								HlpMain.PrintRTFPairLine(this.rtfLocal, Lng.Str("Main.Report.Local.Net.DnsSuffix", "    DNS-Suffix:   "), l_IPP.DnsSuffix, Color.Navy, Color.Black);
							}

							// IP-Adresses
							l_str = "";
							l_ipaddr.Clear();
							// Every address category below follows the same pattern. An address
							// seen earlier in the category is skipped, the rest are joined with ",
							// " and each is optionally followed by its reverse-lookup name. The
							// category line is printed only if at least one address remains.
							foreach (UnicastIPAddressInformation l_IPa in l_IPP.UnicastAddresses) {
								l_name = l_IPa.Address.ToString();
								if (!l_ipaddr.Contains(l_name)) {
									l_ipaddr.Add(l_name);
									if (l_str != "") {
										l_str = l_str + ", ";
									}
									l_str = l_str + l_name;
									if (this.chkLocalResolve.Checked) {
										l_str = l_str + " (" + Fnc.GetHostNameByIP(l_name) + ")";
									}

									// The cancel flag is checked after each new address, because a
									// reverse lookup per address can take noticeable time.
									if (priv_CancelProcessing) return;
								}
							}
							if (l_str != "") {
								HlpMain.PrintRTFPairLine(this.rtfLocal, Lng.Str("Main.Report.Local.Net.IPAddress", "    IP-Adresse:   "), l_str, Color.Navy, Color.Black);
							}

							// DHCP-Server
							l_str = "";
							l_ipaddr.Clear();
							foreach (IPAddress l_ipa in l_IPP.DhcpServerAddresses) {
								l_name = l_ipa.ToString();
								if (!l_ipaddr.Contains(l_name)) {
									l_ipaddr.Add(l_name);
									if (l_str != "") {
										l_str = l_str + ", ";
									}
									l_str = l_str + l_name;
									if (this.chkLocalResolve.Checked) {
										l_str = l_str + " (" + Fnc.GetHostNameByIP(l_name) + ")";
									}

									if (priv_CancelProcessing) return;
								}
							}
							if (l_str != "") {
								HlpMain.PrintRTFPairLine(this.rtfLocal, Lng.Str("Main.Report.Local.Net.DhcpServer", "    DHCP-Server:  "), l_str, Color.Navy, Color.Black);
							}

							// DNS-Server
							l_str = "";
							l_ipaddr.Clear();
							foreach (IPAddress l_ipa in l_IPP.DnsAddresses) {
								l_name = l_ipa.ToString();
								if (!l_ipaddr.Contains(l_name)) {
									l_ipaddr.Add(l_name);
									if (l_str != "") {
										l_str = l_str + ", ";
									}
									l_str = l_str + l_name;
									if (this.chkLocalResolve.Checked) {
										l_str = l_str + " (" + Fnc.GetHostNameByIP(l_name) + ")";
									}

									if (priv_CancelProcessing) return;
								}
							}
							if (l_str != "") {
								HlpMain.PrintRTFPairLine(this.rtfLocal, Lng.Str("Main.Report.Local.Net.DnsServer", "    DNS-Server:   "), l_str, Color.Navy, Color.Black);
							}

							// Gateway-Addresses
							l_str = "";
							l_ipaddr.Clear();
							foreach (GatewayIPAddressInformation l_Ga in l_IPP.GatewayAddresses) {
								l_name = l_Ga.Address.ToString();
								if (!l_ipaddr.Contains(l_name)) {
									l_ipaddr.Add(l_name);
									if (l_str != "") {
										l_str = l_str + ", ";
									}
									l_str = l_str + l_name;
									if (this.chkLocalResolve.Checked) {
										l_str = l_str + " (" + Fnc.GetHostNameByIP(l_name) + ")";
									}

									if (priv_CancelProcessing) return;
								}
							}
							if (l_str != "") {
								HlpMain.PrintRTFPairLine(this.rtfLocal, Lng.Str("Main.Report.Local.Net.Gateway", "    Gateway:      "), l_str, Color.Navy, Color.Black);
							}

							// AnyCast-Addresses
							l_str = "";
							l_ipaddr.Clear();
							foreach (IPAddressInformation l_Aca in l_IPP.AnycastAddresses) {
								l_name = l_Aca.Address.ToString();
								if (!l_ipaddr.Contains(l_name)) {
									l_ipaddr.Add(l_name);
									if (l_str != "") {
										l_str = l_str + ", ";
									}
									l_str = l_str + l_name;
									if (this.chkLocalResolve.Checked) {
										l_str = l_str + " (" + Fnc.GetHostNameByIP(l_name) + ")";
									}

									if (priv_CancelProcessing) return;
								}
							}
							if (l_str != "") {
								HlpMain.PrintRTFPairLine(this.rtfLocal, Lng.Str("Main.Report.Local.Net.Anycast", "    Anycast:      "), l_str, Color.Navy, Color.Black);
							}

							// MultiCast-Addresses
							l_str = "";
							l_ipaddr.Clear();
							foreach (MulticastIPAddressInformation l_Mca in l_IPP.MulticastAddresses) {
								l_name = l_Mca.Address.ToString();
								if (!l_ipaddr.Contains(l_name)) {
									l_ipaddr.Add(l_name);
									if (l_str != "") {
										l_str = l_str + ", ";
									}
									l_str = l_str + l_name;
									if (this.chkLocalResolve.Checked) {
										l_str = l_str + " (" + Fnc.GetHostNameByIP(l_name) + ")";
									}

									if (priv_CancelProcessing) return;
								}
							}
							if (l_str != "") {
								HlpMain.PrintRTFPairLine(this.rtfLocal, Lng.Str("Main.Report.Local.Net.Multicast", "    Multicast:    "), l_str, Color.Navy, Color.Black);
							}

							// WINS-Server
							l_str = "";
							l_ipaddr.Clear();
							foreach (IPAddress l_ipa in l_IPP.WinsServersAddresses) {
								l_name = l_ipa.ToString();
								if (l_name != "0.0.0.0") {
									if (!l_ipaddr.Contains(l_name)) {
										l_ipaddr.Add(l_name);
										if (l_str != "") {
											l_str = l_str + ", ";
										}
										l_str = l_str + l_name;
										if (this.chkLocalResolve.Checked) {
											l_str = l_str + " (" + Fnc.GetHostNameByIP(l_name) + ")";
										}

										if (priv_CancelProcessing) return;
									}
								}
							}
							if (l_str != "") {
								HlpMain.PrintRTFPairLine(this.rtfLocal, Lng.Str("Main.Report.Local.Net.WinsServer", "    WINS-Server:  "), l_str, Color.Navy, Color.Black);
							}

							// Stat

							if (priv_CancelProcessing) return;

							if (this.chkLocalIPv4Stat.Checked) {
								IPv4InterfaceStatistics l_Stat = l_Itfc.GetIPv4Statistics();

								HlpMain.PrintRTFLine(this.rtfLocal, Lng.Str("Main.Report.Local.Net.Stat.Title", "    Statistik:"), Color.Navy, FontStyle.Bold | FontStyle.Italic);

								// Counters use "#,##0", which groups thousands using the current
								// culture. For example, 1234567 shows as 1,234,567 under an
								// English culture, and zero shows as 0.
								HlpMain.PrintRTFPairLine(this.rtfLocal, Lng.Str("Main.Report.Local.Net.Stat.BytesReceived", "      Empfangen: "), Lng.Str("Main.Report.Local.Net.Stat.Value.Bytes", "{0} Byte", l_Stat.BytesReceived.ToString("#,##0")), Color.Navy, Color.Black);
								HlpMain.PrintRTFPairLine(this.rtfLocal, Lng.Str("Main.Report.Local.Net.Stat.BytesSent", "      Gesendet:  "), Lng.Str("Main.Report.Local.Net.Stat.Value.Bytes", "{0} Byte", l_Stat.BytesSent.ToString("#,##0")), Color.Navy, Color.Black);

								HlpMain.PrintRTFLine(this.rtfLocal, Lng.Str("Main.Report.Local.Net.Stat.IncomingPakets", "      Eingehende Pakete:"), Color.Navy, FontStyle.Italic);
								HlpMain.PrintRTFPairLine(this.rtfLocal, Lng.Str("Main.Report.Local.Net.Stat.InPackDiscarded", "        Verworfen:  "), l_Stat.IncomingPacketsDiscarded.ToString("#,##0"), Color.Navy, Color.Black);
								HlpMain.PrintRTFPairLine(this.rtfLocal, Lng.Str("Main.Report.Local.Net.Stat.InPackWithErrors", "        Fehlerhaft: "), l_Stat.IncomingPacketsWithErrors.ToString("#,##0"), Color.Navy, Color.Black);
								HlpMain.PrintRTFPairLine(this.rtfLocal, Lng.Str("Main.Report.Local.Net.Stat.InPackUnknProtocol", "        Unbekannt:  "), l_Stat.IncomingUnknownProtocolPackets.ToString("#,##0"), Color.Navy, Color.Black);

								HlpMain.PrintRTFLine(this.rtfLocal, Lng.Str("Main.Report.Local.Net.Stat.OutgoingPackets", "      Ausgehende Pakete:"), Color.Navy, FontStyle.Italic);
								HlpMain.PrintRTFPairLine(this.rtfLocal, Lng.Str("Main.Report.Local.Net.Stat.OutPackDiscarded", "        Verworfen:  "), l_Stat.OutgoingPacketsDiscarded.ToString("#,##0"), Color.Navy, Color.Black);
								HlpMain.PrintRTFPairLine(this.rtfLocal, Lng.Str("Main.Report.Local.Net.Stat.OutPackWithErrors", "        Fehlerhaft: "), l_Stat.OutgoingPacketsWithErrors.ToString("#,##0"), Color.Navy, Color.Black);

								HlpMain.PrintRTFLine(this.rtfLocal, Lng.Str("Main.Report.Local.Net.Stat.UnicastPackets", "      Unicast-Pakete:"), Color.Navy, FontStyle.Italic);
								HlpMain.PrintRTFPairLine(this.rtfLocal, Lng.Str("Main.Report.Local.Net.Stat.UniPackReceived", "        Empfangen:  "), l_Stat.UnicastPacketsReceived.ToString("#,##0"), Color.Navy, Color.Black);
								HlpMain.PrintRTFPairLine(this.rtfLocal, Lng.Str("Main.Report.Local.Net.Stat.UniPackSent", "        Gesendet:   "), l_Stat.UnicastPacketsSent.ToString("#,##0"), Color.Navy, Color.Black);

								HlpMain.PrintRTFLine(this.rtfLocal, Lng.Str("Main.Report.Local.Net.Stat.NonUnicastPackets", "      Nicht-Unicast-Pakete:"), Color.Navy, FontStyle.Italic);
								HlpMain.PrintRTFPairLine(this.rtfLocal, Lng.Str("Main.Report.Local.Net.Stat.NonUniPackReceived", "        Empfangen:  "), l_Stat.NonUnicastPacketsReceived.ToString("#,##0"), Color.Navy, Color.Black);
								HlpMain.PrintRTFPairLine(this.rtfLocal, Lng.Str("Main.Report.Local.Net.Stat.NonUniPackSent", "        Gesendet:   "), l_Stat.NonUnicastPacketsSent.ToString("#,##0"), Color.Navy, Color.Black);
							}
		
							if (priv_CancelProcessing) return;
						}
					}
				}
			
			} catch {
			} finally {
				// The finally block also runs after every early return on cancel, so the form
				// leaves its busy state on each exit path.
				EndProcess(this.btnLocalStart, this.rtfLocal);

				// EndProcess re-enables every child of the page, including the statistics
				// checkbox. Calling the handler again disables that checkbox once more when
				// adapter info is unchecked.
				this.chkLocalAdapterInfo_CheckedChanged(null, e);
			}
	
		}

		/// <summary>
		/// The statistics option only takes effect inside the adapter section, so its checkbox
		/// follows the adapter checkbox's state.
		/// </summary>
		private void chkLocalAdapterInfo_CheckedChanged(object sender, EventArgs e) {
			this.chkLocalIPv4Stat.Enabled = this.chkLocalAdapterInfo.Checked;
		}

		#endregion

	}
}
