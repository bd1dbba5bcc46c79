/*----------------------------------------------------------
 * Ereignisse
----------------------------------------------------------*/

using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Net;
using System.Net.NetworkInformation;
using System.Text;
using System.Web;
using System.Windows.Forms;

namespace eToolz
{
    partial class formMain
    {
        #region <<< Web Tools >>>

        /// <summary>
        /// Event handlers on the main form for three tools: an HTTP header report, a running clock
        /// display and a search in list files. The HTTP handler normalizes the typed URL, takes any
        /// credentials from its user-info part and resolves the host with PrintHostInformation. It
        /// then sends one request through HttpGetAsync and writes a coloured report into
        /// rtfHttpHead. Both start handlers first call CheckCancelProcess, so a click during a
        /// running job stops it, and wrap their work in BeginProcess and an EndProcess in finally,
        /// so every early return still restores the UI. The timer handler reads and advances the
        /// fields priv_ServerTimeUTC and priv_ServerUpdateTime to keep a server clock ticking
        /// between updates.
        /// </summary>
        private void btnHttpHeadStart_Click(object sender, EventArgs e)
        {
            // stop process if running
            if (CheckCancelProcess(btnHttpHeadStart))
                return;

            // Surrounding spaces are trimmed so they cannot break the Uri parse; empty input just
            // puts focus back in the box without a message.
            var _sUrl = cmbHttpHeadQuery.Text.Trim();

            if (_sUrl == "")
            {
                cmbHttpHeadQuery.Focus();
                return;
            }

            if (!_sUrl.Contains("://"))
                _sUrl = "http://" + _sUrl;

            // validate URL
            Uri _url;
            NetworkCredential _credentials = null;
            try
            {
                _url = new Uri(_sUrl, UriKind.Absolute);
                // separate username from url
                if (!string.IsNullOrEmpty(_url.UserInfo))
                {
                    // The split limit of 2 cuts only at the first colon, so "user:pa:ss" gives the
                    // name "user" and the password "pa:ss"; both parts are URL-decoded so percent
                    // escapes like "%40" become their characters.
                    var aTemp = _url.UserInfo.Split(new[] { ':' }, 2);
                    string sUserName = "";
                    string sPassword = "";
                    if (aTemp.Length >= 1)
                        sUserName = HttpUtility.UrlDecode(aTemp[0]);
                    if (aTemp.Length >= 2)
                        sPassword = HttpUtility.UrlDecode(aTemp[1]);
                    // When the user info has no colon, the password stays the empty string.
                    _credentials = new NetworkCredential(sUserName, sPassword);
                }
            }
            catch
            {
                // Any parse failure ends here, before the URL is stored in the recent list.
                MessageBox.Show(Lng.Str("Main.MsgInvalidURL.Text", "Die URL \"{0}\" hat das falsche Format.", _sUrl),
                    Lng.Str("Main.MsgInvalidURL.Title", "Ungültige URL"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                cmbHttpHeadQuery.Focus();
                return;
            }
            // Only URLs that parsed are remembered, in their prefixed form, with the list capped
            // at MaxRecentItems.
            HlpMain.AddToComboList(cmbHttpHeadQuery, _sUrl, Settings.General.MaxRecentItems);

            try
            {
                BeginProcess(btnHttpHeadStart, true, rtfHttpHead);
                rtfHttpHead.Clear();

                // print host information
                var _hostInfo = PrintHostInformation(_url.DnsSafeHost, false, EHostInfoRequest.Default, rtfHttpHead);
                // A null result stops before any request is sent; the finally block still calls
                // EndProcess.
                if (_hostInfo == null)
                    return;

                HlpMain.PrintRTFLine(rtfHttpHead, "");

                try
                {
                    // an IP address is requested as typed, a name in its IDN form
                    string _sHost = _hostInfo.IsIPAddress ? _url.Host : _hostInfo.HostnameIDN;
                    string _sRequestUrl = _url.Scheme + "://" + _sHost + ":" + _url.Port + _url.PathAndQuery;
                    HlpMain.PrintRTFLine(rtfHttpHead, Lng.Str("Main.Report.HttpHead.RequestURL", "Angeforderte URL:"), Color.Blue);
                    HlpMain.PrintRTFLine(rtfHttpHead, "  " + _sRequestUrl, Color.Black);
                    HlpMain.PrintRTFLine(rtfHttpHead, "");
                    // Several values for one Lng.Str text are passed as a single string joined
                    // with '\0', one part per placeholder in order.
                    HlpMain.PrintRTFLine(rtfHttpHead, Lng.Str("Main.Report.HttpHead.Start", "Sende die URL mit der Methode \"{0}\" an den Host \"{1}\" (Port {2}):", cmbHttpHeadCommand.Text + '\0' + _sHost + '\0' + _url.Port.ToString()), Color.Purple);
                    HlpMain.PrintRTFLine(rtfHttpHead, "");
                    // The time is taken just before HttpGet, so the response time below covers the
                    // whole call.
                    DateTime _dtRequestStart = DateTime.Now;

                    // fetch URL and save response headers
                    var _webHelper = new HttpGetAsync();
                    // The result bundles Response, WebException and Content, which are read below
                    // instead of relying on a thrown exception.
                    var _getResult = _webHelper.HttpGet(_sRequestUrl, "", Settings.HttpHead.Timeout, cmbHttpHeadCommand.Text,
                        chkHttpHeadRedirect.Checked, Settings.WebRequests.Referer, Settings.WebRequests.UserAgent, Settings.HttpHead.UseProxy,
                        Settings.WebRequests.UseSystemProxySettings, Settings.WebRequests.ProxyServer, Settings.WebRequests.ProxyBypassOnLocal, Settings.WebRequests.ProxyUsername, Settings.WebRequests.ProxyPasswort, _credentials);

                    //server might respond with an error (ie. 404) but still contain useful header information so don't
                    //check for exceptions here. just make sure the response wasn't empty:
                    if (_getResult.Response == null)
                    {
                        // analyze exception
                        if (_getResult.WebException != null)
                        {
                            // A failed name lookup gets its own message; any other status prints
                            // the name of the WebExceptionStatus value.
                            if (_getResult.WebException.Status == WebExceptionStatus.NameResolutionFailure) //HOST not found
                                HlpMain.PrintRTFLine(rtfHttpHead, Lng.Str("Main.Report.HttpHead.NoConnect", "Der Webserver ist nicht erreichbar."), Color.Firebrick);
                            else //OTHER ERROR
                                HlpMain.PrintRTFLine(rtfHttpHead, Lng.Str("Main.Report.HttpHead.Error", "Fehler: {0}.", _getResult.WebException.Status.ToString()), Color.Firebrick);
                        }
                        else if (_getResult.Response != null) //ERROR CODE (EX: 404 NOT FOUND)
                            HlpMain.PrintRTFLine(rtfHttpHead, Lng.Str("Main.Report.HttpHead.ErrorCode", "Der Webserver meldet den Fehler-Code {0} ({1}).", ((int)_getResult.Response.StatusCode).ToString() + '\0' + _getResult.Response.StatusDescription), Color.Firebrick);
                        else //OTHER ERROR
                            HlpMain.PrintRTFLine(rtfHttpHead, Lng.Str("Main.Report.HttpHead.SendError", "Beim Senden der Daten ist ein Fehler aufgetreten."), Color.Firebrick);
                        // Nothing more can be reported without a response, so the method leaves
                        // and the finally block ends the process.
                        return;
                    }

                    var _responseTime = DateTime.Now - _dtRequestStart;

                    // print more/resolved information

                    HlpMain.PrintRTFLine(rtfHttpHead, Lng.Str("Main.Report.HttpHead.HeadInfo.Title", "Kopfzeilen-Informationen:"), Color.Blue);
                    // The "#,###" format groups thousands by the current culture, so 1234 ms
                    // prints as "1,234 ms" under an English culture.
                    HlpMain.PrintRTFPairLine(rtfHttpHead, Lng.Str("Main.Report.HttpHead.HeadInfo.ResponseTime", "  Antwortdauer:    "), Lng.Str("Main.Report.HttpHead.HeadInfo.ResponseTime.Value", "{0} ms", ((int)_responseTime.TotalMilliseconds).ToString("#,###")), Color.Navy, Color.Black);
                    // After a redirect the response URL can differ from the requested URL printed
                    // above.
                    HlpMain.PrintRTFPairLine(rtfHttpHead, Lng.Str("Main.Report.HttpHead.HeadInfo.ResponseURL", "  Antwort-URL:     "), _getResult.Response.ResponseUri.ToString(), Color.Navy, Color.Black);
                    HlpMain.PrintRTFPairLine(rtfHttpHead, Lng.Str("Main.Report.HttpHead.HeadInfo.StatusCode", "  Status-Code:     "), Lng.Str("Main.Report.HttpHead.HeadInfo.StatusCode.Value", "{0} ({1})", ((int)_getResult.Response.StatusCode).ToString() + '\0' + _getResult.Response.StatusDescription), Color.Navy, Color.Black);
                    // Cache-Control is listed only when the server sent a non-empty value.
                    if (string.IsNullOrEmpty(_getResult.Response.Headers.Get("Cache-Control")) == false)
                        HlpMain.PrintRTFPairLine(rtfHttpHead, Lng.Str("Main.Report.HttpHead.HeadInfo.CacheControl", "  Cache-Control:   "), _getResult.Response.Headers.Get("Cache-Control"), Color.Navy, Color.Black);
                    HlpMain.PrintRTFPairLine(rtfHttpHead, Lng.Str("Main.Report.HttpHead.HeadInfo.FromCache", "  Aus dem Cache:   "), _getResult.Response.IsFromCache ? Lng.Str("General.Bool.Yes", "Ja") : Lng.Str("General.Bool.No", "Nein"), Color.Navy, Color.Black);
                    HlpMain.PrintRTFPairLine(rtfHttpHead, Lng.Str("Main.Report.HttpHead.HeadInfo.LastModified", "  Letzte Änderung: "), Lng.Str("Main.Report.HttpHead.HeadInfo.ValueUTC", "{0} (UTC)", _getResult.Response.LastModified.ToUniversalTime().ToString()), Color.Navy, Color.Black);

                    // print server-time if available
                    DateTime _dtServerTime = new DateTime();
                    // A missing or unparsable Date header is skipped silently, so the report
                    // continues without the server time line.
                    try
                    {
                        var _sServerTime = _getResult.Response.Headers["Date"];
                        if (!string.IsNullOrEmpty(_sServerTime))
                        {
                            // DateTime.Parse turns an RFC 1123 date ending in "GMT" into local
                            // time, which ToUniversalTime converts back to UTC for display.
                            _dtServerTime = DateTime.Parse(_sServerTime);
                            HlpMain.PrintRTFPairLine(rtfHttpHead, Lng.Str("Main.Report.HttpHead.HeadInfo.ServerTime", "  Server-Zeit:     "), Lng.Str("Main.Report.HttpHead.HeadInfo.ValueUTC", "{0} (UTC)", _dtServerTime.ToUniversalTime().ToString()), Color.Navy, Color.Black);
                        }
                    }
                    catch
                    {
                    }

                    HlpMain.PrintRTFPairLine(rtfHttpHead, Lng.Str("Main.Report.HttpHead.HeadInfo.Webserver", "  Webserver:       "), _getResult.Response.Server, Color.Navy, Color.Black);

                    // print powered-by-header if available
                    if (string.IsNullOrEmpty(_getResult.Response.Headers.Get("X-Powered-By")) == false)
                        HlpMain.PrintRTFPairLine(rtfHttpHead, Lng.Str("Main.Report.HttpHead.HeadInfo.Software", "  Software:        "), _getResult.Response.Headers.Get("X-Powered-By"), Color.Navy, Color.Black);

                    // print original headers
                    HlpMain.PrintRTFLine(rtfHttpHead, "");
                    HlpMain.PrintRTFLine(rtfHttpHead, Lng.Str("Main.Report.HttpHead.OriginalHeader", "Original-Kopfzeilen:"), Color.Blue);
                    // With ShowOrigHeader the header block is printed raw as ASCII text; otherwise
                    // the headers are printed as an aligned two-column list.
                    if (Settings.HttpHead.ShowOrigHeader)
                        HlpMain.PrintRTFLine(rtfHttpHead, Encoding.ASCII.GetString(_getResult.Response.Headers.ToByteArray()).TrimEnd(), Color.Black);
                    else
                    {
                        // The key column width is the longest trimmed key plus 2, for the colon
                        // and one space; with keys "Date" and "Content-Type" it is 14, so "Date:"
                        // is padded to 14 characters.
                        int _iMaxHeadLen = 0;
                        int _iLen = 0;
                        for (var i = 0; i < _getResult.Response.Headers.Count; i++)
                        {
                            _iLen = _getResult.Response.Headers.GetKey(i).Trim().Length + 2;
                            if (_iLen > _iMaxHeadLen)
                                _iMaxHeadLen = _iLen;
                        }

                        for (var i = 0; i < _getResult.Response.Headers.Count; i++)
                        {
                            // Values are trimmed and printed in the order the header collection
                            // holds them.
                            HlpMain.PrintRTFPairLine(rtfHttpHead, "  " + (_getResult.Response.Headers.GetKey(i).Trim() + ":").PadRight(_iMaxHeadLen), _getResult.Response.Headers.Get(i).Trim(), Color.Navy, Color.Black);
                        }
                    }

                    // show response for "GET" requests
                    if (chkHttpHeadFullPage.Checked && cmbHttpHeadCommand.Text == "GET")
                    {
                        // The body is printed only when the box is checked and the method is
                        // "GET", the same condition that enables the box.
                        HlpMain.PrintRTFLine(rtfHttpHead, "");
                        HlpMain.PrintRTFLine(rtfHttpHead, Lng.Str("Main.Report.HttpHead.Page", "Seite:"), Color.Blue);
                        HlpMain.PrintRTFLine(rtfHttpHead, _getResult.Content, Color.Black);
                    }
                }
                catch
                {
                }
            }
            finally
            {
                // Runs on every exit, including the early returns and any exception swallowed by
                // the inner catch.
                EndProcess(btnHttpHeadStart, rtfHttpHead);
            }
        }

        private void cmbHttpHeadCommand_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Keeps the full-page option usable only for "GET", matching the check in the report
            // code.
            chkHttpHeadFullPage.Enabled = (cmbHttpHeadCommand.Text == "GET");
        }

        #endregion

        #region <<< Time Tools >>>

        private void btnTimeStart_Click(object sender, EventArgs e)
        {
            // Both time buttons go through ShowTimeInformation and differ only in the flag passed.
            ShowTimeInformation(false);
        }

        private void btnTimeSetTime_Click(object sender, EventArgs e)
        {
            ShowTimeInformation(true);
        }

        private void timerTime_Tick(object sender, EventArgs e)
        {
            lblTimeSystemLocal.Text = DateTime.Now.ToString();

            // A default DateTime has 0 ticks, so the server labels stay unchanged until a server
            // time has been stored.
            if (priv_ServerTimeUTC.Ticks > 0)
            {
                lblTimeServerLocal.Text = priv_ServerTimeUTC.ToLocalTime().ToString();
                // The stored server time gains 0.25 s per tick, so it keeps pace with real time
                // only when the timer fires every 250 ms.
                priv_ServerTimeUTC = priv_ServerTimeUTC.AddSeconds(0.25);

                var _dtDifference = (DateTime.Now - priv_ServerUpdateTime);
                // Milliseconds are dropped so the age shows, for example, 00:01:05 instead of
                // 00:01:05.4370000.
                _dtDifference = new TimeSpan(_dtDifference.Days, _dtDifference.Hours, _dtDifference.Minutes, _dtDifference.Seconds); //leave out ms
                lblTimeServerUpdate.Text = Lng.Str("Main.lblTimeServerUpdate", "{0} (vor {1})", priv_ServerUpdateTime.ToString() + '\0' + _dtDifference.ToString());
            }
        }

        #endregion

        #region <<< Lists >>>

        private void btnListInfoStart_Click(object sender, EventArgs e)
        {
            // stop process if running
            if (CheckCancelProcess(btnListInfoStart))
                return;

            // get query parameter
            var _sQuery = cmbListInfoQuery.Text;
            // The query is added to the recent list before the search, even when it is empty.
            HlpMain.AddToComboList(cmbListInfoQuery, _sQuery, Settings.General.MaxRecentItems);
            // The path is DataPath joined directly with the chosen source name and ".lst", so
            // source "Ports" reads DataPath + "Ports.lst"; DataPath must therefore end with a
            // separator.
            var _sFile = Settings.Config.DataPath + cmbListInfoSource.Text + ".lst";

            try
            {
                // The false flag and the missing output box are passed through to BeginProcess.
                BeginProcess(btnListInfoStart, false);
                var _result = new List<string[]>();
                var _options = new HlpMain.CListInfoSearchOptions
                {
                    SearchTerm = _sQuery,
                    CaseSensitive = chkListInfoCaseSensitive.Checked,
                    WholeColumns = chkListInfoWholeColumns.Checked,
                };
                _result = HlpMain.ListInfoSearch(_sFile, _options);
                // The view is emptied before the count check, so old results disappear even when
                // the search finds nothing; fewer than two rows means there is only a header row
                // or no row at all.
                lvListInfo.Items.Clear();
                lvListInfo.Columns.Clear();

                // no results
                if (_result.Count < 2)
                    return;

                // show results
                lvListInfo.BeginUpdate();
                // Row 0 holds the column titles and sets the column count; the following rows are
                // data.
                var _iColCount = _result[0].Length;
                for (int c = 0; c < _iColCount; c++)
                    lvListInfo.Columns.Add(_result[0][c]);
                for (int r = 1; r < _result.Count; r++)
                {
                    var _item = new ListViewItem();
                    // The first cell becomes the item text and the remaining cells become
                    // sub-items, in column order.
                    _item.Text = _result[r][0];
                    for (int c = 1; c < _result[r].Length; c++)
                        _item.SubItems.Add(_result[r][c]);
                    lvListInfo.Items.Add(_item);
                }

                // adjust column width
                _result.Add(new string[] { });
                int _iColWidthMax;
                for (int c = 0; c < _iColCount; c++)
                {
                    // Each column ends up as wide as the wider of its content and its header: with
                    // content at 80 px and header at 120 px it stays at 120, with content at 150
                    // px and header at 60 px it is set back to 150.
                    lvListInfo.Columns[c].AutoResize(ColumnHeaderAutoResizeStyle.ColumnContent);
                    _iColWidthMax = lvListInfo.Columns[c].Width;
                    lvListInfo.Columns[c].AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);
                    if (lvListInfo.Columns[c].Width < _iColWidthMax)
                        lvListInfo.Columns[c].Width = _iColWidthMax;
                }

                // Pairs with the BeginUpdate above so the view redraws once after all rows and
                // widths are set; the early return for no results leaves before BeginUpdate.
                lvListInfo.EndUpdate();
            }
            finally
            {
                // No output box is passed here, and focus returns to the query box on every exit.
                EndProcess(btnListInfoStart, null);
                cmbListInfoQuery.Focus();
            }
        }

        #endregion

    }
}
