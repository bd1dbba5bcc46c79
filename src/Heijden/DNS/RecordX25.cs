/*
 * Holds an X25 record's single PSDN address string, returned as is by ToString.
 */
namespace Heijden.DNS
{
	public class RecordX25 : Record
	{
		public string PSDNADDRESS;

		public RecordX25(RecordReader rr) : base() {
			PSDNADDRESS=rr.ReadString();
		}

		override public string ToString() 
		{
			return string.Format("{0}", PSDNADDRESS);
		}
	}
}
