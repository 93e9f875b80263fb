using System;

namespace CalneFen
{
    public static class ExceptionExtensions
    {
        /// <summary>
        /// Marks a caught exception as deliberately ignored.
        /// </summary>
        public static void IgnoreException(this Exception exception)
        {
        }
    }
}
