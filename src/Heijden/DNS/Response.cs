/*
 * A parsed answer message: its header and answer records (authority and additional sections are
 * not read). Error is empty on success; it names the failure when the server returned an error
 * code or, for a Response the Resolver made itself, why no answer came. The record arrays are
 * then empty, never null. RecordsMX come lowest preference first.
 */
using System;
using System.Collections.Generic;

namespace Heijden.DNS
{
	public class Response
	{
		private static readonly string[] RCodes = { "", "Format error", "Server failure", "Name does not exist", "Not implemented", "Refused" };

		public Header header = new Header();
		public List<RR> Answers = new List<RR>();
		public string Error = "";

		public Response(string error)
		{
			Error = error;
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
			if (header.RCODE != 0)
				Error = header.RCODE < RCodes.Length ? RCodes[header.RCODE] : "Error code " + header.RCODE;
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
