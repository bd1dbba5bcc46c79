/*
 * Keeps UNSPEC record data as raw bytes: the length comes from rr.ReadUInt16(-2), and that many
 * bytes are read into RDATA. ToString returns only a fixed placeholder text.
 */
using System;

namespace Heijden.DNS
{
    /// <summary>
    /// Summary for RecordUNSPEC.
    /// </summary>
    public class RecordUNSPEC : Record
    {
    
        public Byte[] RDATA;

        public RecordUNSPEC(RecordReader rr)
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
