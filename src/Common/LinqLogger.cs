using System.IO;
using System.Text;
using ValteMex.Logging;

namespace ValteMex.VIM.Common
{
	/// <summary>
	/// Hands LINQ to SQL's log to <see cref="Log"/> at debug level, one line at a time. One
	/// instance serves every data context, so writes are serialized.
	/// </summary>
	public class LinqLogger : TextWriter
	{
		private static readonly Log log = new Log();
		private readonly StringBuilder line = new StringBuilder();

		public override Encoding Encoding
		{
			get { return Encoding.UTF8; }
		}

		public override void Write(char value)
		{
			lock (line)
			{
				if (value == '\n')
				{
					log.DebugFormat("{0}", line.ToString().TrimEnd('\r'));
					line.Clear();
				}
				else
				{
					line.Append(value);
				}
			}
		}

		/// <summary>Every string and line that TextWriter writes arrives here whole.</summary>
		public override void Write(char[] buffer, int index, int count)
		{
			lock (line)
			{
				for (int i = index; i < index + count; i++)
				{
					Write(buffer[i]);
				}
			}
		}
	}
}
