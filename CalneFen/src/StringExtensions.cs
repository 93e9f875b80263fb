/*
 * Adds a string extension that returns the text's UTF-8 bytes.
 */
using System.Text;

namespace CalneFen
{
    public static class StringExtensions
    {
        public static byte[] ToUTF8Bytes(this string text)
        {
            return Encoding.UTF8.GetBytes(text);
        }
    }
}
