/*
 * Holds an MX record: the preference, then the mail exchanger's domain name.
 */
namespace Heijden.DNS
{
	public class RecordMX : Record
	{
		public ushort PREFERENCE;
		public string EXCHANGE;

		public RecordMX(RecordReader rr)
		{
			PREFERENCE = rr.ReadUInt16();
			EXCHANGE = rr.ReadDomainName();
		}

		public override string ToString()
		{
			return string.Format("{0} {1}", PREFERENCE, EXCHANGE);
		}
	}
}
