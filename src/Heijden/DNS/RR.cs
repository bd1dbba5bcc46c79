/*
 * One resource record: owner name, type, class, TTL and data. The data goes to the record class of
 * its type (none for other types); afterwards the reader stands right behind the data, whatever
 * that class consumed.
 */
namespace Heijden.DNS
{
	public class RR
	{
		public string NAME;
		public Type Type;
		public uint TTL;
		public Record RECORD;

		public RR(RecordReader rr)
		{
			NAME = rr.ReadDomainName();
			Type = (Type)rr.ReadUInt16();
			rr.ReadUInt16();	// class
			TTL = rr.ReadUInt32();
			int end = rr.ReadUInt16();
			end += rr.Position;
			RECORD = ReadRecord(rr);
			if (RECORD != null)
				RECORD.RR = this;
			rr.Position = end;
		}

		private Record ReadRecord(RecordReader rr)
		{
			switch (Type)
			{
				case Type.A: return new RecordA(rr);
				case Type.NS: return new RecordNS(rr);
				case Type.CNAME: return new RecordCNAME(rr);
				case Type.SOA: return new RecordSOA(rr);
				case Type.MB: return new RecordMB(rr);
				case Type.MR: return new RecordMR(rr);
				case Type.NULL: return new RecordNULL(rr);
				case Type.WKS: return new RecordWKS(rr);
				case Type.PTR: return new RecordPTR(rr);
				case Type.HINFO: return new RecordHINFO(rr);
				case Type.MX: return new RecordMX(rr);
				case Type.TXT: return new RecordTXT(rr);
				case Type.X25: return new RecordX25(rr);
				case Type.ISDN: return new RecordISDN(rr);
				case Type.NSAPPTR: return new RecordNSAPPTR(rr);
				case Type.KEY: return new RecordKEY(rr);
				case Type.PX: return new RecordPX(rr);
				case Type.NXT: return new RecordNXT(rr);
				case Type.EID: return new RecordEID(rr);
				case Type.APL: return new RecordAPL(rr);
				case Type.SSHFP: return new RecordSSHFP(rr);
				case Type.NSEC3PARAM: return new RecordNSEC3PARAM(rr);
				case Type.HIP: return new RecordHIP(rr);
				case Type.UINFO: return new RecordUINFO(rr);
				case Type.UID: return new RecordUID(rr);
				case Type.UNSPEC: return new RecordUNSPEC(rr);
				default: return null;
			}
		}
	}
}
