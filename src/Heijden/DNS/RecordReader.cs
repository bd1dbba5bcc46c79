/*
 * Reads a DNS message from its bytes: big-endian numbers, length-prefixed strings and domain names,
 * following compression pointers. Position is the offset of the next byte to read.
 */
using System;
using System.Text;

namespace Heijden.DNS
{
	public class RecordReader
	{
		private byte[] m_Data;
		public int Position;

		public RecordReader(byte[] data)
		{
			m_Data = data;
		}

		public byte ReadByte()
		{
			return m_Data[Position++];
		}

		public ushort ReadUInt16()
		{
			return (ushort)(ReadByte() << 8 | ReadByte());
		}

		// Reads the two bytes at Position + offset and leaves Position where it is.
		public ushort ReadUInt16(int offset)
		{
			return (ushort)(m_Data[Position + offset] << 8 | m_Data[Position + offset + 1]);
		}

		public uint ReadUInt32()
		{
			return (uint)(ReadUInt16() << 16 | ReadUInt16());
		}

		public byte[] ReadBytes(int length)
		{
			byte[] bytes = new byte[length];
			Array.Copy(m_Data, Position, bytes, 0, length);
			Position += length;
			return bytes;
		}

		public string ReadString()
		{
			return Encoding.UTF8.GetString(ReadBytes(ReadByte()));
		}

		// Labels joined by dots, without the root's trailing dot ("." for the root itself).
		public string ReadDomainName()
		{
			StringBuilder name = new StringBuilder();
			int end = -1;
			for (int length = ReadByte(); length != 0; length = ReadByte())
			{
				if ((length & 0xC0) == 0xC0)
				{
					int offset = (length & 0x3F) << 8 | ReadByte();
					if (end < 0)
						end = Position;
					Position = offset;
					continue;
				}
				name.Append(Encoding.UTF8.GetString(ReadBytes(length))).Append('.');
			}
			if (end >= 0)
				Position = end;
			return name.Length == 0 ? "." : name.ToString(0, name.Length - 1);
		}
	}
}
