/*
 * Keeps NSEC3PARAM data unparsed: it reads a length with rr.ReadUInt16(-2), then that many bytes
 * into RDATA. ToString returns a fixed placeholder.
 */
using System;

namespace Heijden.DNS
{
    public class RecordNSEC3PARAM : Record
    {

        public Byte[] RDATA;

        public RecordNSEC3PARAM(RecordReader rr)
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
