/*
 * Simple Network Time Protocol client (RFC 4330): sends one client request over UDP port 123,
 * keeps the 48-byte answer and reads its timestamps as local times. Connect throws when the server
 * can't be reached; when asked, it sets the system clock from a valid answer through the Windows
 * API and returns false where that fails.
 */
using System;
using System.Net.Sockets;
using System.Runtime.InteropServices;

namespace eToolz
{
    public class SNTPClient
    {
        private const int NTPDataLength = 48;
        private static readonly DateTime NTPEpoch = new DateTime(1900, 1, 1, 0, 0, 0, DateTimeKind.Utc);
        private string TimeServer;
        private byte[] NTPData = new byte[NTPDataLength];

        [StructLayout(LayoutKind.Sequential)]
        private struct SYSTEMTIME
        {
            public short wYear, wMonth, wDayOfWeek, wDay, wHour, wMinute, wSecond, wMilliseconds;
        }

        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern bool SetSystemTime(ref SYSTEMTIME st);

        public SNTPClient(string host)
        {
            TimeServer = host;
        }

        public DateTime ReferenceTimestamp { get { return ComputeDate(16); } }

        public DateTime TransmitTimestamp { get { return ComputeDate(40); } }

        // NTP timestamp at the offset: seconds since 1900 and a 32-bit fraction, big-endian
        private DateTime ComputeDate(int iOffset)
        {
            ulong lSeconds = 0, lFraction = 0;
            for (int i = 0; i < 4; i++)
            {
                lSeconds = (lSeconds << 8) | NTPData[iOffset + i];
                lFraction = (lFraction << 8) | NTPData[iOffset + 4 + i];
            }
            double dMilliseconds = lSeconds * 1000.0 + lFraction * 1000.0 / 0x100000000L;
            return NTPEpoch.AddMilliseconds(dMilliseconds).ToLocalTime();
        }

        public bool Connect(bool bUpdateSystemTime, int iTimeout)
        {
            using (UdpClient udpClient = new UdpClient())
            {
                udpClient.Client.ReceiveTimeout = iTimeout;
                udpClient.Connect(TimeServer, 123);
                byte[] abRequest = new byte[NTPDataLength];
                abRequest[0] = 0x1B; // LI 0, version 3, mode 3 (client)
                udpClient.Send(abRequest, abRequest.Length);
                System.Net.IPEndPoint ipEndPoint = null;
                byte[] abAnswer = udpClient.Receive(ref ipEndPoint);
                NTPData = new byte[NTPDataLength];
                Array.Copy(abAnswer, NTPData, Math.Min(abAnswer.Length, NTPDataLength));
            }
            if (!bUpdateSystemTime || !IsResponseValid())
                return true;
            try
            {
                DateTime dtUtc = TransmitTimestamp.ToUniversalTime();
                SYSTEMTIME st = new SYSTEMTIME();
                st.wYear = (short)dtUtc.Year; st.wMonth = (short)dtUtc.Month; st.wDay = (short)dtUtc.Day;
                st.wHour = (short)dtUtc.Hour; st.wMinute = (short)dtUtc.Minute; st.wSecond = (short)dtUtc.Second;
                st.wMilliseconds = (short)dtUtc.Millisecond;
                return SetSystemTime(ref st);
            }
            catch
            {
                // no Windows API on this system
                return false;
            }
        }

        // RFC 4330, 5: a server answer (mode 4), no alarm (leap indicator 3), stratum 1 to 15,
        // and a transmit timestamp that is set
        public bool IsResponseValid()
        {
            int iLeapIndicator = NTPData[0] >> 6, iMode = NTPData[0] & 0x07, iStratum = NTPData[1];
            bool bTransmitSet = false;
            for (int i = 40; i < NTPDataLength; i++)
                bTransmitSet |= NTPData[i] != 0;
            return iMode == 4 && iLeapIndicator != 3 && iStratum >= 1 && iStratum <= 15 && bTransmitSet;
        }
    }
}
