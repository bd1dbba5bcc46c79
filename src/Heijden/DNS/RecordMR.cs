/*
 * Holds an MR record, whose data is a single domain name read by RecordReader and returned by
 * ToString.
 */
namespace Heijden.DNS
{
	/// <summary>
	/// Summary for RecordMR.
	/// </summary>
	public class RecordMR : Record
	{
		public string 	NEWNAME;

        public RecordMR(RecordReader rr)
        {
            NEWNAME = rr.ReadDomainName();
		}
				
		public override string ToString()
		{
			return NEWNAME;
		}
	}
}
