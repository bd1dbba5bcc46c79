/*
 * More record types that parse their data in their constructors. Where a variable part fills the
 * rest of the record, its size is the data length, read from the two bytes before the data, minus
 * the bytes the fixed fields already consumed.
 */
using System;
using System.Text;

namespace Heijden.DNS
{

	public class RecordWKS : Record
	{
		public string ADDRESS;
		public int PROTOCOL;
		public byte[] BITMAP;

		public RecordWKS(RecordReader rr)
		{
			ushort rdlength = rr.ReadUInt16(-2);
			this.ADDRESS = string.Format("{0}.{1}.{2}.{3}", rr.ReadByte(), rr.ReadByte(), rr.ReadByte(), rr.ReadByte());
			this.PROTOCOL = rr.ReadByte();
			// Four address bytes and one protocol byte are already read, so rdlength 9 leaves a
			// 4-byte bitmap and anything up to 5 leaves none.
			rdlength = (ushort)(rdlength > 5 ? rdlength - 5 : 0);
			BITMAP = new byte[rdlength];
			BITMAP = rr.ReadBytes(rdlength);
		}

		public override string ToString()
		{
			return string.Format("{0} {1}", this.ADDRESS, this.PROTOCOL);
		}
	}



	public class RecordPTR : Record
	{
		public string PTRDNAME;

		public RecordPTR(RecordReader rr)
		{
			this.PTRDNAME = rr.ReadDomainName();
		}

		public override string ToString()
		{
			return this.PTRDNAME;
		}
	}

	public class RecordKEY : Record
	{
		public ushort FLAGS;
		public byte PROTOCOL;
		public byte ALGORITHM;
		public string PUBLICKEY;

		public RecordKEY(RecordReader rr)
		{
			this.FLAGS = rr.ReadUInt16();
			this.PROTOCOL = rr.ReadByte();
			this.ALGORITHM = rr.ReadByte();
			this.PUBLICKEY = rr.ReadString();
		}

		public override string ToString()
		{
			return String.Format("{0} {1} {2} \"{3}\"", FLAGS, PROTOCOL, ALGORITHM, PUBLICKEY);
		}	
	}


	public class RecordHINFO : Record
	{
		public string CPU;
		public string OS;

		public RecordHINFO(RecordReader rr)
		{
			this.CPU = rr.ReadString();
			this.OS = rr.ReadString();
		}

		public override string ToString()
		{
			return string.Format("CPU={0} OS={1}", this.CPU, this.OS);
		}
	}

	public class RecordNXT : Record
	{
		public string NEXTDOMAINNAME;
		public byte[] BITMAP;

		public RecordNXT(RecordReader rr)
		{
			ushort rdlength = rr.ReadUInt16(-2);
			int start = rr.Position;
			this.NEXTDOMAINNAME = rr.ReadDomainName();
			// This is the number of bytes the name took; for example, rdlength 20 with a 12-byte
			// name leaves an 8-byte bitmap.
			int consumed = rr.Position - start;
			rdlength = (ushort)(rdlength > consumed ? rdlength - consumed : 0);
			BITMAP = new byte[rdlength];
			BITMAP = rr.ReadBytes(rdlength);
		}

		private bool IsSet(int bitNr)
		{
			// Bits are counted from the least significant bit of each byte, so bit 10 is index 1,
			// bit 2, mask 4; bitNr must stay below BITMAP.Length * 8.
			int index = bitNr / 8;
			int bit = bitNr % 8;
			byte bitmapByte = this.BITMAP[index];
			int mask = 1 << bit;
			if ((bitmapByte & mask) == 0) 
				return false;
			return true;
		}

		public override string ToString()
		{
            StringBuilder types = new StringBuilder();
			// The loop starts at bit 1, so bit 0 is never listed; each set bit i is appended as
			// (Type)i.
			for(int i=1;i<BITMAP.Length*8;i++)
			{
				if (IsSet(i))
					types.Append(" "+(Type)i);
			}
			return string.Format("{0}{1}", this.NEXTDOMAINNAME, types.ToString());
		}
	}

	public class RecordUID : Record
	{
		public byte[] RDATA;

		public RecordUID(RecordReader rr)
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
