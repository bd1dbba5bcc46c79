/*
 * Stores a TXT record's text, read by RecordReader.ReadString, and prints it double-quoted.
 */
namespace Heijden.DNS
{
	public class RecordTXT : Record
	{
		public string TXT;		
		public RecordTXT(RecordReader rr)
		{
			this.TXT = rr.ReadString();
		}

		public override string ToString()
		{	
			return string.Format("\"{0}\"", TXT);			
		}
	}
}
