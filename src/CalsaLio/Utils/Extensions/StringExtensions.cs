/*
 * Extension forms of string.IsNullOrEmpty; because they are extensions, they can be called on a
 * null string without throwing.
 */
namespace CalsaLio.Utils.Extensions
{
    public static class StringExtensions
    {
        public static bool IsNullOrEmpty(this string value)
        {
            return string.IsNullOrEmpty(value);
        }

        public static bool IsNotEmpty(this string value)
        {
            return !string.IsNullOrEmpty(value);
        }
    }
}
