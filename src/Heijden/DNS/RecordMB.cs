/*
 * Holds an MB record, whose data is a single domain name read by RecordReader and returned by
 * ToString.
 */
namespace Heijden.DNS
{
	/// <summary>
	/// Summary for RecordMB.
	/// </summary>
	public class RecordMB : Record
	{
		public string	MADNAME;

        public RecordMB(RecordReader rr)
        {
            MADNAME = rr.ReadDomainName();
		}
				
		public override string ToString()
		{
			return MADNAME;
		}
	}
}
