/*
 * The 12-byte header of a DNS message: ID, flags and the four section counts. Flag bits are read
 * and set through properties; Data serializes the header in wire order.
 */
namespace Heijden.DNS
{
	public class Header
	{
		public ushort ID;
		private ushort m_Flags;
		public ushort QDCOUNT;
		public ushort ANCOUNT;
		public ushort NSCOUNT;
		public ushort ARCOUNT;

		public Header()
		{
		}

		public Header(RecordReader rr)
		{
			ID = rr.ReadUInt16();
			m_Flags = rr.ReadUInt16();
			QDCOUNT = rr.ReadUInt16();
			ANCOUNT = rr.ReadUInt16();
			NSCOUNT = rr.ReadUInt16();
			ARCOUNT = rr.ReadUInt16();
		}

		private void SetBits(int shift, int mask, int value)
		{
			m_Flags = (ushort)((m_Flags & ~(mask << shift)) | ((value & mask) << shift));
		}

		public OPCode OPCODE
		{
			get { return (OPCode)((m_Flags >> 11) & 15); }
			set { SetBits(11, 15, (int)value); }
		}

		// Recursion desired.
		public bool RD
		{
			get { return (m_Flags & 0x0100) != 0; }
			set { SetBits(8, 1, value ? 1 : 0); }
		}

		public byte[] Data
		{
			get
			{
				ushort[] words = { ID, m_Flags, QDCOUNT, ANCOUNT, NSCOUNT, ARCOUNT };
				byte[] data = new byte[12];
				for (int i = 0; i < words.Length; i++)
				{
					data[2 * i] = (byte)(words[i] >> 8);
					data[2 * i + 1] = (byte)words[i];
				}
				return data;
			}
		}
	}
}
