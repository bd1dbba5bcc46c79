using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;

namespace eToolz {
	/// <summary>
	/// Help class with wide range of functions
	/// </summary>
	class HlpMain {
		/// <summary>
		/// Prints a string in the RTF control with specified text formatting.<br />
		/// This function also scrolls to the new line.
		/// </summary>
		/// <param name="RTF">The RTF.</param>
		/// <param name="sText">Text to print.</param>
		/// <param name="clForeColor">Font color (foreground color).</param>
		/// <param name="fsStyle">Font style.</param>
		/// <param name="clBackColor">Background color.</param>
		public static void PrintRTFText(RichTextBox RTF, string sText, Color clForeColor, FontStyle fsStyle, Color clBackColor) {
			if (RTF == null)
				return;

			try {
				RTF.SelectionLength = 0;
				RTF.SelectionStart = RTF.TextLength;

				if (clBackColor != Color.Transparent)
					RTF.SelectionBackColor = clBackColor;
				if (clForeColor != Color.Transparent)
					RTF.SelectionColor = clForeColor;

				RTF.SelectionFont = new Font(RTF.Font, fsStyle);
				RTF.SelectedText = sText;
				RTF.SelectionLength = 0;
				RTF.SelectionStart = RTF.TextLength;
				RTF.ScrollToCaret();
				RTF.Update();
				Application.DoEvents();
			} catch { }
		}
		/// <summary>
		/// Prints a string in the RTF control with specified text formatting.<br />
		/// This function also scrolls to the new line.
		/// </summary>
		/// <param name="RTF">The RTF.</param>
		/// <param name="sText">Text to print.</param>
		/// <param name="clForeColor">Font color (foreground color).</param>
		/// <param name="fsStyle">Font style.</param>
		public static void PrintRTFText(RichTextBox RTF, string sText, Color clForeColor, FontStyle fsStyle) {
			PrintRTFText(RTF, sText, clForeColor, fsStyle, Color.Transparent);
		}
		/// <summary>
		/// Prints a string in the RTF control with specified text formatting.<br />
		/// This function also scrolls to the new line.
		/// </summary>
		/// <param name="RTF">The RTF.</param>
		/// <param name="sText">Text to print.</param>
		/// <param name="clForeColor">Font color (foreground color).</param>
		public static void PrintRTFText(RichTextBox RTF, string sText, Color clForeColor) {
			PrintRTFText(RTF, sText, clForeColor, FontStyle.Regular, Color.Transparent);
		}
		/// <summary>
		/// Prints a string in the RTF control with specified text formatting.<br />
		/// This function also scrolls to the new line.
		/// </summary>
		/// <param name="RTF">The RTF.</param>
		/// <param name="sText">Text to print.</param>
		public static void PrintRTFText(RichTextBox RTF, string sText) {
			PrintRTFText(RTF, sText, Color.Transparent, FontStyle.Regular, Color.Transparent);
		}

		/// <summary>
		/// Prints a line in the RTF control with specified text formatting.<br />
		/// This function also scrolls to the new line.
		/// </summary>
		/// <param name="RTF">The RTF.</param>
		/// <param name="sText">Text to print.</param>
		/// <param name="clForeColor">Font color (foreground color).</param>
		/// <param name="fsStyle">Font style.</param>
		/// <param name="clBackColor">Background color.</param>
		public static void PrintRTFLine(RichTextBox RTF, string sText, Color clForeColor, FontStyle fsStyle, Color clBackColor) {
			PrintRTFText(RTF, sText + "\r\n", clForeColor, fsStyle, clBackColor);
		}
		/// <summary>
		/// Prints a line in the RTF control with specified text formatting.<br />
		/// This function also scrolls to the new line.
		/// </summary>
		/// <param name="RTF">The RTF.</param>
		/// <param name="sText">Text to print.</param>
		/// <param name="clForeColor">Font color (foreground color).</param>
		/// <param name="fsStyle">Font style.</param>
		public static void PrintRTFLine(RichTextBox RTF, string sText, Color clForeColor, FontStyle fsStyle) {
			PrintRTFText(RTF, sText + "\r\n", clForeColor, fsStyle, Color.Transparent);
		}
		/// <summary>
		/// Prints a line in the RTF control with specified text formatting.<br />
		/// This function also scrolls to the new line.
		/// </summary>
		/// <param name="RTF">The RTF.</param>
		/// <param name="sText">Text to print.</param>
		/// <param name="clForeColor">Font color (foreground color).</param>
		public static void PrintRTFLine(RichTextBox RTF, string sText, Color clForeColor) {
			PrintRTFText(RTF, sText + "\r\n", clForeColor, FontStyle.Regular, Color.Transparent);
		}
		/// <summary>
		/// Prints a line in the RTF control with specified text formatting.<br />
		/// This function also scrolls to the new line.
		/// </summary>
		/// <param name="RTF">The RTF.</param>
		/// <param name="sText">Text to print.</param>
		public static void PrintRTFLine(RichTextBox RTF, string sText) {
			PrintRTFText(RTF, sText + "\r\n", Color.Transparent, FontStyle.Regular, Color.Transparent);
		}
		/// <summary>
		/// Prints a name-value-pair in the RTF control.<br />
		/// This function also scrolls to the new line.
		/// </summary>
		/// <param name="RTF">The RTF.</param>
		/// <param name="sName">A string containing the name of the pair.</param>
		/// <param name="sValue">A string containing the value, which is to print beside the name.</param>
		/// <param name="clNameColor">Font color (foreground color) of the name.</param>
		/// <param name="clValueColor">Font color (foreground color) of the value.</param>
		public static void PrintRTFPair(RichTextBox RTF, string sName, string sValue, Color clNameColor, Color clValueColor) {
			PrintRTFText(RTF, sName, clNameColor);
			PrintRTFText(RTF, sValue, clValueColor);
		}
		/// <summary>
		/// Prints a name-value-pair in the RTF control and appends a "new line" sequence.<br />
		/// This function also scrolls to the new line.
		/// </summary>
		/// <param name="RTF">The RTF.</param>
		/// <param name="sName">A string containing the name of the pair.</param>
		/// <param name="sValue">A string containing the value, which is to print beside the name.</param>
		/// <param name="clNameColor">Font color (foreground color) of the name.</param>
		/// <param name="clValueColor">Font color (foreground color) of the value.</param>
		public static void PrintRTFPairLine(RichTextBox RTF, string sName, string sValue, Color clNameColor, Color clValueColor) {
			PrintRTFText(RTF, sName, clNameColor);
			PrintRTFText(RTF, sValue + "\r\n", clValueColor);
		}

		/// <summary>
		/// This function enables all child controls of a given control.
		/// </summary>
		/// <param name="ctrlParent">A control.</param>
		/// <param name="bEnabled">Indicates whether to enable or disable these controls.</param>
		public static void SetEnabledForAllChildControls(Control ctrlParent, bool bEnabled) {
			foreach (Control ctrlChild in ctrlParent.Controls) {
				if (ctrlChild.Controls.Count == 0)
					ctrlChild.Enabled = bEnabled;
				else
					SetEnabledForAllChildControls(ctrlChild, bEnabled);
			}
		}
		/// <summary>
		/// Adds a string to a combo list and removes the last, if it's greater than the max. items.
		/// </summary>
		/// <param name="cbCombo">A sombobox on the form.</param>
		/// <param name="sString">The string to add.</param>
		/// <param name="iMaxItems">Number of maximal items in the combobox.</param>
		public static void AddToComboList(ComboBox cbCombo, string sString, int iMaxItems) {
			if (String.IsNullOrEmpty(sString))
				return;

			int iIndex = cbCombo.Items.IndexOf(sString);
			if (iIndex > -1)
				cbCombo.Items.RemoveAt(iIndex);

			cbCombo.Items.Insert(0, sString);
			if (cbCombo.Items.Count > iMaxItems)
				for (int i = cbCombo.Items.Count; i > iMaxItems; i--)
					cbCombo.Items.RemoveAt(i - 1);
			cbCombo.Text = sString;
		}
		/// <summary>
		/// Assigns an item from dropdown list to combobox.
		/// </summary>
		/// <param name="cbCombo">A combobox.</param>
		/// <param name="sText">A string with the selected text.</param>
		/// <param name="sDefault">A string with the default text.</param>
		public static void AssignTextToComboBox(ComboBox cbCombo, string sText, string sDefault) {
			int iIndex = cbCombo.Items.IndexOf(sText);
			if (iIndex >= 0)
				cbCombo.Text = sText;
			else
				cbCombo.Text = sDefault;
			if (cbCombo.Text == "" && cbCombo.Items.Count > 0)
				cbCombo.Text = cbCombo.Items[0].ToString();
		}
		/// <summary>
		/// Assigns an item from dropdown list to combobox.
		/// </summary>
		/// <param name="cbCombo">A combobox.</param>
		/// <param name="sText">A string with the selected text.</param>
		public static void AssignTextToComboBox(ComboBox cbCombo, string sText) {
			HlpMain.AssignTextToComboBox(cbCombo, sText, "");
		}

		/// <summary>
		/// Sets the DNS resolver by user settings.
		/// </summary>
		/// <returns>A Heijden.DNS.Resolver with assigned settings.</returns>
		public static Heijden.DNS.Resolver UpdateSettings_DnsResolver() {
			Heijden.DNS.Resolver DnsResolver = new Heijden.DNS.Resolver();
			DnsResolver.TransportType = Heijden.DNS.TransportType.Udp;
			DnsResolver.TimeOut = Settings.General.DnsResolveTimeout;
			DnsResolver.Recursion = true;
			DnsResolver.UseCache = true;
			DnsResolver.Retries = 1;
			if (Settings.General.DnsResolveServer != "") {
				try {
					string sDnsHost;
					int iDnsPort;
					if (!Fnc.SplitHostAndPort(Settings.General.DnsResolveServer, out sDnsHost, out iDnsPort))
						iDnsPort = 53;
					DnsResolver.DnsServers = new System.Net.IPEndPoint[1] {
						new System.Net.IPEndPoint(System.Net.IPAddress.Parse(sDnsHost), iDnsPort)
					};
				} catch { }
			}

			return DnsResolver;
		}

		public enum ExternalHostInfoType {
			IPAddress = 1,
			Hostname = 2
		}
		public class CExternalHostInfoIPAddress {
			public string RegEx = "";
			public int SubPattern = 0;
		}
		public class CExternalHostInfoHostname {
			public string RegEx = "";
			public int SubPattern = 0;
		}
		public class CExternalHostInfo {
			public string Title = "";
			public string URL = "";
			public CExternalHostInfoIPAddress IPAddress = new CExternalHostInfoIPAddress();
			public CExternalHostInfoHostname Hostname = new CExternalHostInfoHostname();
		}

		public static List<CExternalHostInfo> ExternalHostInfoList = new List<CExternalHostInfo>();
		/// <summary>
		/// Loads the external host information file.
		/// </summary>
		/// <param name="sFilename">A string containing the filename including full path.</param>
		/// <returns>True on success, otherwise false.</returns>
		public static bool LoadExternalHostInfo(string sFilename) {
			XmlDocument XmlDoc = new XmlDocument();
			List<string> lsTitle = new List<string>();
			try {
				XmlDoc.Load(sFilename);
				XmlNode RootNode = XmlDoc.FirstChild;
				if (!RootNode.HasChildNodes)
					RootNode = RootNode.NextSibling;
				if (!RootNode.HasChildNodes)
					return false;
				foreach (XmlNode Node in RootNode.ChildNodes) {
					string sNodeName = Node.Name.Trim().ToLowerInvariant();
					if (sNodeName == "item") {
						CExternalHostInfo objExternalHostInfo = new CExternalHostInfo();
						foreach (XmlNode NodeChild in Node.ChildNodes) {
							switch (NodeChild.Name.ToLowerInvariant()) {
								case "title":
									objExternalHostInfo.Title = NodeChild.InnerText.Trim();
									if (lsTitle.Contains(objExternalHostInfo.Title.ToLowerInvariant()))
										return false;
									lsTitle.Add(objExternalHostInfo.Title.ToLowerInvariant());
									break;
								case "url":
									objExternalHostInfo.URL = NodeChild.InnerText.Trim();
									break;
								case "ipaddress":
									foreach (XmlNode NodeChild2 in NodeChild.ChildNodes) {
										switch (NodeChild2.Name.ToLowerInvariant()) {
											case "regex":
												objExternalHostInfo.IPAddress.RegEx = NodeChild2.InnerText.Trim();
												break;
											case "subpattern":
												try {
													objExternalHostInfo.IPAddress.SubPattern = Convert.ToInt32(NodeChild2.InnerText.Trim());
												} catch {
													objExternalHostInfo.IPAddress.SubPattern = 0;
												}
												break;
										}
									}
									break;
								case "hostname":
									foreach (XmlNode NodeChild2 in NodeChild.ChildNodes) {
										switch (NodeChild2.Name.ToLowerInvariant()) {
											case "regex":
												objExternalHostInfo.Hostname.RegEx = NodeChild2.InnerText.Trim();
												break;
											case "subpattern":
												try {
													objExternalHostInfo.Hostname.SubPattern = Convert.ToInt32(NodeChild2.InnerText.Trim());
												} catch {
													objExternalHostInfo.Hostname.SubPattern = 0;
												}
												break;
										}
									}
									break;
							}
						}
						HlpMain.ExternalHostInfoList.Add(objExternalHostInfo);
					}
				}
				return true;
			} catch {
				return false;
			}
		}
		public static string pub_ExternalIPAddress = "";
		public static string pub_ExternalHostname = "";
		/// <summary>
		/// Retrieves the external host information from the internet server.
		/// </summary>
		/// <param name="bForceUpdate">if set to <c>true</c>, an update is forced, otherwise it will only updated, if we don't have any content.</param>
		/// <returns>True on success, otherwise false.</returns>
		public static bool RetrieveExternalHostInfo(bool bForceUpdate) {
			if (bForceUpdate) {
				pub_ExternalIPAddress = "";
				pub_ExternalHostname = "";
			}

			if (pub_ExternalHostname == "" && pub_ExternalIPAddress != "")
				pub_ExternalHostname = Fnc.GetHostNameByIP(pub_ExternalIPAddress);
			if (pub_ExternalIPAddress == "" && pub_ExternalHostname != "")
				pub_ExternalIPAddress = Fnc.GetIPByHostName(pub_ExternalHostname);
			if (pub_ExternalIPAddress != "" && pub_ExternalHostname != "")
				return true;

			CExternalHostInfo objExternalHostInfo = GetExternalHostInfoByTitle(Settings.Local.ExtHostInfoServer);
			if (objExternalHostInfo == null)
				return false;

			HttpGetAsync objHttpGetAsync = new HttpGetAsync();
			HttpGetAsync.HttpGetResult hgrResult = objHttpGetAsync.HttpGet(objExternalHostInfo.URL, "",
																Settings.Local.Timeout,
																"GET", true,
																Settings.WebRequests.Referer, Settings.WebRequests.UserAgent,
																Settings.Local.UseProxy,
																Settings.WebRequests.UseSystemProxySettings,
																Settings.WebRequests.ProxyServer,
																Settings.WebRequests.ProxyBypassOnLocal,
																Settings.WebRequests.ProxyUsername,
																Settings.WebRequests.ProxyPasswort);
			if (hgrResult.Status == HttpGetAsync.HttpGetResultStatus.Success) {
				if (objExternalHostInfo.IPAddress.RegEx != "") {
					Regex reg1 = new Regex(objExternalHostInfo.IPAddress.RegEx, RegexOptions.IgnoreCase | RegexOptions.Multiline | RegexOptions.Singleline);
					Match m1 = reg1.Match(hgrResult.Content);
					if (m1.Success) {
						string sIPAddress = "";
						if (m1.Groups.Count == 1)
							sIPAddress = m1.Groups[0].Value.Trim();
						else if (m1.Groups.Count > 1) {
							if (objExternalHostInfo.IPAddress.SubPattern < 1)
								objExternalHostInfo.IPAddress.SubPattern = 1;
							if (objExternalHostInfo.IPAddress.SubPattern >= m1.Groups.Count)
								objExternalHostInfo.IPAddress.SubPattern = m1.Groups.Count - 1;
							sIPAddress = m1.Groups[objExternalHostInfo.IPAddress.SubPattern].Value.Trim();
							if (!Fnc.IsIPAddress(sIPAddress))
								sIPAddress = "";
						}
						if (sIPAddress != "")
							pub_ExternalIPAddress = sIPAddress;
					}
				}
				if (objExternalHostInfo.Hostname.RegEx != "") {
					Regex reg1 = new Regex(objExternalHostInfo.Hostname.RegEx, RegexOptions.IgnoreCase | RegexOptions.Multiline | RegexOptions.Singleline);
					Match m1 = reg1.Match(hgrResult.Content);
					if (m1.Success) {
						string sHostname = "";
						if (m1.Groups.Count == 1)
							sHostname = m1.Groups[0].Value.Trim();
						else if (m1.Groups.Count > 1) {
							if (objExternalHostInfo.Hostname.SubPattern < 1)
								objExternalHostInfo.Hostname.SubPattern = 1;
							if (objExternalHostInfo.Hostname.SubPattern >= m1.Groups.Count)
								objExternalHostInfo.Hostname.SubPattern = m1.Groups.Count - 1;
							sHostname = m1.Groups[objExternalHostInfo.Hostname.SubPattern].Value.Trim();
							if (!Fnc.IsHostname(sHostname, false))
								sHostname = "";
							if (Fnc.IsIPAddress(sHostname))
								sHostname = "";
						}
						if (sHostname != "")
							pub_ExternalHostname = sHostname;
					}
				}
			}
			if (pub_ExternalHostname == "" && pub_ExternalIPAddress != "")
				pub_ExternalHostname = Fnc.GetHostNameByIP(pub_ExternalIPAddress);
			if (pub_ExternalIPAddress == "" && pub_ExternalHostname != "")
				pub_ExternalIPAddress = Fnc.GetIPByHostName(pub_ExternalHostname);
			return (pub_ExternalIPAddress != "" || pub_ExternalHostname != "");
		}

		/// <summary>
		/// Gets an ExternalHostInfo object by title.
		/// </summary>
		/// <param name="sTitle">A string with the title.</param>
		/// <returns>An ExternalHostInfo object.</returns>
		private static CExternalHostInfo GetExternalHostInfoByTitle(string sTitle) {
			foreach (CExternalHostInfo objExternalHostInfo in ExternalHostInfoList)
				if (objExternalHostInfo.Title.ToLowerInvariant() == sTitle.ToLowerInvariant())
					return objExternalHostInfo;
			return null;
		}

		public static bool SplitIPAddressRange_BaseMinMax(string sIPAddressRange, out string sRangeBase, out int iRangeMin, out int iRangeMax) {
			sRangeBase = "";
			iRangeMin = 0;
			iRangeMax = 0;
			Match result = Regex.Match(sIPAddressRange, @"^(\d+\.\d+\.\d+\.)(\d+)\s*\-\s*(\d+\.\d+\.\d+\.)(\d+)$");
			if (result.Success) {
				if (result.Groups[1].Value != result.Groups[3].Value)
					return false;
				sRangeBase = result.Groups[1].Value;
				iRangeMin = Convert.ToInt32(result.Groups[2].Value);
				iRangeMax = Convert.ToInt32(result.Groups[4].Value);
				if (!Fnc.IsIPAddress(sRangeBase + iRangeMin.ToString()))
					return false;
				if (!Fnc.IsIPAddress(sRangeBase + iRangeMax.ToString()))
					return false;
				return true;
			} else {
				result = Regex.Match(sIPAddressRange, @"^(\d+\.\d+\.\d+\.)(\d+)\s*\-\s*(\d+)$");
				if (result.Success) {
					sRangeBase = result.Groups[1].Value;
					iRangeMin = Convert.ToInt32(result.Groups[2].Value);
					iRangeMax = Convert.ToInt32(result.Groups[3].Value);
					if (!Fnc.IsIPAddress(sRangeBase + iRangeMin.ToString()))
						return false;
					if (!Fnc.IsIPAddress(sRangeBase + iRangeMax.ToString()))
						return false;
					return true;
				}
			}
			return false;
		}

		private static long priv_IpToCountry_IP = 0;
		private static string[] priv_IpToCountry_ParsedLine = null;
		/// <summary>
		/// Gets the IP to country information and returns it as an array of strings.
		/// </summary>
		/// <param name="sIPAddress">A string containing a valid IPv4 address.</param>
		/// <returns>A string-array with IpToCountry data.</returns>
		public static string[] GetIpToCountryArray(string sIPAddress) {
			priv_IpToCountry_IP = Fnc.IPStrToLong(sIPAddress);

			if (priv_IpToCountry_IP <= 0)
				return new string[] { };

			priv_IpToCountry_ParsedLine = null;
			string sPath = Settings.Config.DataPath + "IpToCountry.csv";
			if (!File.Exists(sPath)) {
				sPath = Settings.Config.DataPath + "IpToCountry.csv.gz";
				if (!File.Exists(sPath))
					return new string[] { };
			}
			LineReader objLineReader = new LineReader();
			LineReader.FileProcessorResult FPResult = objLineReader.FileProcessor(sPath, System.Text.Encoding.UTF8, true, new LineReader.LineProcessorDelegate(GetIpToCountryArray_LineProcessor));
			if (FPResult.ErrorCode == LineReader.FileProcessorErrorCode.LineProcessorBreak && priv_IpToCountry_ParsedLine != null)
				return priv_IpToCountry_ParsedLine;
			return new string[] { };
		}
		private static bool GetIpToCountryArray_LineProcessor(string sLine, long iLineNumber) {
			if (sLine.Length == 0)
				return true;
			if (sLine[0] == '#')
				return true;

			string[] saParts = Fnc.ParseCsvLine(sLine, ',', '"', 2);
			if (saParts.Length == 2) {
				try {
					long iIPValue1 = Convert.ToInt64(saParts[0]);
					if (priv_IpToCountry_IP < iIPValue1)
						return true;
					long iIPValue2 = Convert.ToInt64(saParts[1]);
					if (priv_IpToCountry_IP > iIPValue2)
						return true;

					saParts = Fnc.ParseCsvLine(sLine, ',', '"');
					if (saParts.Length < 7)
						return true;

					priv_IpToCountry_ParsedLine = saParts;
					return false;
				} catch {
					return true;
				}
			} else {
				return true;
			}
		}

		public class CListInfoSearchOptions {
			public string SearchTerm = "";
			public bool CaseSensitive = false;
			public bool WholeColumns = false;
		}

		private static List<string[]> priv_ListInfoLines = new List<String[]>();
		private static int priv_ListInfoMaxParts = 10;
		private static CListInfoSearchOptions priv_ListInfoSearchOptions = new CListInfoSearchOptions();
		/// <summary>
		/// Searches a file as a ListInfo to create a list of columns and returns it as a list of arrays of strings.
		/// </summary>
		/// <param name="sFilename">A string containing the filename.</param>
		/// <param name="lisoSearchOptions">A CListInfoSearchOptions with user search options.</param>
		/// <returns>A list (of string-arrays) with all columns of all searched lines.</returns>
		public static List<string[]> ListInfoSearch(string sFilename, CListInfoSearchOptions lisoSearchOptions) {
			priv_ListInfoLines.Clear();
			priv_ListInfoMaxParts = 10;
			priv_ListInfoSearchOptions.SearchTerm = lisoSearchOptions.SearchTerm;
			priv_ListInfoSearchOptions.CaseSensitive = lisoSearchOptions.CaseSensitive;
			priv_ListInfoSearchOptions.WholeColumns = lisoSearchOptions.WholeColumns;

			LineReader objLineReader = new LineReader();
			LineReader.FileProcessorResult FPResult = objLineReader.FileProcessor(sFilename, System.Text.Encoding.UTF8, true, new LineReader.LineProcessorDelegate(ListInfoSearch_LineProcessor));
			if (FPResult.ErrorCode == LineReader.FileProcessorErrorCode.LineProcessorBreak)
				return priv_ListInfoLines;
			if (FPResult.ErrorCode != LineReader.FileProcessorErrorCode.NoError)
				return null;
			return priv_ListInfoLines;
		}
		private static bool ListInfoSearch_LineProcessor(string sLine, long iLineNumber) {
			if (sLine.Length == 0)
				return true;

			string[] saParts;
			if (priv_ListInfoMaxParts == 10) {
				// first line -> get the maximum columns for all following lines
				if (sLine[0] == '#')
					sLine = sLine.Substring(1);
				saParts = Fnc.ParseCsvLine(sLine, '\t', '"', priv_ListInfoMaxParts);
				priv_ListInfoMaxParts = saParts.Length;
				if (priv_ListInfoMaxParts > 9)
					priv_ListInfoMaxParts = 9;
				priv_ListInfoLines.Add(saParts);
				return true;
			}

			if (sLine[0] == '#')
				return true;

			saParts = Fnc.ParseCsvLine(sLine, '\t', '"', priv_ListInfoMaxParts);
			if (saParts.Length < priv_ListInfoMaxParts) {
				Array.Resize(ref saParts, priv_ListInfoMaxParts);
				for (int i = 0; i < saParts.Length; i++)
					if (saParts[i] == null)
						saParts[i] = "";
			}

			if (priv_ListInfoSearchOptions.SearchTerm == "") {
				// add all lines
				priv_ListInfoLines.Add(saParts);
				return true;
			}

			bool bRes = false;
			foreach (string sColumn in saParts) {
				if (priv_ListInfoSearchOptions.WholeColumns) {
					if (priv_ListInfoSearchOptions.CaseSensitive)
						bRes = sColumn.Equals(priv_ListInfoSearchOptions.SearchTerm);
					else
						bRes = sColumn.Equals(priv_ListInfoSearchOptions.SearchTerm, StringComparison.InvariantCultureIgnoreCase);
				} else {
					if (priv_ListInfoSearchOptions.CaseSensitive)
						bRes = (Fnc.IndexOfString(sColumn, priv_ListInfoSearchOptions.SearchTerm, 0) > -1);
					else
						bRes = (Fnc.IndexOfString(sColumn, priv_ListInfoSearchOptions.SearchTerm, 0, System.Globalization.CultureInfo.InvariantCulture) > -1);
				}

				if (bRes) {
					priv_ListInfoLines.Add(saParts);
					return true;
				}
			}
			// search term not found in line -> continue to search in the next line
			return true;
		}

		/// <summary>
		/// Removes the sort marks from the listview sort columns.
		/// </summary>
		/// <param name="lvListView">The ListView control.</param>
		public static bool RemoveListViewSortMarks(ListView lvListView) {
			try {
				for (int i = 0; i < lvListView.Columns.Count; i++) {
					if (Fnc.StrRight(lvListView.Columns[i].Text, 2) == " ^")
						lvListView.Columns[i].Text = lvListView.Columns[i].Text.Remove(lvListView.Columns[i].Text.Length - 2, 2);
					if (Fnc.StrRight(lvListView.Columns[i].Text, 2) == " v")
						lvListView.Columns[i].Text = lvListView.Columns[i].Text.Remove(lvListView.Columns[i].Text.Length - 2, 2);
				}
				return true;
			} catch {
				return false;
			}
		}
		/// <summary>
		/// Adds a sort mark to the listview sort column.
		/// </summary>
		/// <param name="lvListView">The ListView control.</param>
		/// <param name="iColumn">The column index.</param>
		/// <param name="soSortOrder">The sort-order.</param>
		public static bool AddListViewSortMark(ListView lvListView, int iColumn, SortOrder soSortOrder) {
			try {
				if (soSortOrder == SortOrder.Ascending)
					lvListView.Columns[iColumn].Text += " v";
				else
					lvListView.Columns[iColumn].Text += " ^";
				return true;
			} catch {
				return false;
			}
		}

		/// <summary>
		/// Copy the ListView items to the clip board.
		/// </summary>
		/// <param name="lvListView">The ListView control.</param>
		/// <param name="bCopyAll">Copy all items, even the unselected ones.</param>
		/// <param name="bAddHeaders">Add the column headers.</param>
		/// <param name="lcfFormat">Clip board format.</param>
		public static bool CopyListViewItems(ListView lvListView, bool bCopyAll, bool bAddHeaders, Settings.EListCopyFormat lcfFormat) {
			StringBuilder sbItems = new StringBuilder();
			string sItem = "";
			string sSeperator;
			switch (lcfFormat) {
				case Settings.EListCopyFormat.Comma: sSeperator = ","; break;
				case Settings.EListCopyFormat.Tabulator: sSeperator = "\t"; break;
				default: sSeperator = ";"; break;
			}

			if (lvListView == null)
				return false;
			if (!bCopyAll && lvListView.SelectedIndices.Count == 0)
				return false;

			if (bAddHeaders) {
				for (int i = 0; i < lvListView.Columns.Count; i++) {
					if (i > 0)
						sbItems.Append(sSeperator);
					sItem = lvListView.Columns[i].Text;
					if (Fnc.StrRight(sItem, 2) == " ^")
						sItem = sItem.Remove(sItem.Length - 2, 2);
					if (Fnc.StrRight(sItem, 2) == " v")
						sItem = sItem.Remove(sItem.Length - 2, 2);
					sbItems.Append(sItem);
				}
				sbItems.Append("\r\n");
			}
			for (int i1 = 0; i1 < (bCopyAll ? lvListView.Items.Count : lvListView.SelectedIndices.Count); i1++) {
				for (int i2 = 0; i2 < lvListView.Columns.Count; i2++) {
					if (i2 > 0)
						sbItems.Append(sSeperator);
					sItem = lvListView.Items[bCopyAll ? i1 : lvListView.SelectedIndices[i1]].SubItems[i2].Text;
					if (sItem.IndexOf(sSeperator) > -1) {
						sItem = sItem.Replace("\"", "\"\"");
						sbItems.Append("\"");
						sbItems.Append(sItem);
						sbItems.Append("\"");
					} else {
						sbItems.Append(sItem);
					}
				}
				sbItems.Append("\r\n");
			}

			try {
				Clipboard.SetText(sbItems.ToString());
				return true;
			} catch {
				return false;
			}
		}
	}
}
