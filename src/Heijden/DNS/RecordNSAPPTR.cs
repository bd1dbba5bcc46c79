/*
 * Holds an NSAP-PTR record, whose data is a single string from RecordReader.ReadString, which
 * ToString returns unchanged.
 */
namespace Heijden.DNS
{
	/// <summary>
	/// Summary for RecordNSAPPTR.
	/// </summary>
	public class RecordNSAPPTR : Record
	{
		public string OWNER;

        public RecordNSAPPTR(RecordReader rr)
        {
            OWNER = rr.ReadString();
		}

		public override string ToString()
		{
			return string.Format("{0}", this.OWNER);
		}
	}
}
