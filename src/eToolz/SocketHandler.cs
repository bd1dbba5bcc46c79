/*
 * Wraps one IPv4 TCP socket for line-based text exchange from a Windows Forms program. Connect
 * starts an asynchronous connect and pumps the UI message loop until a callback sets a shared flag
 * or the timeout runs out. The same timeout is also set as the socket's blocking send and receive
 * timeout. SendData and SendLine encode text with the chosen encoding. ReceiveAvailable and
 * ReceiveToDisconnect decode replies through one reused buffer. Every public method checks for a
 * socket first and reports failure as false or null instead of throwing.
 */
using System;
using System.Linq;
using System.Net.Sockets;
using System.Text;

namespace eToolz
{
    class SocketHandler
    {
        /// <summary>
        /// Shared between a waiting loop and its callback: the callback sets ProcessDone from the
        /// thread that completes the operation, and the loop on the calling thread polls it.
        /// </summary>
        private class SocketHandlerAsync_State
        {
            public bool ProcessDone;
        }

        Socket priv_Socket;
        /// <summary>
        /// Reused by both receive methods, so a single Receive call returns at most 8192 bytes and
        /// longer replies take several passes.
        /// </summary>
        byte[] priv_ReceiveBuffer = new byte[8192];
        /// <summary>
        /// Used in both directions, so encoding on send and decoding on receive always match; the
        /// constructor replaces the ASCII default.
        /// </summary>
        Encoding priv_ByteEncoding = Encoding.ASCII;

        public SocketHandler(Encoding encByteEncoding)
        {
            priv_ByteEncoding = encByteEncoding;
        }

        public bool Connect(string sHostName, int iPort, int iTimeout)
        {
            // Closes any earlier socket so that the handler only ever holds one connection.
            if (priv_Socket != null)
            {
                priv_Socket.Close();
            }

            try
            {
                priv_Socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                // Timeouts are in milliseconds and make later blocking Send and Receive calls
                // throw once exceeded; the same value bounds the connect wait below.
                priv_Socket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReceiveTimeout, iTimeout);
                priv_Socket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.SendTimeout, iTimeout);

                int iStart = Environment.TickCount;

                SocketHandlerAsync_State MyAsyncState = new SocketHandlerAsync_State();

                IAsyncResult arConnect = priv_Socket.BeginConnect(sHostName, iPort, ConnectAsync_Callback, MyAsyncState);

                // DoEvents keeps the form responsive while waiting. The loop ends when the
                // callback sets the flag or when the tick count passes start plus timeout, e.g.
                // iTimeout 3000 started at tick 10000 gives up after tick 13000.
                while ((!MyAsyncState.ProcessDone) && ((iStart + iTimeout) > Environment.TickCount))
                {
                    System.Windows.Forms.Application.DoEvents();
                }

                // The callback did not fire within the timeout, so the connect is reported as
                // failed.
                if (!MyAsyncState.ProcessDone)
                {
                    return false;
                }

                // Ends the attempt; a refused or unreachable host throws here and gives false.
                priv_Socket.EndConnect(arConnect);
                return priv_Socket.Connected;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Runs when the connect attempt finishes and records completion in the state object that
        /// the polling loop in Connect waits on.
        /// </summary>
        static void ConnectAsync_Callback(IAsyncResult ar)
        {
            SocketHandlerAsync_State MyAsyncState = (SocketHandlerAsync_State)ar.AsyncState;
            MyAsyncState.ProcessDone = ar.IsCompleted;
        }

        public bool Disconnect()
        {
            // Having no socket, or one that is not connected, counts as already disconnected.
            if (priv_Socket == null)
            {
                return true;
            }

            if (!(priv_Socket.Connected))
            {
                return true;
            }

            try
            {
                if (!(priv_Socket.Connected))
                {
                    int iStart = Environment.TickCount;

                    SocketHandlerAsync_State MyAsyncState = new SocketHandlerAsync_State();

                    priv_Socket.BeginDisconnect(true, DisconnectAsync_Callback, MyAsyncState);

                    while ((!MyAsyncState.ProcessDone) && ((iStart + 2000) > Environment.TickCount))
                    {
                        System.Windows.Forms.Application.DoEvents();
                    }

                    if (!MyAsyncState.ProcessDone)
                    {
                        return false;
                    }
                }

                // Close releases the socket; any exception from the steps above is turned into
                // false.
                if (priv_Socket != null)
                {
                    priv_Socket.Close();
                }
            }
            catch
            {
                return false;
            }

            return true;
        }

        static void DisconnectAsync_Callback(IAsyncResult ar)
        {
            SocketHandlerAsync_State MyAsyncState = (SocketHandlerAsync_State)ar.AsyncState;
            MyAsyncState.ProcessDone = ar.IsCompleted;
        }

        /// <summary>
        /// Returns the socket's Connected flag, which reflects the state as of its last send,
        /// receive or connect.
        /// </summary>
        public bool Connected()
        {
            if (priv_Socket == null)
            {
                return false;
            }
            return priv_Socket.Connected;
        }

        public bool SendData(string sData)
        {
            if (!Connected())
            {
                return false;
            }

            try
            {
                byte[] DataBytes = priv_ByteEncoding.GetBytes(sData);

                // Blocks until the bytes are handed to the socket or SendTimeout expires; a
                // timeout or socket error throws and yields false.
                priv_Socket.Send(DataBytes, 0, DataBytes.Length, SocketFlags.None);
                return true;
            }
            catch
            {
                return false;
            }
        }

        public bool SendLine(string sLine)
        {
            // Appends CR LF, so SendLine("QUIT") sends the six bytes of "QUIT\r\n" under ASCII.
            return SendData(sLine + "\r\n");
        }

        public string ReceiveAvailable()
        {
            if (!Connected())
            {
                return null;
            }

            try
            {
                int iReceived = 0;
                StringBuilder sbResult = new StringBuilder();

                do
                {
                    // The first Receive blocks until data arrives, the peer closes, or
                    // ReceiveTimeout expires. A close returns 0 bytes and gives an empty string.
                    // The loop only continues while bytes are already waiting, so the result is
                    // one burst of data and may end in the middle of a reply.
                    iReceived = priv_Socket.Receive(priv_ReceiveBuffer, priv_ReceiveBuffer.Length, SocketFlags.None);
                    sbResult.Append(priv_ByteEncoding.GetString(priv_ReceiveBuffer, 0, iReceived));
                }
                while (priv_Socket.Available > 0);

                return sbResult.ToString();
            }
            catch
            {
                return null;
            }
        }
        public string ReceiveToDisconnect()
        {
            if (!Connected())
            {
                return null;
            }

            try
            {
                int iReceived = 0;
                StringBuilder sbResult = new StringBuilder();

                do
                {
                    // Keeps reading until Receive returns 0 bytes, which happens when the peer
                    // closes. A receive timeout throws instead, so the caller gets null and the
                    // text gathered so far is dropped.
                    iReceived = priv_Socket.Receive(priv_ReceiveBuffer, priv_ReceiveBuffer.Length, SocketFlags.None);
                    if (iReceived > 0)
                    {
                        sbResult.Append(priv_ByteEncoding.GetString(priv_ReceiveBuffer, 0, iReceived));
                    }
                }
                while ((Connected()) && (iReceived > 0));

                return sbResult.ToString();
            }
            catch
            {
                return null;
            }
        }
    }
}
