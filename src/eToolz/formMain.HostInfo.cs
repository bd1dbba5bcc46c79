/*
 * Resolves a host name or IP address and writes a formatted host report into a rich text box, then
 * returns the collected data as a CHostInfo. The lookup runs forward, or reverse for an IP
 * address, with an optional check in the opposite direction. The request flags then choose the
 * domain, top-level domain and IP-to-country sections. The country and registry data come from
 * AddIpToCountryToHostInfo, which parses a field array into the same object. A cancel seen at any
 * checkpoint makes the method return null instead of the object.
 */
using System;
using System.Drawing;
using System.Net;
using System.Windows.Forms;

namespace eToolz {
	public partial class formMain : System.Windows.Forms.Form {

		/// <summary>
		/// bDirect takes the hostname itself as the domain instead of extracting it. The return is
		/// null whenever priv_CancelProcessing is set at one of the checkpoints, even after part of
		/// the report has been printed.
		/// </summary>
		private CHostInfo PrintHostInformation(string sQuery, bool bVerify, bool bDirect, EHostInfoRequest hirRequest, RichTextBox rtfCurrentOutput) {

			CHostInfo l_HI = new CHostInfo();
			string l_str = "";
			string l_strIDN = "";
			Color l_col = Color.Black;

			HlpMain.PrintRTFLine(rtfCurrentOutput, Lng.Str("Main.Report.HostInfo.Title", "Host-Informationen für \"{0}\":", sQuery), Color.Blue, FontStyle.Bold);

			l_HI.IsIPAddress = Fnc.IsIPAddress(sQuery);

			// IP, Name

			if (l_HI.IsIPAddress) {
				// IP -> Name
				l_HI.IPAddress		= sQuery;
				l_HI.Hostname		= Fnc.GetHostNameByIP(l_HI.IPAddress);

				// With bVerify, the address or name is replaced by the result of the reverse
				// lookup, so the report shows the round-trip value rather than the input.
				if (bVerify) {
					if (l_HI.Hostname != "") {
						// Name -> IP
						l_HI.IPAddress	= Fnc.GetIPByHostName(l_HI.Hostname);
					}
				}

			} else {
				// Name -> IP
				l_HI.Hostname		= sQuery;
				l_HI.IPAddress		= Fnc.GetIPByHostName(l_HI.Hostname);

				if (bVerify) {
					if (l_HI.IPAddress != "") {
						// IP -> Name
						l_HI.Hostname	= Fnc.GetHostNameByIP(l_HI.IPAddress);
					}
				}
			}

			// Ausgabe IP, Hostname

			l_HI.HostnameIDN = Fnc.StrToIDN(l_HI.Hostname);
			// The encoded name is decoded again. The decoded form is kept only when it differs
			// from the stored hostname, so it can be shown as an extra hint.
			l_strIDN = Fnc.StrFromIDN(l_HI.HostnameIDN);
			if (l_strIDN == l_HI.Hostname) {
				l_strIDN = "";
			}

			if (l_HI.IPAddress == "") {
				l_str = Lng.Str("Main.Report.HostInfo.NotAvailable", "(Nicht verfügbar)");
				l_col = Color.Gray;
			} else {
				l_str = l_HI.IPAddress;
				l_col = Color.Black;
			}
			HlpMain.PrintRTFPairLine(rtfCurrentOutput, Lng.Str("Main.Report.HostInfo.IPAddress", "  IP-Adresse:  "), l_str, Color.Navy, l_col);

			
			if (l_HI.Hostname == "") {
				l_str = Lng.Str("Main.Report.HostInfo.NotAvailable", "(Nicht verfügbar)");
				l_col = Color.Gray;
			} else {
				l_str = l_HI.Hostname;
				// If encoding changed the name, the encoded form is shown in parentheses.
				// Otherwise, if the name was already in encoded form and decodes to something
				// different, the decoded form is shown instead.
				if (l_HI.HostnameIDN != l_HI.Hostname) {
					l_str = l_str + " (" + l_HI.HostnameIDN + ")";
				} else if (l_strIDN != "") {
					l_str = l_str + " (" + l_strIDN + ")";
				}
				l_col = Color.Black;
			}
			HlpMain.PrintRTFPairLine(rtfCurrentOutput, Lng.Str("Main.Report.HostInfo.Hostname", "  Hostname:    "), l_str, Color.Navy, l_col);

			// Domain

			if ((hirRequest & EHostInfoRequest.Domainname) == EHostInfoRequest.Domainname) {
				// The cancel flag is only polled between sections, so a lookup already in progress
				// runs to its end.
				if (priv_CancelProcessing) return null;

				if (bDirect) {
					l_HI.Domainname = l_HI.Hostname;
					l_HI.DomainnameIDN = l_HI.HostnameIDN;
				} else {
					l_HI.Domainname = Fnc.ExtractDomain(l_HI.Hostname);
					l_HI.DomainnameIDN	= Fnc.ExtractDomain(l_HI.HostnameIDN);
				}

				// Ausgabe Domainname

				l_strIDN = Fnc.StrFromIDN(l_HI.DomainnameIDN);
				if (l_strIDN == l_HI.Domainname) {
					l_strIDN = "";
				}

				if (l_HI.Domainname != "") {
					l_str = l_HI.Domainname;
					if (l_HI.DomainnameIDN != l_HI.Domainname) {
						l_str = l_str + " (" + l_HI.DomainnameIDN + ")";
					} else if (l_strIDN != "") {
						l_str = l_str + " (" + l_strIDN + ")";
					}
					HlpMain.PrintRTFPairLine(rtfCurrentOutput, Lng.Str("Main.Report.HostInfo.Domainname", "  Domainname:  "), l_str, Color.Navy, l_col);
				}

			}

			// The TLD is extracted and upper-cased even when its section is not requested, so the
			// returned object always carries it. For the Whois table lookup it is lower-cased and
			// encoded again.
			l_HI.TopLevelDomain = Fnc.ExtractTLD(l_HI.Hostname).ToUpperInvariant();
			if ((hirRequest & EHostInfoRequest.TopLevelDomain) == EHostInfoRequest.TopLevelDomain) {
				if (l_HI.TopLevelDomain != "") {
					l_str = l_HI.TopLevelDomain;
					Whois.WhoisInfoRecord l_wir = Whois.GetWhoisInfoByTLDIDN(Fnc.StrToIDN(l_HI.TopLevelDomain.ToLowerInvariant()));
					if (l_wir != null) {
						l_str = l_str + " (" + l_wir.Name + ")";
					}
					HlpMain.PrintRTFPairLine(rtfCurrentOutput, Lng.Str("Main.Report.HostInfo.TLD", "  Top-Level:   "), l_str, Color.Navy, Color.Black);
				}
			}

			// Host-Infos

			if ((hirRequest & EHostInfoRequest.IPInformation) == EHostInfoRequest.IPInformation) {
				if (priv_CancelProcessing) return null;

				AddIpToCountryToHostInfo(ref l_HI);

				if (l_HI.IpInfoCountry != "") {
					l_str = l_HI.IpInfoCountry;
					if (l_HI.IpInfoCountryCode != "") {
						l_str = l_str + " (" + l_HI.IpInfoCountryCode + ")";
					}
					HlpMain.PrintRTFPairLine(rtfCurrentOutput, Lng.Str("Main.Report.HostInfo.CountryIP", "  Land (IP):   "), l_str, Color.Navy, Color.Black);
				}

				// IP-Info / Whois

				if ((hirRequest & EHostInfoRequest.IPInformationRIR) == EHostInfoRequest.IPInformationRIR) {
					// Both bounds must have been filled in, which means above -1, before the range
					// is printed.
					if (l_HI.IpInfoFromIP > -1 & l_HI.IpInfoToIP > -1) {
						l_str = Fnc.LongLEToIPStr(l_HI.IpInfoFromIP) + " - " + Fnc.LongLEToIPStr(l_HI.IpInfoToIP);
						HlpMain.PrintRTFPairLine(rtfCurrentOutput, Lng.Str("Main.Report.HostInfo.IPRange", "  IP-Range:    "), l_str, Color.Navy, Color.Black);
					}
					if (l_HI.IpInfoWhois != "") {
						l_str = l_HI.IpInfoWhois;
						// Zero ticks means no assignment date was parsed, so the date suffix is
						// left off.
						if (l_HI.IpInfoAssigned.Ticks > 0) {
							l_str = l_str + " " + Lng.Str("Main.Report.HostInfo.RIRData.ValueDate", "(zugewiesen seit {0})", l_HI.IpInfoAssigned.ToShortDateString());
						}
						HlpMain.PrintRTFPairLine(rtfCurrentOutput, Lng.Str("Main.Report.HostInfo.RIRData", "  RIR-Daten:   "), l_str, Color.Navy, Color.Black);
					}
				}
			}

			if (priv_CancelProcessing) return null;

			return l_HI;
		}

		private CHostInfo PrintHostInformation(string sQuery, bool bVerify, EHostInfoRequest hirRequest, RichTextBox rtfCurrentOutput) {
			return this.PrintHostInformation(sQuery, bVerify, false, hirRequest, rtfCurrentOutput);
		}

		/// <summary>
		/// Fills the IP range, registry, assignment date and country fields from the IP-to-country
		/// record for HI.IPAddress. It returns false when there are fewer than 7 fields or any
		/// conversion throws. Fields already set before a failing conversion keep their new values.
		/// </summary>
		private bool AddIpToCountryToHostInfo(ref CHostInfo HI) {

			string[] l_All = HlpMain.GetIpToCountryArray(HI.IPAddress);
			bool l_bReturn = false;
			
			// Needs at least 7 fields in this order: from, to, registry, time_t date, country
			// code, long country code and country name.
			if (l_All.Length > 6) {
				try {
					HI.IpInfoFromIP = Convert.ToInt64(l_All[0].Trim());
					HI.IpInfoToIP = Convert.ToInt64(l_All[1].Trim());
					l_All[2] = l_All[2].Trim().ToLowerInvariant();
					// The registry field is matched case-insensitively. For example, " RipeNCC "
					// becomes "ripencc" and is mapped to RIPE. Any unrecognised value falls back
					// to IANA.
					if (l_All[2] == "arin") {
						HI.IpInfoWhois = "ARIN";
					} else if (l_All[2] == "ripencc") {
						HI.IpInfoWhois = "RIPE";
					} else if (l_All[2] == "apnic") {
						HI.IpInfoWhois = "APNIC";
					} else if (l_All[2] == "lacnic") {
						HI.IpInfoWhois = "LACNIC";
					} else if (l_All[2] == "afrinic") {
						HI.IpInfoWhois = "AFRINIC";
					} else {
						HI.IpInfoWhois = "IANA";
					}
					// Field 3 is read as seconds in Unix time. A value that is negative or not a
					// number throws, and the catch turns that into false.
					HI.IpInfoAssigned = Fnc.TimeTToDateTime(Convert.ToUInt32(l_All[3]));
					HI.IpInfoCountryCode = l_All[4].Trim().ToUpperInvariant();
					HI.IpInfoCountryCodeLong = l_All[5].Trim().ToUpperInvariant();
					HI.IpInfoCountry = l_All[6].Trim();
					l_bReturn = true;
				} catch {
					l_bReturn = false;
				}
			} else {
				return false;
			}

			return l_bReturn;
		}

	}
}
