/*
 * Pings hosts on worker threads while the calling thread polls and pumps Windows Forms messages,
 * so a call blocks its caller while the UI keeps responding. StartMultiPing covers a numeric range
 * using a fixed slot array of at most iMaxThreads pings and reports each host through OnFinished;
 * Ping runs one host and returns its result. Both enforce their own deadline by aborting the
 * worker and watch the flag Abort sets; each call resets that flag, so one instance runs one
 * operation at a time.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using System.Net.NetworkInformation;

namespace eToolz
{
    class PingAsync
    {

        #region Declarations
        
        public enum PingResultStatus
        {
            Success = 0,
            Aborted = 1,
            Timeout = 2,
            Error = 3,
            WrongSize = 4,
            WrongContent = 5
        }

        public class PingResult
        {
            public System.Net.NetworkInformation.PingReply Reply;
            /// <summary>
            /// Status stays Error until ThreadPing.Start sets an outcome; Reply stays null if Send
            /// throws.
            /// </summary>
            public PingResultStatus Status = PingResultStatus.Error;
        }

        /// <summary>
        /// Slot cycle: Waiting (free), Running (thread started), Finished (result ready), then
        /// Waiting again once OnFinished has been raised.
        /// </summary>
        public enum EThreadState
        {
            Waiting = 0,
            Running = 1,
            Finished = 2
        }

        private class CThreadRecord
        {
            /// <summary>
            /// Created once per slot and reused for every host that slot pings, each with a new
            /// Result object.
            /// </summary>
            public ThreadPing TP = new ThreadPing();
            public Thread T = null;
            public EThreadState ThreadState = EThreadState.Waiting;
            public DateTime TimeoutTime = new DateTime(0);
        }

        private class ThreadPing
        {
            public string HostIP = "";
            public int MaximumTTL = 64;
            public bool DontFragment = true;
            public int TimeOut = 3000;
            public int BufferLen = 32;
            public PingResult Result = new PingResult();
            /// <summary>
            /// Sends one echo whose payload is BufferLen bytes of value 88 and classifies the
            /// reply; Success needs both a successful status and an echoed buffer equal to the
            /// payload byte for byte.
            /// </summary>
            public void Start()
            {
                byte[] bDummy = new byte[0];
                Array.Resize(ref bDummy, BufferLen);
                for (int i = 0; i < BufferLen; i++) bDummy[i] = (byte)88;

                Ping oPing = new Ping();
                PingOptions oPingOpt = new PingOptions(MaximumTTL, DontFragment);
                try
                {
                    Result.Reply = oPing.Send(HostIP, TimeOut, bDummy, oPingOpt);
                }
                catch
                {
                    // Aborted by the polling thread, which sets the status itself: nothing is
                    // written here, as the result may already have been reported.
                    if ((Thread.CurrentThread.ThreadState & ThreadState.AbortRequested) != 0) return;
                    Result.Status = PingResultStatus.Error; return;
                }

                if (Result.Reply.Status != IPStatus.Success)
                {
                    // Only TimedOut maps to Timeout; any other failed IPStatus, such as an
                    // unreachable host, maps to Error.
                    if(Result.Reply.Status == IPStatus.TimedOut) Result.Status = PingResultStatus.Timeout;
                    else Result.Status = PingResultStatus.Error;
                    return;
                }

                // A reply of another length, for example 28 bytes back for 32 sent, is WrongSize
                // before the content is checked.
                if (bDummy.Length != Result.Reply.Buffer.Length)
                {
                    Result.Status = PingResultStatus.WrongSize;
                    return;
                }
                for (int i = 0; i < bDummy.Length; i++)
                {
                    if (bDummy[i] != Result.Reply.Buffer[i])
                    {
                        Result.Status = PingResultStatus.WrongContent;
                        return;
                    }
                }                    
                Result.Status = PingResultStatus.Success;
            }
        }

        private CThreadRecord[] priv_Threads;
        /// <summary>
        /// The polling loops pump messages with Application.DoEvents, so a UI handler that calls
        /// Abort during a run is seen on their next pass.
        /// </summary>
        private bool priv_ThreadAbort;

        #endregion

        #region OnFinished Event
        /// <summary>
        /// Raised from CheckFinalizedThreads on the thread that called StartMultiPing, so handlers
        /// may touch controls directly.
        /// </summary>
        public delegate void FinishedEventHandler(string sHostIP, PingResult prResult);

        public event FinishedEventHandler OnFinished;
        #endregion

        #region StartMultiPing
        /// <summary>
        /// Each host is sRangeBase plus the number in decimal, so base "192.168.1." with 1 to 3
        /// pings .1, .2 and .3. Returns true only after every started host has been reported.
        /// </summary>
        public bool StartMultiPing(string sRangeBase, int iRangeMin, int iRangeMax, int iTimeout,
            int iBufferLen, int iMaximumTTL, bool bDontFragment, int iMaxThreads)
		{
            priv_ThreadAbort = false;
            priv_Threads = new CThreadRecord[iMaxThreads];

            for (int ThreadSeek = 0; ThreadSeek < priv_Threads.Length; ThreadSeek++)
            {
                priv_Threads[ThreadSeek] = new CThreadRecord();
            }

            int iFreeThreads = 0;
            for(int i = iRangeMin; i <= iRangeMax; i++)
            {
                iFreeThreads = GetFreeThreadCount();
                // While every slot is busy, keep pumping messages and reporting finished slots
                // until one is free.
                while (iFreeThreads == 0)
                {
                    Application.DoEvents();
                    CheckFinalizedThreads();
                    iFreeThreads = GetFreeThreadCount();
                }
                // Checked only once a slot is free; by then CheckFinalizedThreads has aborted and
                // reported all running pings, so the remaining numbers are skipped.
                if (priv_ThreadAbort) break;

                for (int ThreadSeek = 0; ThreadSeek < priv_Threads.Length; ThreadSeek++)
                {
                    if (priv_Threads[ThreadSeek].ThreadState == EThreadState.Waiting)
                    {
                        priv_Threads[ThreadSeek].TP.HostIP = sRangeBase + i.ToString();

                        priv_Threads[ThreadSeek].TP.MaximumTTL = iMaximumTTL;
                        priv_Threads[ThreadSeek].TP.DontFragment = bDontFragment;
                        priv_Threads[ThreadSeek].TP.TimeOut = iTimeout;
                        priv_Threads[ThreadSeek].TP.BufferLen = iBufferLen;
                        priv_Threads[ThreadSeek].TP.Result = new PingResult();
                        priv_Threads[ThreadSeek].T = new Thread(priv_Threads[ThreadSeek].TP.Start);
                        priv_Threads[ThreadSeek].T.Start();
                        // The deadline uses the same iTimeout that bounds Send inside the thread;
                        // whichever ends first decides between a real reply status and a forced
                        // Timeout.
                        priv_Threads[ThreadSeek].TimeoutTime = System.DateTime.Now.AddMilliseconds(iTimeout);
                        priv_Threads[ThreadSeek].ThreadState = EThreadState.Running;

                        Application.DoEvents();
                        iFreeThreads--;
                        break;
                    }
                }
            }

            // Waits until all slots are Waiting again, meaning every started host has been
            // reported. With an empty range, where iRangeMin is above iRangeMax, a single pass
            // finds them all free.
            while (iFreeThreads < iMaxThreads)
            {
                Application.DoEvents();
                CheckFinalizedThreads();
                iFreeThreads = GetFreeThreadCount();
            }
            return true;
		}
        #endregion

        #region CheckFinalizedThreads
        private void CheckFinalizedThreads()
        {
            for (int ThreadSeek = 0; ThreadSeek < priv_Threads.Length; ThreadSeek++)
            {
                if (priv_Threads[ThreadSeek].ThreadState == EThreadState.Waiting) continue;

                // A stopped thread has its result ready; a running one is aborted when its
                // deadline has passed or Abort was requested, and if both hold the status ends as
                // Aborted.
                if (priv_Threads[ThreadSeek].T.ThreadState == ThreadState.Stopped) priv_Threads[ThreadSeek].ThreadState = EThreadState.Finished;
                else
                {
                    if (priv_Threads[ThreadSeek].TimeoutTime < System.DateTime.Now)
                    {
                        priv_Threads[ThreadSeek].T.Abort();
                        priv_Threads[ThreadSeek].TP.Result.Status = PingResultStatus.Timeout;
                        priv_Threads[ThreadSeek].ThreadState = EThreadState.Finished;
                    }
                    if (priv_ThreadAbort)
                    {
                        priv_Threads[ThreadSeek].T.Abort();
                        priv_Threads[ThreadSeek].TP.Result.Status = PingResultStatus.Aborted;
                        priv_Threads[ThreadSeek].ThreadState = EThreadState.Finished;
                    }
                }

                if (priv_Threads[ThreadSeek].ThreadState == EThreadState.Finished)
                {
                    // Handlers receive the slot's PingResult of this host; the next ping in that slot
                    // gets a new one.
                    if (OnFinished != null) OnFinished(priv_Threads[ThreadSeek].TP.HostIP, priv_Threads[ThreadSeek].TP.Result);
                    priv_Threads[ThreadSeek].ThreadState = EThreadState.Waiting;
                }
            }
        }
        #endregion

        #region GetFreeThreadCount
        private int GetFreeThreadCount()
        {
            int Result = 0;
            for (int ThreadSeek = 0; ThreadSeek < priv_Threads.Length; ThreadSeek++)
            {
                if (priv_Threads[ThreadSeek].ThreadState == EThreadState.Waiting) Result += 1;
            }
            return Result;
        }
        #endregion
        
        #region Ping
        /// <summary>
        /// Arguments come in a different order than in StartMultiPing: timeout, buffer length, TTL,
        /// don't-fragment. A fresh ThreadPing is used, so the returned result belongs to the
        /// caller.
        /// </summary>
        public PingResult Ping(string sHostIP, int iTimeOut, int iBufferLen, int iMaximumTTL, bool bDontFragment)
        {
            priv_ThreadAbort = false;
            ThreadPing TP = new ThreadPing();
            try
            {
                TP.HostIP = sHostIP;
                TP.MaximumTTL = iMaximumTTL;
                TP.DontFragment = bDontFragment;
                TP.TimeOut = iTimeOut;
                TP.BufferLen = iBufferLen;

                Thread T = new Thread(TP.Start);
                T.Start();

	            DateTime dtEndTime = System.DateTime.Now.AddMilliseconds(iTimeOut);

                // Polls until the worker stops, its deadline passes (Timeout) or Abort is
                // requested (Aborted).
                while(T.ThreadState != ThreadState.Stopped) 
                {
                    Application.DoEvents();
                    if (dtEndTime < System.DateTime.Now)
                    {
                        T.Abort();
                        TP.Result.Status = PingResultStatus.Timeout;
                        break;
                    }
                    if (priv_ThreadAbort)
                    {
                        T.Abort();
                        TP.Result.Status = PingResultStatus.Aborted;
                        break;
                    }
                }
            }
            catch { TP.Result.Status = PingResultStatus.Error; }

            return TP.Result;
        }
        public PingResult Ping(string sHostIP, int iTimeOut, int iBufferLen)
        {
            return Ping(sHostIP, iTimeOut, iBufferLen, 64, true);
        }
        public PingResult Ping(string sHostIP, int iTimeOut)
        {
            return Ping(sHostIP, iTimeOut, 32, 64, true);
        }
        public void Abort()
        {
            // Only sets the flag; a running call acts on it at its next poll, and a later call
            // clears it first.
            priv_ThreadAbort = true;
        }
        #endregion
    }
}
