/*
 * Holds an A record: one IPv4 address, read as four bytes.
 */
using System.Net;

namespace Heijden.DNS
{
	public class RecordA : Record
	{
		public IPAddress Address;

		public RecordA(RecordReader rr)
		{
			Address = new IPAddress(rr.ReadBytes(4));
		}

		public override string ToString()
		{
			return Address.ToString();
		}
	}
}
