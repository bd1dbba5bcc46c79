/*
 * Record types whose constructors parse their data from a RecordReader positioned at the start of
 * that data, consuming fields in wire order. Types with opaque data first fetch the data length
 * from the two bytes just before that position, then read exactly that many bytes.
 */
namespace Heijden.DNS
{
	public class RecordPX : Record
	{
		public ushort PREFERENCE;
		public string MAP822;
		public string MAPX400;

		public RecordPX(RecordReader rr)
		{
			// Preference first, then the two domain names; ToString prints them in that same
			// order.
			this.PREFERENCE = rr.ReadUInt16();
			this.MAP822 = rr.ReadDomainName();
			this.MAPX400 = rr.ReadDomainName();
		}

		public override string ToString()
		{
			return string.Format("{0} {1} {2}", this.PREFERENCE, this.MAP822, this.MAPX400);
		}
	}

	public class RecordNULL : Record
	{
		public byte[] ANYTHING;

		public RecordNULL(RecordReader rr)
		{
            // Moving back two bytes and reading a ushort ends where it started, so ReadBytes then
            // takes the whole data.
            rr.Position -= 2;	// No other way to determine actual length of this record!?
            ushort rdlength = rr.ReadUInt16();
            ANYTHING = new byte[rdlength];
			ANYTHING = rr.ReadBytes(rdlength);
		}

		public override string ToString()
		{
			return string.Format("...binary data... ({0}) bytes", ANYTHING.Length);
		}
	}

	public class RecordUINFO : Record
	{
		public byte[] RDATA;

		public RecordUINFO(RecordReader rr)
		{
			ushort rdlength = rr.ReadUInt16(-2);
			RDATA = rr.ReadBytes(rdlength);
		}

		public override string ToString()
		{
			return string.Format("not-used");
		}

	}


	public class RecordSSHFP : Record
	{
		public byte[] RDATA;

		public RecordSSHFP(RecordReader rr)
		{
			ushort rdlength = rr.ReadUInt16(-2);
			RDATA = rr.ReadBytes(rdlength);
		}

		public override string ToString()
		{
			return string.Format("not-used");
		}

	}


	public class RecordEID : Record
	{
		public byte[] RDATA;

		public RecordEID(RecordReader rr)
		{
			ushort rdlength = rr.ReadUInt16(-2);
			RDATA = rr.ReadBytes(rdlength);
		}

		public override string ToString()
		{
			return string.Format("not-used");
		}

	}
}
