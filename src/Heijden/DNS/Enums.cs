/*
 * Record class codes and the sixteen header operation codes, 0 to 15, with unassigned values named
 * RESERVED.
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

}
