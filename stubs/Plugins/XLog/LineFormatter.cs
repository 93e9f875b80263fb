// Stand-in for XLog.Formatters: the formatter that puts an entry on one text line.
using System.Globalization;

namespace XLog.Formatters
{
    public class LineFormatter : IFormatter
    {
        public string Format(Entry entry)
        {
            var line = string.Format(CultureInfo.InvariantCulture, "{0:yyyy-MM-dd HH:mm:ss.fff} | {1,-5} | {2} | {3}",
                entry.TimeStamp, entry.Level.ToString().ToUpperInvariant(), entry.Tag, entry.Message);
            if (entry.Exception != null)
                line += " | " + entry.Exception;
            return line;
        }
    }
}
