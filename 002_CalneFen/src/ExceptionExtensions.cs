using System;

namespace CalneFen
{
    public static class ExceptionExtensions
    {
        /// <summary>
        /// Marks an exception as handled on purpose: it is dropped.
        /// </summary>
        public static void IgnoreException(this Exception exception)
        {
        }
    }
}
