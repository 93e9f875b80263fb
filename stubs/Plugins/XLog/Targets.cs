// Stand-in for XLog.NET.Targets: the console target and the file target that appends lines to a real file.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace XLog.NET.Targets
{
    public class ConsoleTarget : Target
    {
        public ConsoleTarget(IFormatter formatter) : base(formatter)
        {
        }

        public override void Write(Entry entry)
        {
            Console.WriteLine(Formatter.Format(entry));
        }
    }

    public class FastFileTarget : Target
    {
        readonly string _path;
        readonly object _lock = new object();

        public FastFileTarget(IFormatter formatter, string path) : base(formatter)
        {
            _path = path;
        }

        public override void Write(Entry entry)
        {
            var line = Formatter.Format(entry);
            lock (_lock)
            {
                Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(_path)));
                File.AppendAllText(_path, line + Environment.NewLine, Encoding.UTF8);
            }
        }

        /// <summary>The last count log files, each whole as bytes, oldest first; this target writes one file.</summary>
        public byte[][] GetLastLogs(int count)
        {
            lock (_lock)
            {
                return new[] { _path }.Where(File.Exists).Take(count).Select(File.ReadAllBytes).ToArray();
            }
        }
    }
}
