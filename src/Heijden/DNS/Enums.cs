/*
 * Record class codes and the sixteen header operation codes, 0 to 15, with unassigned values named
 * RESERVED; record types (those with a record class here), the query types asked for, and the
 * transport a Resolver uses.
 */
namespace Heijden.DNS
{
	public enum Class : ushort
	{
		IN=1,
		CS=2,
		CH=3,
		HS=4
	};

	public enum OPCode : int
	{
		Query = 0,
		IQUERY = 1,
		Status = 2,
		RESERVED3 = 3,
		Notify = 4,
		Update = 5,
		RESERVED6 = 6,
		RESERVED7 = 7,
		RESERVED8 = 8,
		RESERVED9 = 9,
		RESERVED10 = 10,
		RESERVED11 = 11,
		RESERVED12 = 12,
		RESERVED13 = 13,
		RESERVED14 = 14,
		RESERVED15 = 15
	};

	public enum Type : ushort
	{
		A = 1,
		NS = 2,
		CNAME = 5,
		SOA = 6,
		MB = 7,
		MR = 9,
		NULL = 10,
		WKS = 11,
		PTR = 12,
		HINFO = 13,
		MX = 15,
		TXT = 16,
		X25 = 19,
		ISDN = 20,
		NSAPPTR = 23,
		KEY = 25,
		PX = 26,
		NXT = 30,
		EID = 31,
		APL = 42,
		SSHFP = 44,
		NSEC3PARAM = 51,
		HIP = 55,
		UINFO = 100,
		UID = 101,
		UNSPEC = 103
	};

	public enum QType : ushort
	{
		A = 1,
		NS = 2,
		SOA = 6,
		PTR = 12,
		MX = 15,
		TXT = 16
	};

	public enum TransportType
	{
		Udp
	};

}
