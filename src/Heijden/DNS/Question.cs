/*
 * One question of a query: a name with its query type and class. Data gives the wire form, each
 * label length-prefixed and closed by the root's empty label.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace Heijden.DNS
{
	public class Question
	{
		public string QName;
		public QType QType;
		public QClass QClass;

		public Question(string QName, QType QType, QClass QClass)
		{
			this.QName = QName;
			this.QType = QType;
			this.QClass = QClass;
		}

		public byte[] Data
		{
			get
			{
				List<byte> data = new List<byte>();
				foreach (string label in QName.Split(new char[] { '.' }, StringSplitOptions.RemoveEmptyEntries))
				{
					byte[] bytes = Encoding.UTF8.GetBytes(label);
					data.Add((byte)bytes.Length);
					data.AddRange(bytes);
				}
				data.Add(0);
				data.AddRange(new byte[] { (byte)((ushort)QType >> 8), (byte)QType, (byte)((ushort)QClass >> 8), (byte)QClass });
				return data.ToArray();
			}
		}
	}
}
