using System;

namespace CalneFen
{
    /// <summary>
    /// Converts between DateTime and the Unix time the watch and the server send, in seconds
    /// (the /chat/put reply is read as an int, which a millisecond value would overflow).
    /// From returns UTC; callers add ToLocalTime where they show local time.
    /// </summary>
    public static class AndroidTime
    {
        static readonly DateTime Epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        public static DateTime From(long seconds)
        {
            return Epoch.AddSeconds(seconds);
        }

        public static long To(DateTime time)
        {
            return (long)(time.ToUniversalTime() - Epoch).TotalSeconds;
        }
    }
}
