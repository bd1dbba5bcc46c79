/*
 * Reads a raw e-mail message, unfolds its header, and breaks every Received header into fields
 * such as sender, receiving server, protocol, id, recipient, HELO name, envelope sender, host, IP
 * and date, then compares neighbouring hops. LoadFromString runs the stages in a fixed order:
 * split, FormatHeader, GetReceivedLines, ParseReceivedLines, AnalyseLines. Each stage reads what
 * the previous one stored in MailHeader, and a false return stops the chain. Abort sets a flag
 * that ParseReceivedLines checks around its optional DNS lookups. DecodeHeaderLine is a standalone
 * static helper that decodes encoded words in one header line.
 */
using System;
using System.Text.RegularExpressions;

namespace eToolz {
  class MailHead {
    /// <summary>
    /// Holds the result of every stage: the raw header, the unfolded lines, the Received values
    /// without their prefix, and one parsed entry per Received value, all in header order.
    /// </summary>
    public class CMailHeader {
      public string OriginalHeader = "";
      public string[] FormattedLines = new string[0];
      public string[] ReceivedLines = new string[0];
      public CParsedLine[] ParsedLines = new CParsedLine[0];
    }

    /// <summary>
    /// One parsed Received header; index 0 in ParsedLines is the topmost header in the message.
    /// </summary>
    public class CParsedLine {
      public bool IsOwnProvider = false;
      public bool IsFirstEntry = false;
      public bool IsLocalIPAddress = false;
      public bool IsPrivateNetwork = false;
      public bool FromIsValidHostName = false;
      public bool FromIsValidIPAddress = false;
      public bool HostIsValidHostName = false;
      public bool IPIsValidIPAddress = false;
      public bool FromHostForged = false;
      public bool FromIPForged = false;
      public bool HostNamesMatch = false;
      public bool DomainNamesMatch = false;
      public bool HostNamesAvailable = false;
      public bool DomainNamesAvailable = false;
      public string From = "";
      public string Helo = "";
      public string Host = "";
      public string IP = "";
      public string By = "";
      public string With = "";
      public string Id = "";
      public string QMailId = "";
      public string For = "";
      public string EnvelopeSender = "";
      public string EnvelopeFrom = "";
      public string Date = "";
      /// <summary>
      /// The file-time epoch marks "no date"; ParseReceivedLines also passes it as the fallback
      /// when the date text cannot be parsed.
      /// </summary>
      public DateTime DateUtc = DateTime.FromFileTimeUtc(0);
      public string Client = "";
      public string ClientHost = "";
      public string ClientIP = "";
      public string Server = "";
      public string ServerHost = "";
      public string ServerIP = "";
      /// <summary>
      /// Set by AnalyseLines to the time taken until the entry above this one; stays zero for index
      /// 0.
      /// </summary>
      public TimeSpan Duration = new TimeSpan(0);
      public string ClientHostName = "";
      public string ServerHostName = "";
      public string ClientDomainName = "";
      public string ServerDomainName = "";
    }

    public CMailHeader MailHeader = new CMailHeader();

    /// <summary>
    /// Set by Abort and polled by ParseReceivedLines between name and address lookups.
    /// </summary>
    private bool priv_CancelProcessing = false;

    public void Abort() {
      priv_CancelProcessing = true;
    }

    public bool LoadFromFile(string sFileName, bool bResolve) {
      string sRawMessage = Fnc.LoadTextFile(sFileName);
      return LoadFromString(sRawMessage, bResolve);
    }

    /// <summary>
    /// Returns false for empty input or as soon as any stage fails; the stages must run in this
    /// order because each reads the previous stage's output from MailHeader.
    /// </summary>
    public bool LoadFromString(string sRawMessage, bool bResolve) {
      if (string.IsNullOrEmpty(sRawMessage)) {
        return false;
      }
      // Collapses CRLF to LF first and then expands every LF to CRLF, so mixed input ends
      // uniformly CRLF: "a\r\nb\nc" becomes "a\r\nb\r\nc" without doubling the existing CR.
      sRawMessage = sRawMessage.Replace("\r\n", "\n").Replace("\n", "\r\n");

      string sRawHeader;
      string sRawBody;
      // The return value is not checked; both branches of SplitHeaderAndBody return true.
      SplitHeaderAndBody(sRawMessage, out sRawHeader, out sRawBody);
      MailHeader.OriginalHeader = sRawHeader;

      if (!FormatHeader()) {
        return false;
      }
      if (!GetReceivedLines()) {
        return false;
      }
      if (!ParseReceivedLines(bResolve)) {
        return false;
      }
      if (!AnalyseLines()) {
        return false;
      }
      return true;
    }

    private bool SplitHeaderAndBody(string sRawMessage, out string sRawHeader,
      out string sRawBody)
    {
      sRawHeader = null;
      sRawBody = null;

      // The first empty line, seen as two CRLFs in a row, separates header from body.
      int pos = sRawMessage.IndexOf("\r\n\r\n");
      if (pos < 0) {
        // With no empty line the whole message is the header; trailing whitespace is trimmed and
        // one CRLF is added so the header ends like the other branch.
        sRawHeader = sRawMessage.TrimEnd() + "\r\n";
        sRawBody = "";
      } else {
        // Keeps the CRLF that ends the last header line and skips all four separator characters:
        // for "A: 1\r\n\r\nbody", pos is 4, the header is "A: 1\r\n" and the body is "body".
        sRawHeader = Fnc.StrLeft(sRawMessage, pos + 2);
        sRawBody = Fnc.StrMid(sRawMessage, pos + 4);
      }
      return true;
    }

    /// <summary>
    /// Unfolds header lines: a line starting with whitespace continues the previous field, and
    /// every other line starts a new field.
    /// </summary>
    private bool FormatHeader() {
      try {
        string[] rgsLines = MailHeader.OriginalHeader.Split(new string[] { "\r\n" },
          StringSplitOptions.RemoveEmptyEntries);

        string sOutput = "";
        for (int i = 0; i < rgsLines.Length; i++) {
          string sLine = rgsLines[i];
          // Continuation: joined with one space, except when the text so far ends with "?=" and
          // the continuation begins with "=?". Two adjacent encoded words are then glued together,
          // so "=?c?Q?a?=" and " =?c?Q?b?=" become "=?c?Q?a?==?c?Q?b?=".
          if (Regex.IsMatch(sLine, @"^[\s\t]")) {
            if (Fnc.StrRight(sOutput, 2) != "?=" || Fnc.StrLeft(sLine.TrimStart(), 2) != "=?") {
              sOutput += " ";
            }
            sOutput += Fnc.MultiCharReplace(sLine.Trim(), "\r\n\t", ' ').Trim();
          } else {
            // Each new field is prefixed with CRLF, so the output starts with an empty piece that
            // the split below discards through RemoveEmptyEntries.
            sOutput += "\r\n" + Fnc.MultiCharReplace(sLine.Trim(), "\r\n\t", ' ').Trim();
          }
        }
        MailHeader.FormattedLines = sOutput.Split(new string[] { "\r\n" },
          StringSplitOptions.RemoveEmptyEntries);
        return true;
      } catch {
        return false;
      }
    }

    /// <summary>
    /// Collects the unfolded lines that begin with "Received: " in any case; offset 10 is the
    /// length of that prefix.
    /// </summary>
    private bool GetReceivedLines() {
      if (MailHeader.FormattedLines == null) {
        return false;
      }
      string[] rgsReceivedLines = new string[0];
      try {
        for (int i = 0, j = 0; i < MailHeader.FormattedLines.Length; ++i) {
          if (MailHeader.FormattedLines[i].StartsWith("Received: ",
            StringComparison.OrdinalIgnoreCase))
          {
            // Grows the array by one per match, so the result keeps header order.
            Array.Resize(ref rgsReceivedLines, j + 1);
            rgsReceivedLines[j] = Fnc.StrMid(MailHeader.FormattedLines[i], 10);
            ++j;
          }
        }
      } catch {}
      MailHeader.ReceivedLines = rgsReceivedLines;
      return true;

    }

    /// <summary>
    /// Parses each Received value by peeling off recognised clauses one at a time and removing each
    /// from the working string, so later, looser searches (the bare parenthesis scans at the end)
    /// only see what is left. Fails when there are no Received values or when Abort is noticed.
    /// </summary>
    private bool ParseReceivedLines(bool bResolve) {
      try {
        if (MailHeader.ReceivedLines == null) {
          return false;
        }
        if (MailHeader.ReceivedLines.Length == 0) {
          return false;
        }
        // Sizes ParsedLines to one entry per Received value; every slot is replaced inside the
        // loop.
        Array.Resize(ref MailHeader.ParsedLines, MailHeader.ReceivedLines.Length);

        for (int i = 0; i < MailHeader.ReceivedLines.Length; i++) {
          string sLine = MailHeader.ReceivedLines[i];
          string sFrom = "";
          string sHelo = "";
          string sBy = "";
          string sWith = "";
          string sId = "";
          string sFor = "";
          string sDate = "";
          string sHost = "";
          string sIP = "";
          string sQMailId = "";
          string sEnvelopeSender = "";
          string sEnvelopeFrom = "";

          // The date follows the last semicolon; the trailing space added after cutting it off
          // gives the final token a terminating space for the IndexOf(' ') searches below.
          int posSemicolon = sLine.LastIndexOf(';');
          if (posSemicolon > -1) {
            sDate = Fnc.StrMid(sLine, posSemicolon + 1).Trim();
            sLine = Fnc.StrLeft(sLine, posSemicolon) + " ";
          }
          // qmail-style values such as "(qmail 123 invoked from network) " carry only a process
          // number; 7 is the length of "(qmail ", so this example yields "123". The trailing-space
          // check only matches when a semicolon was cut off above.
          if (sLine.StartsWith("(qmail ", StringComparison.InvariantCultureIgnoreCase)) {
            sBy = "qmail";
            if (sLine.EndsWith(" invoked from network) ", StringComparison.InvariantCultureIgnoreCase)) {
              int pos = 7;
              int end = sLine.IndexOf(' ', pos);
              if (end > -1) {
                sQMailId = Fnc.StrMid(sLine, pos, end - pos);
              }
            }
          } else {
            // Removes these literal markers so their parentheses are not picked up by the generic
            // host and IP scans at the end.
            sLine = Fnc.StrReplaceNoCase(sLine, "(Exim", "");
            sLine = Fnc.StrReplaceNoCase(sLine, "(Postfix)", "");
  
            // The word after "from " is taken up to the next space, and one surrounding bracket
            // pair is stripped; that word and its space are then cut off and the rest is padded
            // with spaces.
            if (sLine.StartsWith("from ", StringComparison.InvariantCultureIgnoreCase)) {
              int end = sLine.IndexOf(' ', 5);
              if (end > -1) {
                sFrom = Fnc.StrMid(sLine, 5, end - 5);
                if (sFrom.Length > 1) {
                  if (Fnc.StrLeft(sFrom, 1) == "[") {
                    sFrom = Fnc.StrMid(sFrom, 1);
                  }
                  if (Fnc.StrRight(sFrom, 1) == "]") {
                    sFrom = Fnc.StrMid(sFrom, 0, sFrom.Length - 1);
                  }
                }
                sLine = " " + sLine.Remove(0, end + 1) + " ";
              }
            }
            // The leading space lets " for ", " id ", " with " and " by " match a keyword at the
            // very start.
            sLine = " " + sLine;

            int pos = sLine.IndexOf(" for ", StringComparison.InvariantCultureIgnoreCase);
            if (pos > -1) {
              int end = sLine.IndexOf(' ', pos + 5);
              if (end > -1) {
                sFor = Fnc.StrMid(sLine, pos + 5, end - pos - 5);
                sLine = sLine.Remove(pos, end - pos) + " ";
              }
            }
  
            pos = sLine.IndexOf(" id ", StringComparison.InvariantCultureIgnoreCase);
            if (pos > -1) {
              int end = sLine.IndexOf(' ', pos + 4);
              if (end > -1) {
                sId = Fnc.StrMid(sLine, pos + 4, end - pos - 4);
                sLine = sLine.Remove(pos, end - pos) + " ";
              }
            }
  
            pos = sLine.IndexOf(" with ", StringComparison.InvariantCultureIgnoreCase);
            if (pos > -1) {
              int end = sLine.IndexOf(' ', pos + 6);
              if (end > -1) {
                sWith = Fnc.StrMid(sLine, pos + 6, end - pos - 6);
                sLine = sLine.Remove(pos, end - pos) + " ";
              }
            }
  
            pos = sLine.IndexOf(" by ", StringComparison.InvariantCultureIgnoreCase);
            if (pos > -1) {
              int end = sLine.IndexOf(' ', pos + 4);
              if (end > -1) {
                sBy = Fnc.StrMid(sLine, pos + 4, end - pos - 4);
                sLine = sLine.Remove(pos, end - pos) + " ";
              }
            }

            // 6 skips "(HELO " or "(EHLO "; the clause is removed including its closing
            // parenthesis, and brackets around a literal address are stripped.
            pos = sLine.IndexOf("(HELO", StringComparison.InvariantCultureIgnoreCase);
            if (pos == -1) {
              pos = sLine.IndexOf("(EHLO", StringComparison.InvariantCultureIgnoreCase);
            }
            if (pos > -1) {
              int end = sLine.IndexOf(")", pos);
              if (end > 1) {
                sHelo = Fnc.StrMid(sLine, pos + 6, end - pos - 6);
                if (sHelo.Length > 1) {
                  if (Fnc.StrLeft(sHelo, 1) == "[") {
                    sHelo = Fnc.StrMid(sHelo, 1);
                  }
                  if (Fnc.StrRight(sHelo, 1) == "]") {
                    sHelo = Fnc.StrMid(sHelo, 0, sHelo.Length - 1);
                  }
                }
                sHelo = sHelo.Trim();
                sLine = sLine.Remove(pos, end - pos + 1) + " ";
              }
            }

            // 17 is the length of "(envelope-sender " including its space; one surrounding
            // angle-bracket pair is stripped from the address.
            pos = sLine.IndexOf("(envelope-sender", StringComparison.InvariantCultureIgnoreCase);
            if (pos == -1) {
              pos = sLine.IndexOf("(envelope-sender", StringComparison.InvariantCultureIgnoreCase);
            }
            if (pos > -1) {
              int end = sLine.IndexOf(")", pos);
              if (end > 1) {
                sEnvelopeSender = Fnc.StrMid(sLine, pos + 17, end - pos - 17);
                if (sEnvelopeSender.Length > 1) {
                  if (Fnc.StrLeft(sEnvelopeSender, 1) == "<") {
                    sEnvelopeSender = Fnc.StrMid(sEnvelopeSender, 1);
                  }
                  if (Fnc.StrRight(sEnvelopeSender, 1) == ">") {
                    sEnvelopeSender = Fnc.StrMid(sEnvelopeSender, 0, sEnvelopeSender.Length - 1);
                  }
                }
                sEnvelopeSender = sEnvelopeSender.Trim();
                sLine = sLine.Remove(pos, end - pos + 1) + " ";
              }
            }

            // 15 is the length of "(envelope-from " including its space; handled like the
            // envelope-sender clause.
            pos = sLine.IndexOf("(envelope-from", StringComparison.InvariantCultureIgnoreCase);
            if (pos == -1) {
              pos = sLine.IndexOf("(envelope-from", StringComparison.InvariantCultureIgnoreCase);
            }
            if (pos > -1) {
              int end = sLine.IndexOf(")", pos);
              if (end > 1) {
                sEnvelopeFrom = Fnc.StrMid(sLine, pos + 15, end - pos - 15);
                if (sEnvelopeFrom.Length > 1) {
                  if (Fnc.StrLeft(sEnvelopeFrom, 1) == "<") {
                    sEnvelopeFrom = Fnc.StrMid(sEnvelopeFrom, 1);
                  }
                  if (Fnc.StrRight(sEnvelopeFrom, 1) == ">") {
                    sEnvelopeFrom = Fnc.StrMid(sEnvelopeFrom, 0, sEnvelopeFrom.Length - 1);
                  }
                }
                sEnvelopeFrom = sEnvelopeFrom.Trim();
                sLine = sLine.Remove(pos, end - pos + 1) + " ";
              }
            }

            // The first remaining parenthesis opens the host name, which ends at the next bracket,
            // parenthesis, semicolon or space: "b" in the example above.
            pos = sLine.IndexOf('(');
            if (pos > -1) {
              int end = sLine.IndexOfAny("()[]; ".ToCharArray(), pos + 1);
              if (end >= pos + 1) {
                sHost = Fnc.StrMid(sLine, pos + 1, end - pos - 1);
                sLine = sLine.Remove(pos, end - pos);
              }
            }

            pos = sLine.IndexOfAny("([".ToCharArray());
            if (pos > -1) {
              int end = sLine.IndexOfAny("()[]; ".ToCharArray(), pos + 1);
              if (end >= pos + 1) {
                sIP = Fnc.StrMid(sLine, pos + 1, end - pos - 1);
                sLine = sLine.Remove(pos, end - pos) + " ";
              }
            }

          } // else of if (sLine.StartsWith("(qmail ...

          // Moves values into the right slot: an address found where a host name was expected, or
          // given as the from word, becomes the IP, and "unknown" placeholders are cleared.
          if (sHost != "" && sIP == "" && Fnc.IsIPAddress(sHost)) {
            sIP = sHost;
            sHost = "";
          }
          if (sFrom != "" && sIP == "" && Fnc.IsIPAddress(sFrom)) {
            sIP = sFrom;
            sFrom = "";
          }
          if (Fnc.StrLeft(sFrom, 1) == "[" && Fnc.StrRight(sFrom, 1) == "]" && sIP == "" &&
              Fnc.IsIPAddress(Fnc.StrMid(sFrom, 1, sFrom.Length - 2)))
          {
            sIP = Fnc.StrMid(sFrom, 1, sFrom.Length - 2);
            sFrom = "";
          }
          if (sFrom == "unknown") {
            sFrom = "";
          }
          if (sHost == "unknown") {
            sHost = "";
          }
          // With neither a host nor an IP found, the from word fills whichever slot it is valid
          // for.
          if (sIP == "" && sHost == "") {
            if (Fnc.IsIPAddress(sFrom)) {
              sIP = sFrom;
            } else if (Fnc.IsHostname(sFrom, false)) {
              sHost = sFrom;
            }
          }
          
          var CLine = new CParsedLine();
          MailHeader.ParsedLines[i] = CLine;
          CLine.From = sFrom;
          CLine.Helo = sHelo;
          CLine.Host = sHost;
          CLine.IP = sIP;
          CLine.By = sBy;
          CLine.With = sWith;
          CLine.Id = sId;
          CLine.QMailId = sQMailId;
          CLine.For = sFor;
          CLine.EnvelopeSender = sEnvelopeSender;
          CLine.EnvelopeFrom = sEnvelopeFrom;
          // Envelope-from fills in for a missing envelope-sender, so readers can rely on
          // EnvelopeSender alone.
          if (CLine.EnvelopeSender == "") {
            CLine.EnvelopeSender = CLine.EnvelopeFrom;
          }
          CLine.Date = sDate;
          CLine.DateUtc = Fnc.Rfc2822DateToDateTimeUtc(sDate, DateTime.FromFileTimeUtc(0));
          CLine.ClientHost = sHost;
          CLine.ClientIP = sIP;
          // The "by" value can be an address or a name, so it goes into the matching server slot;
          // the "qmail" placeholder from the qmail branch is not a host and is cleared.
          if (Fnc.IsIPAddress(sBy)) {
            CLine.ServerHost = "";
            CLine.ServerIP = sBy;
          } else {
            CLine.ServerHost = sBy;
            CLine.ServerIP = "";
          }
          if (CLine.ServerHost == "qmail") {
            CLine.ServerHost = "";
          }

          // Lookups only fill the missing half of each client or server pair. Cancellation is
          // checked around every lookup, and returning false leaves later ParsedLines slots not
          // yet replaced.
          if (bResolve) {
            if (priv_CancelProcessing) {
              return false;
            }
            if (CLine.ClientIP == "" && CLine.ClientHost != "") {
              CLine.ClientIP = Fnc.GetIPByHostName(CLine.ClientHost);
            }
            if (priv_CancelProcessing) {
              return false;
            }
            if (CLine.ClientHost == "" && CLine.ClientIP != "") {
              CLine.ClientHost = Fnc.GetHostNameByIP(CLine.ClientIP);
            }
            if (priv_CancelProcessing) {
              return false;
            }
            if (CLine.ServerIP == "" && CLine.ServerHost != "") {
              CLine.ServerIP = Fnc.GetIPByHostName(CLine.ServerHost);
            }
            if (priv_CancelProcessing) {
              return false;
            }
            if (CLine.ServerHost == "" && CLine.ServerIP != "") {
              CLine.ServerHost = Fnc.GetHostNameByIP(CLine.ServerIP);
            }
            if (priv_CancelProcessing) {
              return false;
            }
          }

          // Client and Server prefer the name and fall back to the address.
          CLine.Client = CLine.ClientHost;
          if (CLine.Client == "") {
            CLine.Client = CLine.ClientIP;
          }

          CLine.Server = CLine.ServerHost;
          if (CLine.Server == "") {
            CLine.Server = CLine.ServerIP;
          }
        }
        return true;
      } catch {
        return false;
      }
    }

    /// <summary>
    /// Relates each entry to the one above it (index i-1), the next hop after it in delivery order.
    /// Index 0 is marked as the own provider and the last index as the first entry.
    /// </summary>
    private bool AnalyseLines() {
      try {
        for (int i = 0; i < MailHeader.ParsedLines.Length; i++) {
          CParsedLine CLine = MailHeader.ParsedLines[i];
          CLine.IsOwnProvider = i == 0;
          CLine.IsFirstEntry = i == MailHeader.ParsedLines.Length - 1;
          CParsedLine CNextLine;
          if (!CLine.IsOwnProvider) {
            CNextLine = MailHeader.ParsedLines[i - 1];
          } else {
            CNextLine = null;
          }
          if (CNextLine != null) {
            // Time spent on this hop: if this entry's date is 10:00:00 and the one above it is
            // 10:00:05, Duration is 5 seconds. An unparsed date falls back to the epoch and makes
            // the result meaningless.
            CLine.Duration = CNextLine.DateUtc - CLine.DateUtc;
          }
          CLine.IsLocalIPAddress = Fnc.IsLocalIPAddress(CLine.ClientIP);
          // qmail process lines also count as private because they carry no network peer.
          CLine.IsPrivateNetwork = CLine.IsLocalIPAddress || CLine.QMailId != "";
          CLine.FromIsValidHostName = Fnc.IsHostname(CLine.From, false);
          CLine.FromIsValidIPAddress = Fnc.IsIPAddress(CLine.From);
          CLine.HostIsValidHostName = Fnc.IsHostname(CLine.Host, false);
          CLine.IPIsValidIPAddress = Fnc.IsIPAddress(CLine.IP);
          // A from address is compared exactly with the client IP, and a from name is compared
          // with the client host ignoring case; an empty from name is never flagged.
          if (Fnc.IsIPAddress(CLine.From)) {
            CLine.FromIPForged = CLine.From != CLine.ClientIP;
            CLine.FromHostForged = false;
          } else {
            CLine.FromIPForged = false;
            CLine.FromHostForged = CLine.From != "" && !CLine.From.Equals(CLine.ClientHost, StringComparison.OrdinalIgnoreCase);
          }
          // The server that recorded this hop should be the client seen by the hop above. The
          // names are compared case-sensitively, and both Match flags stay false when either side
          // is empty.
          if (CNextLine != null) {
            CLine.ServerHostName = CLine.ServerHost;
            CLine.ClientHostName = CNextLine.ClientHost;
            CLine.HostNamesAvailable = CLine.ServerHostName != "" && CLine.ClientHostName != "";
            if (CLine.HostNamesAvailable) {
              CLine.HostNamesMatch = CLine.ServerHostName == CLine.ClientHostName;
            }
            CLine.ServerDomainName = Fnc.ExtractDomain(CLine.ServerHost);
            CLine.ClientDomainName = Fnc.ExtractDomain(CNextLine.ClientHost);
            CLine.DomainNamesAvailable = CLine.ServerDomainName != "" && CLine.ClientDomainName != "";
            if (CLine.DomainNamesAvailable) {
              CLine.DomainNamesMatch = CLine.ServerDomainName == CLine.ClientDomainName;
            }
          }
        }
        return true;
      } catch {
        return false;
      }
    }

    /// <summary>
    /// Replaces encoded words of the form =?charset?type?text?= from the left until the pattern no
    /// longer matches. The charset and type may not be empty, but the text may be. An unknown type
    /// returns the line as decoded so far.
    /// </summary>
    public static string DecodeHeaderLine(string sOriginalLine) {
      if (string.IsNullOrEmpty(sOriginalLine)) {
        return "";
      }
      while (true) {
        Match match = Regex.Match(sOriginalLine, @"=\?(.+?)\?(.+?)\?(.*?)\?=(.*)");
        if (!match.Success) {
          break;
        }
        int posBegin = sOriginalLine.IndexOf("=?");
        if (posBegin < 0) {
          return sOriginalLine;
        }
        int pos = sOriginalLine.IndexOf("?", posBegin + 2);
        if (pos < 0) {
          return sOriginalLine;
        }
        string sEncoding = sOriginalLine.Substring(posBegin + 2, pos - posBegin - 2).ToUpper();
        int posStart = posBegin;

        posBegin = pos + 1;
        pos = sOriginalLine.IndexOf("?", posBegin);
        if (pos < 0) {
          return sOriginalLine;
        }
        string sType = sOriginalLine.Substring(posBegin, pos - posBegin).ToUpper();

        posBegin = pos + 1;
        pos = sOriginalLine.IndexOf("?=", posBegin);
        if (pos < 0) {
          return sOriginalLine;
        }
        string sCoded = sOriginalLine.Substring(posBegin, pos - posBegin);

        // Length of the whole encoded word including both delimiters: for "x =?c?B?abcd?=",
        // posStart is 2 and the closing "?=" is at 12, so 12 characters are replaced.
        int posEnd = pos - posStart + 2;

        string sDecoded;
        if (sType == "Q") {
          // In the Q form an underscore stands for a space, so it is converted before
          // quoted-printable decoding.
          sDecoded = Fnc.DecodeQP(sCoded.Replace('_', ' '), sEncoding);
        } else if (sType == "B") {
          sDecoded = Fnc.DecodeBase64(sCoded, sEncoding);
        } else {
          return sOriginalLine;
        }

        sOriginalLine = sOriginalLine.Remove(posStart, posEnd);
        sOriginalLine = sOriginalLine.Insert(posStart, sDecoded);
      }
      return sOriginalLine;
    }

  } // class

} // namespace
