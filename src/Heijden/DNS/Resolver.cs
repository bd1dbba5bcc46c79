/*
 * Asks DNS servers: Query sends one question over UDP to each server in DnsServers in turn,
 * Retries rounds at most, waiting TimeOut milliseconds for each. It never throws and never returns
 * null: a failure is a Response with no records. Answers are cached per question for their lowest
 * TTL.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Text;

namespace Heijden.DNS
{
	public class Resolver
	{
		private static readonly Random m_Random = new Random();
		private Dictionary<string, Tuple<DateTime, Response>> m_Cache = new Dictionary<string, Tuple<DateTime, Response>>();

		public TransportType TransportType = TransportType.Udp;
		public int TimeOut = 1000;
		public int Retries = 3;
		public bool Recursion = true;
		public bool UseCache = true;
		public IPEndPoint[] DnsServers = SystemDnsServers();

		// The first server as "address:port"; setting it leaves just that server (port 53 if none given).
		public string DnsServer
		{
			get { return DnsServers != null && DnsServers.Length > 0 ? DnsServers[0].ToString() : ""; }
			set
			{
				IPAddress ip;
				int colon = value.LastIndexOf(':');
				if (value == "")
					DnsServers = new IPEndPoint[0];
				else if (IPAddress.TryParse(value, out ip))
					DnsServers = new IPEndPoint[] { new IPEndPoint(ip, 53) };
				else
					DnsServers = new IPEndPoint[] { new IPEndPoint(IPAddress.Parse(value.Substring(0, colon).Trim('[', ']')), int.Parse(value.Substring(colon + 1))) };
			}
		}

		// The IPv4 DNS servers of the interfaces that are not down (on Mono: those of /etc/resolv.conf).
		private static IPEndPoint[] SystemDnsServers()
		{
			List<IPEndPoint> servers = new List<IPEndPoint>();
			try
			{
				foreach (NetworkInterface ni in NetworkInterface.GetAllNetworkInterfaces())
					if (ni.OperationalStatus != OperationalStatus.Down)
						foreach (IPAddress ip in ni.GetIPProperties().DnsAddresses)
							if (ip.AddressFamily == AddressFamily.InterNetwork && !servers.Contains(new IPEndPoint(ip, 53)))
								servers.Add(new IPEndPoint(ip, 53));
			}
			catch
			{
			}
			return servers.ToArray();
		}

		public Response Query(string name, QType qtype, QClass qclass)
		{
			string key = (name + "|" + qtype + "|" + qclass).ToLowerInvariant();
			Tuple<DateTime, Response> cached;
			lock (m_Cache)
				if (UseCache && m_Cache.TryGetValue(key, out cached) && cached.Item1 > DateTime.UtcNow)
					return cached.Item2;

			Request request = new Request();
			lock (m_Random)
				request.header.ID = (ushort)m_Random.Next(65536);
			request.header.RD = Recursion;
			Response response;
			try
			{
				request.AddQuestion(new Question(name, qtype, qclass));
				response = Send(request.header.ID, request.Data);
			}
			catch
			{
				response = new Response();
			}

			if (UseCache && response.Answers.Count > 0)
				lock (m_Cache)
					m_Cache[key] = Tuple.Create(DateTime.UtcNow.AddSeconds(response.Answers.Min(rr => rr.TTL)), response);
			return response;
		}

		private Response Send(ushort id, byte[] data)
		{
			for (int attempt = 0; attempt < Math.Max(1, Retries); attempt++)
				foreach (IPEndPoint server in DnsServers ?? new IPEndPoint[0])
				{
					try
					{
						Response response = new Response(UdpSend(server, data));
						if (response.header.ID == id)
							return response;
					}
					catch
					{
					}
				}
			return new Response();
		}

		private byte[] UdpSend(IPEndPoint server, byte[] data)
		{
			using (Socket socket = new Socket(server.AddressFamily, SocketType.Dgram, ProtocolType.Udp))
			{
				socket.ReceiveTimeout = TimeOut;
				socket.Connect(server);
				socket.Send(data);
				byte[] buffer = new byte[65535];
				Array.Resize(ref buffer, socket.Receive(buffer));
				return buffer;
			}
		}

		public IPHostEntry GetHostByName(string hostName)
		{
			IPHostEntry entry = new IPHostEntry();
			entry.HostName = hostName;
			entry.Aliases = new string[0];
			entry.AddressList = Query(hostName, QType.A, QClass.IN).RecordsA.Select(a => a.Address).ToArray();
			return entry;
		}

		// HostName is the first PTR name of the address, or null when there is none.
		public IPHostEntry GetHostByAddress(string address)
		{
			IPAddress ip = IPAddress.Parse(address);
			byte[] b = ip.GetAddressBytes();
			StringBuilder arpa = new StringBuilder();
			for (int i = b.Length - 1; i >= 0; i--)
				arpa.Append(b.Length == 4 ? b[i] + "." : string.Format("{0:x}.{1:x}.", b[i] & 15, b[i] >> 4));
			arpa.Append(b.Length == 4 ? "in-addr.arpa" : "ip6.arpa");
			IPHostEntry entry = new IPHostEntry();
			RecordPTR[] ptr = Query(arpa.ToString(), QType.PTR, QClass.IN).RecordsPTR;
			entry.HostName = ptr.Length > 0 ? ptr[0].PTRDNAME : null;
			entry.Aliases = new string[0];
			entry.AddressList = new IPAddress[] { ip };
			return entry;
		}
	}
}
