/*
 * Turns a pasted or dropped mail header into a three-part report in rtfMailHead. The first part
 * lists every header line with decoded and date-formatted variants, the second gives a short
 * overview of each Received hop, and the third gives details with plausibility checks. Parsing is
 * done by the MailHead kept in priv_MailHead, whose MailHeader supplies FormattedLines,
 * ParsedLines and ReceivedLines; this code only formats the results. The drag handlers only fill
 * txtMailHeadQuery, and parsing happens when the start button is pressed.
 */
using System;
using System.Drawing;
using System.Security.Cryptography;
using System.Windows.Forms;

namespace eToolz
{
	public partial class formMain : System.Windows.Forms.Form
	{
		#region Event for the mail header analyzation

		/// <summary>
		/// The work is bracketed by BeginProcess and EndProcess in a finally block, so the cancel
		/// returns between sections still reach EndProcess. An empty query only refocuses the box
		/// and returns before BeginProcess.
		/// </summary>
		private void btnMailHeadStart_Click(object sender, System.EventArgs e)
		{
			if(CheckCancelProcess(this.btnMailHeadStart)) return;
			string queryString = this.txtMailHeadQuery.Text.Trim();
			if(queryString == "") 
			{
				this.txtMailHeadQuery.Focus();
				return;
			}

			try
			{
				this.BeginProcess(this.btnMailHeadStart, true, this.rtfMailHead);
				this.rtfMailHead.Clear();

				// A new MailHead replaces the one kept in priv_MailHead on each run, so the report
				// reflects only this input. The resolve checkbox state is passed to
				// LoadFromString, and a false result shows an error box before any section is
				// printed.
				priv_MailHead = new MailHead();
				bool success = priv_MailHead.LoadFromString(queryString, this.chkMailHeadResolve.Checked);
                if (priv_CancelProcessing) return;
				if(!success)
				{
					MessageBox.Show(Lng.Str("Main.MsgInvalidMailHeader.Text", "Die angegebenen Kopfzeilen können nicht verarbeitet werden."), 
                        Lng.Str("Main.MsgInvalidMailHeader.Title", "Ungültiger Mail-Header"), 
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
					this.txtMailHeadQuery.Focus();
					return;
				}

				// ========================
				// Result: Mail Header
				// ------------------------

				HlpMain.PrintRTFLine(rtfMailHead, Lng.Str("Main.Report.MailHead.Header.Title", "Header:"),
                    Color.Blue, FontStyle.Bold);

				// Splitting with a count of 2 cuts only at the first colon, so a value containing
				// colons, such as a time like 10:20:30, stays whole. Lines with no colon at all
				// are printed unchanged.
				char[] splitchars = { ':' };
				string decoded = "";
				foreach(string mailheaderline in priv_MailHead.MailHeader.FormattedLines)
				{
					string[] arrNameValue = mailheaderline.Split(splitchars, 2);
					if (arrNameValue.Length != 2)
					{
						HlpMain.PrintRTFLine(rtfMailHead, mailheaderline, Color.Black);
						continue;
					}
						
					arrNameValue[0] = arrNameValue[0].Trim();
					arrNameValue[1] = arrNameValue[1].Trim();
					// DecodeHeaderLine is applied to every value, but the decoded form is printed
					// only when it differs from the raw text, so plain headers appear once.
					decoded = MailHead.DecodeHeaderLine(arrNameValue[1]);
					
					HlpMain.PrintRTFPairLine(rtfMailHead, "  " + arrNameValue[0].Trim() + ": ", arrNameValue[1], Color.Navy, Color.Black);
					// The name comparison goes through ToLowerInvariant, so "DATE" and "Date" both
					// get the formatted line.
					if (arrNameValue[0].ToLowerInvariant() == "date")
					{
						// FromFileTimeUtc(0) serves as the "not parsed" sentinel: it is the
						// fallback handed to the parser and the value checked afterwards. The same
						// sentinel marks missing DateUtc values in both Received sections below.
						DateTime parseddate = Fnc.Rfc2822DateToDateTimeUtc(arrNameValue[1], DateTime.FromFileTimeUtc(0));
						if (parseddate != DateTime.FromFileTimeUtc(0))
						{
							HlpMain.PrintRTFPairLine(rtfMailHead, "  " + arrNameValue[0].Trim() +
                                " (" + Lng.Str("Main.Report.MailHead.Header.Formatted", "formatiert") + "): ", 
                                parseddate.ToShortDateString() + " " + parseddate.ToLongTimeString() + " (UTC)", Color.Navy, Color.Black);
						}
					}

					if (arrNameValue[1] != decoded)
					{
						HlpMain.PrintRTFPairLine(rtfMailHead, "  " + arrNameValue[0].Trim() +
                            " (" + Lng.Str("Main.Report.MailHead.Header.Decoded", "dekodiert") + "): ", 
                            decoded, Color.Navy, Color.Black);
					}
				}

                // Cancellation is checked only between the three sections, not inside their loops.
                if (priv_CancelProcessing) return;
				// ========================
				// Result: Received Overview
				// ------------------------

				HlpMain.PrintRTFLine(rtfMailHead, "");
				HlpMain.PrintRTFLine(rtfMailHead, Lng.Str("Main.Report.MailHead.RcvOverview.Title", "Received-Übersicht:"), 
                    Color.Blue, FontStyle.Bold);
				
				int i = 0;
				bool havemsg = false;

				// Received Overview
				for (int iLine = (priv_MailHead.MailHeader.ParsedLines.Length - 1); iLine >= 0; iLine--)
				{
					i++;
					// The padded entry number and the one-based line number are joined with a NUL
					// character to fill {0} and {1}.
					HlpMain.PrintRTFLine(rtfMailHead, Lng.Str("Main.Report.MailHead.RcvOverview.Number", "  {0}. Eintrag (Zeile {1}):", 
                        i.ToString().PadLeft(2, ' ') + '\0' + (iLine + 1).ToString()), Color.Navy, FontStyle.Bold);
					
					// PrintRTFText writes the label without ending the line, and the following
					// PrintRTFLine completes it with either the value or a gray placeholder.
					HlpMain.PrintRTFText(rtfMailHead, Lng.Str("Main.Report.MailHead.RcvOverview.SentFrom", "      Gesendet von:  "),
						Color.Navy);
					if (priv_MailHead.MailHeader.ParsedLines[iLine].Client == "")
					{
						HlpMain.PrintRTFLine(rtfMailHead, Lng.Str("Main.Report.MailHead.NotAvailable", "(nicht verfügbar)"),
							Color.Gray);
					}
					else
					{
						HlpMain.PrintRTFLine(rtfMailHead, priv_MailHead.MailHeader.ParsedLines[iLine].Client, 
							Color.Black);
					}
					
					HlpMain.PrintRTFText(rtfMailHead, Lng.Str("Main.Report.MailHead.RcvOverview.RcvFrom", "      Empfangen von: "), 
						Color.Navy);
					if (priv_MailHead.MailHeader.ParsedLines[iLine].Server == "")
					{
						HlpMain.PrintRTFLine(rtfMailHead, Lng.Str("Main.Report.MailHead.NotAvailable", "(nicht verfügbar)"),
							Color.Gray);
					}
					else
					{
						HlpMain.PrintRTFLine(rtfMailHead, priv_MailHead.MailHeader.ParsedLines[iLine].Server, 
							Color.Black);
					}
					
					HlpMain.PrintRTFText(rtfMailHead, Lng.Str("Main.Report.MailHead.RcvOverview.RcvTime", "      Empfangszeit:  "),
						Color.Navy);
					if (priv_MailHead.MailHeader.ParsedLines[iLine].DateUtc == DateTime.FromFileTimeUtc(0))
					{
						HlpMain.PrintRTFLine(rtfMailHead, Lng.Str("Main.Report.MailHead.NotAvailable", "(nicht verfügbar)"),
                            Color.Gray);
					}
					else
					{
						HlpMain.PrintRTFLine(rtfMailHead, 
							priv_MailHead.MailHeader.ParsedLines[iLine].DateUtc.ToShortDateString() + " " + 
							priv_MailHead.MailHeader.ParsedLines[iLine].DateUtc.ToLongTimeString() + " (UTC)", 
							Color.Black);
					}
					
					HlpMain.PrintRTFText(rtfMailHead, Lng.Str("Main.Report.MailHead.RcvOverview.Duration", "      Zustelldauer:  "),
						Color.Navy);
					// Entries marked IsOwnProvider show "---" instead of a duration, here and in
					// the detail section.
					if (priv_MailHead.MailHeader.ParsedLines[iLine].IsOwnProvider)
					{
						HlpMain.PrintRTFLine(rtfMailHead, "---", Color.Gray);
					}
					else
					{
						HlpMain.PrintRTFLine(rtfMailHead, priv_MailHead.MailHeader.ParsedLines[iLine].Duration.ToString(), 
							Color.Black);
					}
				}

                if (priv_CancelProcessing) return;
				// ========================
				// Result: Received Details
				// ------------------------

				HlpMain.PrintRTFLine(rtfMailHead, "");
				HlpMain.PrintRTFLine(rtfMailHead, Lng.Str("Main.Report.MailHead.RcvDetail.Title", "Received-Details:"),
                    Color.Blue, FontStyle.Bold);

				i = 0;
				for (int iLine = (priv_MailHead.MailHeader.ParsedLines.Length - 1); iLine >= 0; iLine--)
				{
					i++;
					// havemsg records whether the analysis block printed anything for this entry,
					// so it is reset for each entry.
					havemsg = false;

					// A blank line separates entries, with none before the first.
					if (i > 1) HlpMain.PrintRTFLine(rtfMailHead, "");

					HlpMain.PrintRTFLine(rtfMailHead, Lng.Str("Main.Report.MailHead.RcvDetail.Number", "  {0}. Eintrag (Zeile {1}):", 
                        i.ToString().PadLeft(2, ' ') + '\0' + (iLine + 1).ToString()), Color.Navy, FontStyle.Bold);
					
					// ReceivedLines is indexed with the same iLine as ParsedLines, so both arrays
					// are expected to share order and length.
					HlpMain.PrintRTFPairLine(rtfMailHead, Lng.Str("Main.Report.MailHead.RcvDetail.Original", "      Originalzeile:   "), 
						priv_MailHead.MailHeader.ReceivedLines[iLine], Color.Navy, Color.Black);

					HlpMain.PrintRTFText(rtfMailHead, Lng.Str("Main.Report.MailHead.RcvDetail.Sender", "      Absender:        "), 
						Color.Navy);
					if (priv_MailHead.MailHeader.ParsedLines[iLine].Client != "")
					{
						HlpMain.PrintRTFLine(rtfMailHead, priv_MailHead.MailHeader.ParsedLines[iLine].Client, Color.Black);
					}
					else
					{
						HlpMain.PrintRTFLine(rtfMailHead, Lng.Str("Main.Report.MailHead.NotAvailable", "(nicht verfügbar)"),
                            Color.Gray);
					}
					// The optional sender details (IP, from, HELO, envelope sender) are printed
					// only when non-empty. The sender line above, by contrast, always shows either
					// a value or a placeholder.
					if (priv_MailHead.MailHeader.ParsedLines[iLine].ClientIP != "")
					{
						HlpMain.PrintRTFPairLine(rtfMailHead, Lng.Str("Main.Report.MailHead.RcvDetail.SenderIP", "      Absender (IP):   "), 
							priv_MailHead.MailHeader.ParsedLines[iLine].ClientIP, Color.Navy, Color.Black);
					}
					if (priv_MailHead.MailHeader.ParsedLines[iLine].From != "")
					{
						HlpMain.PrintRTFPairLine(rtfMailHead, Lng.Str("Main.Report.MailHead.RcvDetail.SenderFrom", "      Absender (from): "), 
							priv_MailHead.MailHeader.ParsedLines[iLine].From, Color.Navy, Color.Black);
					}
					if (priv_MailHead.MailHeader.ParsedLines[iLine].Helo != "")
					{
						HlpMain.PrintRTFPairLine(rtfMailHead, Lng.Str("Main.Report.MailHead.RcvDetail.SenderHelo", "      Absender (HELO): "), 
							priv_MailHead.MailHeader.ParsedLines[iLine].Helo, Color.Navy, Color.Black);
					}
					if (priv_MailHead.MailHeader.ParsedLines[iLine].EnvelopeSender != "")
					{
						HlpMain.PrintRTFPairLine(rtfMailHead, "      Envelope-Sender: ", 
							priv_MailHead.MailHeader.ParsedLines[iLine].EnvelopeSender, Color.Navy, Color.Black);
					}
					
					HlpMain.PrintRTFText(rtfMailHead, Lng.Str("Main.Report.MailHead.RcvDetail.Received", "      Empfangen von:   "), 
						Color.Navy);
					if (priv_MailHead.MailHeader.ParsedLines[iLine].Server != "")
					{
						HlpMain.PrintRTFLine(rtfMailHead, priv_MailHead.MailHeader.ParsedLines[iLine].Server, Color.Black);
					}
					else
					{
						HlpMain.PrintRTFLine(rtfMailHead, Lng.Str("Main.Report.MailHead.NotAvailable", "(nicht verfügbar)"), 
							Color.Gray);
					}
					if (priv_MailHead.MailHeader.ParsedLines[iLine].For != "")
					{
						HlpMain.PrintRTFPairLine(rtfMailHead, Lng.Str("Main.Report.MailHead.RcvDetail.ReceivedFor", "      Empfangen für:   "), 
							priv_MailHead.MailHeader.ParsedLines[iLine].For, Color.Navy, Color.Black);
					}
					
					HlpMain.PrintRTFText(rtfMailHead, Lng.Str("Main.Report.MailHead.RcvDetail.ReceivedTime", "      Empfangszeit:    "), 
						Color.Navy);
					if (priv_MailHead.MailHeader.ParsedLines[iLine].DateUtc == DateTime.FromFileTimeUtc(0))
					{
						HlpMain.PrintRTFLine(rtfMailHead, Lng.Str("Main.Report.MailHead.RcvDetail.ReceivedTime.Invalid", "(nicht verfügbar oder ungültig)"), 
							Color.Firebrick);
					}
					else
					{
						HlpMain.PrintRTFLine(rtfMailHead, 
							priv_MailHead.MailHeader.ParsedLines[iLine].DateUtc.ToShortDateString() + " " +
							priv_MailHead.MailHeader.ParsedLines[iLine].DateUtc.ToLongTimeString() + " (UTC)", 
							Color.Black);
					}
					
					HlpMain.PrintRTFText(rtfMailHead, Lng.Str("Main.Report.MailHead.RcvDetail.ReceivedDuration", "      Zustelldauer:    "), 
						Color.Navy);
					if (priv_MailHead.MailHeader.ParsedLines[iLine].IsOwnProvider)
					{
						HlpMain.PrintRTFLine(rtfMailHead, "---", Color.Gray);
					}
					else
					{
						HlpMain.PrintRTFLine(rtfMailHead, priv_MailHead.MailHeader.ParsedLines[iLine].Duration.ToString(), 
							Color.Black);
					}
					
					HlpMain.PrintRTFLine(rtfMailHead, Lng.Str("Main.Report.MailHead.RcvDetail.Analysis.Title", "      Analyse:"), 
						Color.Navy, FontStyle.Bold | FontStyle.Italic);
					// IsOwnProvider, IsLocalIPAddress and IsPrivateNetwork are checked
					// independently, so one entry can print several of these notes.
					if (priv_MailHead.MailHeader.ParsedLines[iLine].IsOwnProvider)
					{
						HlpMain.PrintRTFLine(rtfMailHead, Lng.Str("Main.Report.MailHead.RcvDetail.Analysis.Provider", "        Dieser Eintrag wurde vom Mailserver des Empfängers erstellt."), 
							Color.Green);
						havemsg = true;
					}
					if (priv_MailHead.MailHeader.ParsedLines[iLine].IsLocalIPAddress)
					{
						HlpMain.PrintRTFLine(rtfMailHead, Lng.Str("Main.Report.MailHead.RcvDetail.Analysis.LocalIP", "        Der Absender hat eine lokale IP-Adresse."), 
							Color.Blue);
						havemsg = true;
					}
					if (priv_MailHead.MailHeader.ParsedLines[iLine].IsPrivateNetwork)
					{
						HlpMain.PrintRTFLine(rtfMailHead, Lng.Str("Main.Report.MailHead.RcvDetail.Analysis.PrivNet", "        Der Absender oder Empfänger ist in einem privaten Netzwerk."), 
							Color.Blue);
						havemsg = true;
					}
					// The host-name forgery note is reached only when the IP check did not flag
					// the entry, so at most one forgery warning appears per entry.
					if (priv_MailHead.MailHeader.ParsedLines[iLine].FromIPForged)
					{
						HlpMain.PrintRTFLine(rtfMailHead, Lng.Str("Main.Report.MailHead.RcvDetail.Analysis.FromIPForged", "        Der Absender ist möglicheweise gefälscht."), 
							Color.DarkGoldenrod);
						HlpMain.PrintRTFLine(rtfMailHead, 
							Lng.Str("Main.Report.MailHead.RcvDetail.Analysis.FromIPForged.Info", "          Die IP-Adresse in \"from\" ({0}) entspricht nicht der Client-IP ({1}).", priv_MailHead.MailHeader.ParsedLines[iLine].From + '\0' + priv_MailHead.MailHeader.ParsedLines[iLine].ClientIP),
                            Color.Gray,
							FontStyle.Italic);
						havemsg = true;
					}
					else if (priv_MailHead.MailHeader.ParsedLines[iLine].FromHostForged)
					{
						HlpMain.PrintRTFLine(rtfMailHead, Lng.Str("Main.Report.MailHead.RcvDetail.Analysis.FromHostForged", "        Der Absender ist möglicheweise gefälscht."), 
							Color.DarkGoldenrod);
						HlpMain.PrintRTFLine(rtfMailHead, 
							Lng.Str("Main.Report.MailHead.RcvDetail.Analysis.FromHostForged.Info", "          Der Hostname in \"from\" ({0}) entspricht nicht dem Client-Hostnamen ({1}).", priv_MailHead.MailHeader.ParsedLines[iLine].From + '\0' + priv_MailHead.MailHeader.ParsedLines[iLine].ClientHost),
							Color.Gray,
							FontStyle.Italic);
						havemsg = true;
					}
					// The name comparison runs only for hops not created by the recipient's
					// provider and falls through three tests: names available, domains equal, then
					// host names available and equal. Matching domains with differing hosts prints
					// both a green and a warning line, filled with ServerHostName and
					// ClientHostName of this parsed line.
					if (!priv_MailHead.MailHeader.ParsedLines[iLine].IsOwnProvider)
					{
						havemsg = true;
						if (priv_MailHead.MailHeader.ParsedLines[iLine].DomainNamesAvailable)
						{
							if (priv_MailHead.MailHeader.ParsedLines[iLine].DomainNamesMatch)
							{
								if (priv_MailHead.MailHeader.ParsedLines[iLine].HostNamesAvailable)
								{
									if (priv_MailHead.MailHeader.ParsedLines[iLine].HostNamesMatch)
									{
										HlpMain.PrintRTFLine(rtfMailHead, 
											Lng.Str("Main.Report.MailHead.RcvDetail.Analysis.HostMatch", "        Die Hostnamen stimmen überein."), 
											Color.Green);
									}
									else
									{
										HlpMain.PrintRTFLine(rtfMailHead, Lng.Str("Main.Report.MailHead.RcvDetail.Analysis.DomainMatch", "        Die Domainnamen stimmen überein."), 
											Color.Green);
										HlpMain.PrintRTFLine(rtfMailHead, Lng.Str("Main.Report.MailHead.RcvDetail.Analysis.HostNotMatch", "        Die Hostnamen stimmen nicht überein."), 
											Color.DarkGoldenrod);
										HlpMain.PrintRTFLine(rtfMailHead, 
											Lng.Str("Main.Report.MailHead.RcvDetail.Analysis.HostNotMatch.Info", "          Der Empfänger dieses Eintrages ({0}) sollte\\w          dem Absender des nächsten Eintrages ({1}) entsprechen.\\w          Dies kann u.a. an einer Übersetzung von einer privaten in eine öffentliche IP liegen (NAT).", priv_MailHead.MailHeader.ParsedLines[iLine].ServerHostName + '\0' + priv_MailHead.MailHeader.ParsedLines[iLine].ClientHostName), 
											Color.Gray,
											FontStyle.Italic);
									}
								}
								else
								{
									HlpMain.PrintRTFLine(rtfMailHead, Lng.Str("Main.Report.MailHead.RcvDetail.Analysis.NoHostAvailable", "        Für die Überprüfung stehen keine Hostnamen zur Verfügung."), 
										Color.DarkGoldenrod);
								}
							}
							else
							{
								HlpMain.PrintRTFLine(rtfMailHead, Lng.Str("Main.Report.MailHead.RcvDetail.Analysis.DomainNotMatch", "        Die Domainnamen stimmen nicht überein."), 
									Color.DarkGoldenrod);
								HlpMain.PrintRTFLine(rtfMailHead, 
									Lng.Str("Main.Report.MailHead.RcvDetail.Analysis.DomainNotMatch.Info", "          Die Empfänger-Domain dieses Eintrages ({0}) sollte\\w          der Absender-Domain des nächsten Eintrages ({1}) entsprechen.\\w          Dies kann u.a. an einer Übersetzung von einer privaten in eine öffentliche IP liegen (NAT).", priv_MailHead.MailHeader.ParsedLines[iLine].ServerDomainName + '\0' + priv_MailHead.MailHeader.ParsedLines[iLine].ClientDomainName), 
									Color.Gray,
									FontStyle.Italic);
							}
						}
						else
						{
							HlpMain.PrintRTFLine(rtfMailHead, Lng.Str("Main.Report.MailHead.RcvDetail.Analysis.NoHostDomainAvail", "        Für die Überprüfung stehen keine Host-/Domainnamen zur Verfügung."), 
								Color.DarkGoldenrod);
						}
					}
					// Durations beyond ten minutes in either direction are flagged: 12 minutes or
					// minus 11 minutes produce the warning, while 9 minutes or minus 9 do not.
					// Exactly ten minutes is not flagged because both comparisons are strict.
					if (priv_MailHead.MailHeader.ParsedLines[iLine].Duration > new TimeSpan(0, 10, 0))
					{
						HlpMain.PrintRTFLine(rtfMailHead, Lng.Str("Main.Report.MailHead.RcvDetail.Analysis.DurationLongPos", "        Die Zustellungszeit weicht um mehr als 10 Minuten ab oder eine Datumsangabe ist falsch."), 
							Color.DarkGoldenrod);
						havemsg = true;
					}
					else if (priv_MailHead.MailHeader.ParsedLines[iLine].Duration < -new TimeSpan(0, 10, 0))
					{
						HlpMain.PrintRTFLine(rtfMailHead, Lng.Str("Main.Report.MailHead.RcvDetail.Analysis.DurationLongNeg", "        Die Zustellungszeit weicht um mehr als 10 Minuten ab oder eine Datumsangabe ist falsch."), 
							Color.DarkGoldenrod);
						havemsg = true;
					}
					if (!havemsg)
					{
						HlpMain.PrintRTFLine(rtfMailHead, Lng.Str("Main.Report.MailHead.RcvDetail.Analysis.NoMessage", "        Es wurden keine Fehler gefunden oder eine Überprüfung ist nicht möglich."),
                            Color.Gray);
					}
				}
                if (priv_CancelProcessing) return;
			}
			finally
			{
				this.EndProcess(this.btnMailHeadStart, this.rtfMailHead);
			}
		}

		/// <summary>
		/// Dropped text is taken as is and wins over files. For a file drop the box is cleared
		/// first and filled only when exactly one file loads, so a failed load leaves the box
		/// empty.
		/// </summary>
		private void txtMailHeadQuery_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
		{
			if(e.Data.GetDataPresent(DataFormats.UnicodeText))
			{
				this.txtMailHeadQuery.Text = (string)e.Data.GetData(DataFormats.UnicodeText, true);
			}
			else if(e.Data.GetDataPresent(DataFormats.FileDrop))
			{
				this.txtMailHeadQuery.Text = "";
				string[] file = (string[])e.Data.GetData(DataFormats.FileDrop);
                if (file.Length == 1)
                {
                    MailHead mhead = new MailHead();
                    // LoadFromFile receives false where the start handler passes the resolve
                    // checkbox state. Only OriginalHeader is copied into the box; this temporary
                    // MailHead is then discarded, and parsing happens again on start.
                    if (mhead.LoadFromFile(file[0], false))
                    {
                        this.txtMailHeadQuery.Text = mhead.MailHeader.OriginalHeader;
                    }
                }
			}
		}

		private void txtMailHeadQuery_DragEnter(object sender, System.Windows.Forms.DragEventArgs e)
		{
			// Accept text or a single dropped file
			if (e.Data.GetDataPresent(DataFormats.UnicodeText))
				e.Effect = DragDropEffects.Copy;
			else if (e.Data.GetDataPresent(DataFormats.FileDrop))
			{
				// This applies the same one-file rule as the drop handler, so drops of several
				// files are refused before DragDrop runs.
				string[] files = (string[])e.Data.GetData(DataFormats.FileDrop);
				if (files.Length == 1)
				{
                    e.Effect = DragDropEffects.Copy;
				}
				else
				{
					e.Effect = DragDropEffects.None;
				}
			}
			else e.Effect = DragDropEffects.None;
		}

		#endregion
	}
}
