/*
 * Holds a CNAME record, whose data is a single domain name read by RecordReader and returned by
 * ToString.
 */
namespace Heijden.DNS
{
	/// <summary>
	/// Summary for RecordCNAME.
	/// </summary>
	public class RecordCNAME : Record
	{
		public string 	CNAME;

        public RecordCNAME(RecordReader rr)
        {
            CNAME = rr.ReadDomainName();
		}
				
		public override string ToString()
		{
			return CNAME;
		}
	}
}
