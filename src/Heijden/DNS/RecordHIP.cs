/*
 * Keeps HIP record data as raw bytes: the length comes from rr.ReadUInt16(-2), and that many bytes
 * are read into RDATA. ToString returns a fixed placeholder.
 */
using System;

namespace Heijden.DNS
{
    /// <summary>
    /// Summary for RecordHIP.
    /// </summary>
    public class RecordHIP : Record
    {

        public Byte[] RDATA;

        public RecordHIP(RecordReader rr)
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
