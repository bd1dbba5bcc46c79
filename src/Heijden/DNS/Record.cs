/*
 * Base class of every record type; it holds only the public RR field, which its constructor leaves
 * unset.
 */
namespace Heijden.DNS
{
	/// <summary>
	/// Summary for Record.
	/// </summary>
	public abstract class Record
	{
		public RR RR;

		protected Record()
		{
		}
	}
}
