/*
 * Runs HTTP requests on worker threads while the calling thread polls, calling
 * Application.DoEvents so the forms stay responsive, and enforces a deadline or a user abort by
 * aborting the worker thread. HttpGet runs one request and returns its result. StartMultiHttpGet
 * spreads a list of URLs over a fixed pool of slots and raises OnFinished once for each started
 * URL, always from the polling thread. ThreadHttpGet carries the request settings and fills a
 * HttpGetResult; CThreadRecord pairs it with its thread, deadline and slot state. Abort only sets
 * a flag that the polling loops check, and every start call resets that flag.
 */
using System;
using System.Net;
using System.Threading;
using System.IO;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Globalization;

class HttpGetAsync
{

    /// <summary>
    /// Its settings are filled in before its thread starts. Start writes only into Result, which
    /// the polling thread reads after the thread has stopped or been aborted.
    /// </summary>
    private class ThreadHttpGet // für Threadaufruf
    {

        public string URL = "";
        public string ID = "";
        public string Method = "GET";

        public int Timeout = 5000;
        public bool AllowAutoRedirect = true;
        public string UserAgent = "";
        public string Referer = "";
        public bool UseProxy = false;
        public bool UseSystemProxy = true;
        public string ProxyServer = "";
        public bool ProxyBypassOnLocal = true;
        public string ProxyUsername = "";
        public string ProxyPassword = "";
        public ICredentials Credentials = null;

        public HttpGetResult Result = new HttpGetResult();

        public void Start()
        {
            string sUrl2;

            try
            {
                Uri uri = new Uri(URL);
                sUrl2 = uri.Scheme + "://" + StrToIDN(uri.DnsSafeHost);
                if (uri.Port != 80) { sUrl2 += ":" + uri.Port.ToString(); }
                sUrl2 += uri.PathAndQuery;
            }
            catch
            {
                // A URL that Uri cannot parse ends the request before any network access.
                Result.Status = HttpGetResultStatus.InvalidURI;
                return;
            }

            // This changes the default proxy for the whole process, so requests without their own
            // proxy setting connect directly.
            WebRequest.DefaultWebProxy = null;

            HttpWebRequest hwr;
            try
            {
                hwr = (HttpWebRequest)WebRequest.Create(sUrl2);
            }
            catch
            {
                // A scheme other than HTTP, or a host that the rebuilt URL cannot carry, such as
                // an IPv6 address, ends the request here too.
                Result.Status = HttpGetResultStatus.InvalidURI;
                return;
            }
            hwr.AllowAutoRedirect = AllowAutoRedirect;
            hwr.Method = Method;
            // The request's own timeout runs alongside the polling deadline; whichever fires first
            // ends the request.
            hwr.Timeout = Timeout;
            hwr.UserAgent = UserAgent;
            hwr.Referer = Referer;
            hwr.KeepAlive = true;
            hwr.Credentials = Credentials;

            if (UseProxy == true)
            {
                // Errors while setting up the proxy are swallowed, so the request is sent with
                // whatever proxy setting it has at that point.
                try
                {
                    if (UseSystemProxy == true)
                    {
                        hwr.Proxy = WebRequest.GetSystemWebProxy();
                    }
                    else
                    {
                        string sProx;
                        sProx = ProxyServer;
                        if (!sProx.Contains("://")) { sProx = @"http://" + sProx; }
                        hwr.Proxy = new WebProxy(sProx, ProxyBypassOnLocal);
                        // Credentials are attached only when both the user name and the password
                        // are non-empty.
                        if (ProxyUsername != "" && ProxyPassword != "")
                        {
                            NetworkCredential net = new NetworkCredential(ProxyUsername, ProxyPassword);
                            hwr.Proxy.Credentials = net;
                        }
                    }
                }
                catch
                {
                }
            }

            HttpWebResponse hwresp;
            string sContent = "";
            StreamReader sr;

            try
            {
                // HTTP error statuses such as 404 raise a WebException; it is kept in Result so
                // callers can inspect its response.
                hwresp = (HttpWebResponse)hwr.GetResponse();
                // The response is stored in Result; its stream is closed after reading.
                Result.Response = hwresp;
                sr = new StreamReader(hwresp.GetResponseStream());
                // The body is trimmed, so a body of only whitespace counts as NoContent.
                sContent = sr.ReadToEnd().Trim();
                sr.Close();
            }
            catch (WebException ex)
            {
                // Aborted by the polling thread, which sets the status itself: nothing is written
                // here, as the result may already have been reported. Mono hands the abort on
                // inside a WebException.
                if ((Thread.CurrentThread.ThreadState & ThreadState.AbortRequested) != 0) { return; }
                Result.WebException = ex;
                Result.Response = (HttpWebResponse)ex.Response;
                Result.Status = HttpGetResultStatus.ConnectionError;
                return;
            }
            catch
            {
                if ((Thread.CurrentThread.ThreadState & ThreadState.AbortRequested) != 0) { return; }
                Result.Status = HttpGetResultStatus.ConnectionError;
                return;
            }
            if (sContent == "")
            {
                Result.Status = HttpGetResultStatus.NoContent;
                return;
            }
            Result.Content = sContent;
            Result.Status = HttpGetResultStatus.Success;
        }

        /// <summary>
        /// Returns the input unchanged when IdnMapping rejects it.
        /// </summary>
        public static string StrToIDN(string sHostOrDomainName)
        {
            try
            {
                IdnMapping idn = new IdnMapping();
                return idn.GetAscii(sHostOrDomainName);
            }
            catch
            {
                return sHostOrDomainName;
            }
        }

    }

    /// <summary>
    /// One pool slot. Its ThreadHttpGet is reused for every URL that the slot runs, each with a new
    /// Result object.
    /// </summary>
    private class CThreadRecord // Array-Record für mehrere Threads
    {
        public Thread T;
        public ThreadHttpGet THG = new ThreadHttpGet();
        /// <summary>
        /// Set to start time plus the timeout when the slot's thread is launched.
        /// </summary>
        public DateTime TimeoutTime = new DateTime(0);
        /// <summary>
        /// Waiting means free, Running means the request is in flight, and Finished means done but
        /// OnFinished not yet raised.
        /// </summary>
        public EThreadState ThreadState;
    }

    public enum EThreadState
    {
        Waiting = 0,
        Running = 1,
        Finished = 2
    };

    public delegate void FinishedEventHandler(string sURL, string sID, HttpGetResult hgrResult);
    private FinishedEventHandler OnFinishedEvent;

    /// <summary>
    /// Subscribing and unsubscribing are lock-free: the new delegate list is built from a snapshot
    /// and swapped in only if the field still holds that snapshot; otherwise the loop retries with
    /// the newer value, so no concurrent change is lost.
    /// </summary>
    public event FinishedEventHandler OnFinished
    {
        add
        {
            FinishedEventHandler FinishedEventHandlerPrev;
            FinishedEventHandler FinishedEventHandlerTmp = OnFinishedEvent;
            do
            {
                FinishedEventHandlerPrev = FinishedEventHandlerTmp;
                FinishedEventHandler FinishedEventHandlerNext = (FinishedEventHandler)System.Delegate.Combine(FinishedEventHandlerPrev, value);
                FinishedEventHandlerTmp = System.Threading.Interlocked.CompareExchange<FinishedEventHandler>(ref OnFinishedEvent, FinishedEventHandlerNext, FinishedEventHandlerPrev);
            }
            while ((object)FinishedEventHandlerTmp != (object)FinishedEventHandlerPrev);
        }

        remove
        {
            FinishedEventHandler FinishedEventHandlerPrev;
            FinishedEventHandler FinishedEventHandlerTmp = OnFinishedEvent;
            do
            {
                FinishedEventHandlerPrev = FinishedEventHandlerTmp;
                FinishedEventHandler FinishedEventHandlerNext = (FinishedEventHandler)System.Delegate.Remove(FinishedEventHandlerPrev, value);
                FinishedEventHandlerTmp = System.Threading.Interlocked.CompareExchange<FinishedEventHandler>(ref OnFinishedEvent, FinishedEventHandlerNext, FinishedEventHandlerPrev);
            }
            while ((object)FinishedEventHandlerTmp != (object)FinishedEventHandlerPrev);
        }
    }

    public enum HttpGetResultStatus
    {
        Success = 0,
        Aborted = 1,
        Timeout = 2,
        Error = 3,
        NoContent = 4,
        ConnectionError = 5,
        InvalidURI = 6
    }

    public class HttpGetResult
    {
        /// <summary>
        /// Starts as Error; each outcome in ThreadHttpGet.Start or the polling code overwrites it.
        /// </summary>
        public HttpGetResultStatus Status = HttpGetResultStatus.Error;
        public string Content = "";
        public WebException WebException;
        public HttpWebResponse Response;
    }

    private CThreadRecord[] priv_Threads;
    private bool priv_ThreadAbort;

    /// <summary>
    /// lsIDs is read at the same index as lsURLs, so it needs at least as many entries. Blocks
    /// until every started request has raised OnFinished and always returns true.
    /// </summary>
    public bool StartMultiHttpGet(List<string> lsURLs, List<string> lsIDs, int iTimeout, string sMethod, bool bAllowAutoRedirect, string sReferer, string sUserAgent, bool bUseProxy, string sProxyServer, bool bProxyBypassOnLocal, string sProxyUsername, string sProxyPassword, int iMaxThreads)
    {

        priv_ThreadAbort = false;

        // iMaxThreads must be at least 1; with no slots, none is ever free and the wait loop below
        // never ends when there are URLs.
        priv_Threads = new CThreadRecord[iMaxThreads];
        for (int i = 0; i < priv_Threads.Length; i++)
        {
            priv_Threads[i] = new CThreadRecord();
        }

        int iFreeThreads = 0;

        for (int i = 0; i < lsURLs.Count; i++)
        {

            // Wait für freien Thread
            iFreeThreads = GetFreeThreadCount();
            while (iFreeThreads == 0)
            {
                // OnFinished handlers and any UI code, including a call to Abort, run inside this
                // loop.
                Application.DoEvents();
                CheckFinalizedThreads();
                iFreeThreads = GetFreeThreadCount();
            }
            // After an abort, CheckFinalizedThreads has already aborted and reported the running
            // requests; the remaining URLs are never started and get no event.
            if (priv_ThreadAbort == true) { break; }

            // Start Thread
            for (int j = 0; j < priv_Threads.Length; j++)
            {
                if (priv_Threads[j].ThreadState == EThreadState.Waiting)
                {

                    priv_Threads[j].THG.URL = lsURLs[i];
                    priv_Threads[j].THG.ID = lsIDs[i];
                    priv_Threads[j].THG.Timeout = iTimeout;
                    priv_Threads[j].THG.Method = sMethod;
                    priv_Threads[j].THG.AllowAutoRedirect = bAllowAutoRedirect;
                    priv_Threads[j].THG.Referer = sReferer;
                    priv_Threads[j].THG.UserAgent = sUserAgent;
                    priv_Threads[j].THG.UseProxy = bUseProxy;
                    priv_Threads[j].THG.UseSystemProxy = false;
                    priv_Threads[j].THG.ProxyServer = sProxyServer;
                    priv_Threads[j].THG.ProxyBypassOnLocal = bProxyBypassOnLocal;
                    priv_Threads[j].THG.ProxyUsername = sProxyUsername;
                    priv_Threads[j].THG.ProxyPassword = sProxyPassword;
                    priv_Threads[j].THG.Result = new HttpGetResult();
                    priv_Threads[j].T = new Thread(new ThreadStart(priv_Threads[j].THG.Start));
                    priv_Threads[j].T.Start();
                    // The deadline counts from the thread's start, so queueing time before a slot
                    // frees up is not counted.
                    priv_Threads[j].TimeoutTime = DateTime.Now.AddMilliseconds(iTimeout);
                    priv_Threads[j].ThreadState = EThreadState.Running;

                    Application.DoEvents();

                    // Keeps the local free count in step with the slot just taken, without
                    // scanning the slots again.
                    iFreeThreads -= 1;
                    break;

                }
            }

        }
        //Wait for all threads to finish
        while (iFreeThreads < iMaxThreads)
        {
            // Polls until every slot is Waiting again, which means every started request has been
            // reported.
            Application.DoEvents();
            CheckFinalizedThreads();
            iFreeThreads = GetFreeThreadCount();
        }

        return true;
    }

    /// <summary>
    /// For each busy slot, a stopped thread becomes Finished. Otherwise a passed deadline aborts it
    /// with Timeout, and the abort flag aborts it with Aborted; if both apply, Aborted is the
    /// status reported. Finished slots are then reported and freed in the same pass.
    /// </summary>
    private void CheckFinalizedThreads()
    {

        for (int i = 0; i < priv_Threads.Length; i++)
        {
            if (priv_Threads[i].ThreadState != EThreadState.Waiting)
            {
                // Stopped covers both a normal return from Start and a thread that ended with an
                // exception.
                if (priv_Threads[i].T.ThreadState == ThreadState.Stopped) // Thread finished
                {
                    priv_Threads[i].ThreadState = EThreadState.Finished;
                }
                else // Wait-Abort
                {
                    if (priv_Threads[i].TimeoutTime < DateTime.Now)
                    {
                        priv_Threads[i].T.Abort();
                        priv_Threads[i].THG.Result.Status = HttpGetResultStatus.Timeout;
                        priv_Threads[i].ThreadState = EThreadState.Finished;
                    }
                    if (priv_ThreadAbort == true)
                    {
                        priv_Threads[i].T.Abort();
                        priv_Threads[i].THG.Result.Status = HttpGetResultStatus.Aborted;
                        priv_Threads[i].ThreadState = EThreadState.Finished;
                    }
                }
                // Call Event if Thread finished
                if (priv_Threads[i].ThreadState == EThreadState.Finished)
                {
                    if (OnFinishedEvent != null)
                    {
                        // Raised on the polling thread, so handlers may touch controls directly.
                        OnFinishedEvent(priv_Threads[i].THG.URL, priv_Threads[i].THG.ID, priv_Threads[i].THG.Result);
                    }
                    priv_Threads[i].ThreadState = EThreadState.Waiting;
                }
            }
        }

    }

    private int GetFreeThreadCount()
    {
        int iCount = 0;
        for (int i = 0; i < priv_Threads.Length; i++)
        {
            if (priv_Threads[i].ThreadState == EThreadState.Waiting)
            {
                iCount += 1;
            }
        }
        return iCount;
    }

    /// <summary>
    /// Runs a single request and blocks the caller while pumping messages, until the thread stops,
    /// the deadline passes or Abort is called. On timeout or abort, only Status is set here, and
    /// any other fields hold whatever the worker had written so far. crCredentials, when given,
    /// answer the server's authentication challenge.
    /// </summary>
    public HttpGetResult HttpGet(string sURL, string sID, int iTimeout, string sMethod, bool bAllowAutoRedirect, string sReferer, string sUserAgent, bool bUseProxy, bool bUseSystemProxy, string sProxyServer, bool bProxyBypassOnLocal, string sProxyUsername, string sProxyPassword, ICredentials crCredentials = null)
    {

        priv_ThreadAbort = false;

        DateTime dtTimeoutTime;
        Thread thrGetUrl;

        ThreadHttpGet THG = new ThreadHttpGet();

        try
        {
            THG.URL = sURL;
            THG.ID = sID;
            THG.Timeout = iTimeout;
            THG.Method = sMethod;
            THG.AllowAutoRedirect = bAllowAutoRedirect;
            THG.UserAgent = sUserAgent;
            THG.Referer = sReferer;
            THG.UseProxy = bUseProxy;
            THG.UseSystemProxy = bUseSystemProxy;
            THG.ProxyServer = sProxyServer;
            THG.ProxyBypassOnLocal = bProxyBypassOnLocal;
            THG.ProxyUsername = sProxyUsername;
            THG.ProxyPassword = sProxyPassword;
            THG.Credentials = crCredentials;
            thrGetUrl = new Thread(new ThreadStart(THG.Start));
            thrGetUrl.Start();
            dtTimeoutTime = DateTime.Now.AddMilliseconds(iTimeout);

            // Each pass pumps messages so that the UI stays responsive and an Abort call from a
            // handler can be seen on the next pass.
            while (thrGetUrl.ThreadState != System.Threading.ThreadState.Stopped)
            {
                Application.DoEvents();
                if (dtTimeoutTime < DateTime.Now)
                {
                    //Timeout
                    thrGetUrl.Abort();
                    THG.Result.Status = HttpGetResultStatus.Timeout;
                    break;
                }
                if (priv_ThreadAbort == true)
                {
                    //User Abort
                    thrGetUrl.Abort();
                    THG.Result.Status = HttpGetResultStatus.Aborted;
                    break;
                }
            }

        }
        catch
        {
            // Any exception while setting up or starting the thread is reported as Error.
            THG.Result.Status = HttpGetResultStatus.Error;
        }

        return THG.Result;
    }

    /// <summary>
    /// Sends the request directly, with no proxy.
    /// </summary>
    public HttpGetResult HttpGet(string sURL, string sID, int iTimeout, string sMethod, bool bAllowAutoRedirect, string sReferer, string sUserAgent) // für Aufrufe ohne Proxyserverinfos
    {
        return HttpGet(sURL, sID, iTimeout, sMethod, bAllowAutoRedirect, sReferer, sUserAgent, false, true, "", true, "", "");
    }

    /// <summary>
    /// Sends the request directly, with an empty referer and user agent.
    /// </summary>
    public HttpGetResult HttpGet(string sURL, string sID, int iTimeout, string sMethod, bool bAllowAutoRedirect)
    {
        return HttpGet(sURL, sID, iTimeout, sMethod, bAllowAutoRedirect, "", "", false, true, "", true, "", "");
    }

    /// <summary>
    /// Takes effect only at the next polling pass of a running call; because each start call resets
    /// the flag, calling Abort beforehand has no effect.
    /// </summary>
    public void Abort()
    {
        priv_ThreadAbort = true;
    }

}
