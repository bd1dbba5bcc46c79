/*
 * Holds an ISDN record: an address, then a subaddress, read in that order and printed
 * space-separated.
 */
namespace Heijden.DNS
{
	public class RecordISDN : Record
	{
		public string ISDNADDRESS;
		public string SA;

		public RecordISDN(RecordReader rr) : base() {
			ISDNADDRESS=rr.ReadString();
			SA=rr.ReadString();
		}

		override public string ToString() 
		{
			return string.Format("{0} {1}", ISDNADDRESS, SA);
		}
	}
}
