// Stand-in for XLog: the log manager, its configuration, levels and loggers that write through the configured targets.
using System;
using System.Collections.Generic;

namespace XLog
{
    public enum LogLevel
    {
        Trace,
        Debug,
        Info,
        Warn,
        Error,
        Fatal
    }

    /// <summary>One log call as the targets receive it.</summary>
    public class Entry
    {
        public DateTime TimeStamp { get; set; }
        public LogLevel Level { get; set; }
        public string Tag { get; set; }
        public string Message { get; set; }
        public Exception Exception { get; set; }
    }

    public interface IFormatter
    {
        string Format(Entry entry);
    }

    public abstract class Target
    {
        protected Target(IFormatter formatter)
        {
            Formatter = formatter;
        }

        public IFormatter Formatter { get; }

        public abstract void Write(Entry entry);
    }

    public class LogConfig
    {
        readonly List<(LogLevel Min, LogLevel Max, Target Target)> _targets = new List<(LogLevel, LogLevel, Target)>();

        public LogConfig(IFormatter formatter)
        {
            Formatter = formatter;
        }

        public IFormatter Formatter { get; }

        /// <summary>The target receives the entries from minLevel up to maxLevel, both included.</summary>
        public void AddTarget(LogLevel minLevel, LogLevel maxLevel, Target target)
        {
            lock (_targets)
                _targets.Add((minLevel, maxLevel, target));
        }

        internal void Write(Entry entry)
        {
            List<(LogLevel Min, LogLevel Max, Target Target)> targets;
            lock (_targets)
                targets = new List<(LogLevel, LogLevel, Target)>(_targets);
            foreach (var t in targets)
            {
                if (entry.Level >= t.Min && entry.Level <= t.Max)
                    t.Target.Write(entry);
            }
        }
    }

    public class LogManager
    {
        static LogConfig _config;

        /// <summary>Usable before Init: its loggers write nowhere until Init gives the targets.</summary>
        public static LogManager Default { get; } = new LogManager();

        public static void Init(LogConfig config)
        {
            _config = config;
        }

        /// <summary>A logger for the tag; a given config is used instead of the one Init set.</summary>
        public Logger GetLogger(string tag, LogConfig config = null)
        {
            return new Logger(tag, config);
        }

        internal static LogConfig Config => _config;
    }

    public class Logger
    {
        readonly string _tag;
        readonly LogConfig _config;

        internal Logger(string tag, LogConfig config)
        {
            _tag = tag;
            _config = config;
        }

        public void Debug(string message, Exception ex = null) => Write(LogLevel.Debug, message, ex);

        public void Info(string message, Exception ex = null) => Write(LogLevel.Info, message, ex);

        public void Error(string message, Exception ex = null) => Write(LogLevel.Error, message, ex);

        void Write(LogLevel level, string message, Exception ex)
        {
            var config = _config ?? LogManager.Config;
            if (config == null)
                return;
            config.Write(new Entry { TimeStamp = DateTime.Now, Level = level, Tag = _tag, Message = message, Exception = ex });
        }
    }
}
