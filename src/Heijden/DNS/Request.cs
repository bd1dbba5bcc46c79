/*
 * Builds a DNS query message: a Header set to the Query opcode, followed by each added Question in
 * the order it was added. Data serializes afresh on every read and first sets QDCOUNT to the
 * current number of questions, so questions can be added at any time before reading it.
 */
using System.Collections.Generic;

namespace Heijden.DNS
{
    /// <summary>
    /// Summary for Request.
    /// </summary>
    public class Request
    {
        public Header header;
        private List<Question> questions;

        public Request()
        {
            this.header = new Header();
            this.header.OPCODE = OPCode.Query;
            this.header.QDCOUNT = 0;
            this.questions = new List<Question>();
        }

        public void AddQuestion(Question question)
        {
            questions.Add(question);
        }

        public byte[] Data
        {
            get
            {
                List<byte> data = new List<byte>();
                // update QDCOUNT
                header.QDCOUNT = (ushort)this.questions.Count;
                data.AddRange(header.Data);
                foreach (Question question in this.questions)
                {
                    data.AddRange(question.Data);
                }
                return data.ToArray();
            }
        }
    }
}
