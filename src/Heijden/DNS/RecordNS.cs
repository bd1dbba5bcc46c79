/*
 * Holds an NS record, whose data is a single domain name read by RecordReader and returned by
 * ToString.
 */
namespace Heijden.DNS
{
	/// <summary>
	/// Summary for RecordNS.
	/// </summary>
	public class RecordNS : Record
	{
		public string	NSDNAME;

        public RecordNS(RecordReader rr)
        {
            NSDNAME = rr.ReadDomainName();
		}
						
		public override string ToString()
		{
			return NSDNAME;
		}
	}
}
