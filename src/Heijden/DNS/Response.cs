/*
 * A parsed answer message: its header and answer records (authority and additional sections are
 * not read). A Response the Resolver made itself, when no answer came, has no records. The record
 * arrays are never null. RecordsMX come lowest preference first.
 */
using System;
using System.Collections.Generic;

namespace Heijden.DNS
{
	public class Response
	{
		public Header header = new Header();
		public List<RR> Answers = new List<RR>();

		public Response()
		{
		}

		public Response(byte[] data)
		{
			RecordReader rr = new RecordReader(data);
			header = new Header(rr);
			for (int i = 0; i < header.QDCOUNT; i++)
			{
				rr.ReadDomainName();
				rr.Position += 4;	// type, class
			}
			for (int i = 0; i < header.ANCOUNT; i++)
				Answers.Add(new RR(rr));
		}

		private T[] Records<T>() where T : Record
		{
			List<T> list = new List<T>();
			foreach (RR rr in Answers)
				if (rr.RECORD is T)
					list.Add((T)rr.RECORD);
			return list.ToArray();
		}

		public RecordA[] RecordsA { get { return Records<RecordA>(); } }
		public RecordNS[] RecordsNS { get { return Records<RecordNS>(); } }
		public RecordPTR[] RecordsPTR { get { return Records<RecordPTR>(); } }
		public RecordMX[] RecordsMX
		{
			get
			{
				RecordMX[] mx = Records<RecordMX>();
				Array.Sort(mx, (a, b) => a.PREFERENCE.CompareTo(b.PREFERENCE));
				return mx;
			}
		}
		public RecordTXT[] RecordsTXT { get { return Records<RecordTXT>(); } }
		public RecordSOA[] RecordsSOA { get { return Records<RecordSOA>(); } }
	}
}
