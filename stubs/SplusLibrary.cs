// Stand-in for the string functions of the Crestron SIMPL+ runtime, the host that runs this module on a control processor and that no registry serves.
using System;
using System.Text.RegularExpressions;

namespace Crestron.Logos.SplusLibrary
{
    public static class Functions
    {
        public static int Find(string match, string source)
        {
            return Find(match, source, 1);
        }

        public static int Find(string match, string source, int start)
        {
            return start > source.Length ? 0 : source.IndexOf(match, start - 1, StringComparison.Ordinal) + 1;
        }

        public static int Length(string text)
        {
            return text.Length;
        }

        public static string Mid(string source, int start, int count)
        {
            if (start > source.Length || count <= 0)
            {
                return "";
            }
            return source.Substring(start - 1, Math.Min(count, source.Length - start + 1));
        }

        public static int Atoi(string text)
        {
            Match digits = Regex.Match(text, "[0-9]+");
            return digits.Success ? int.Parse(digits.Value) : 0;
        }

        public static string ItoA(int number)
        {
            return number.ToString();
        }

        /// <summary>
        /// string.CompareOrdinal can return any negative or positive number, where SIMPL+
        /// CompareStrings returns only -1, 0 or 1.
        /// </summary>
        public static int CompareStrings(string first, string second)
        {
            return string.CompareOrdinal(first, second);
        }

        public static int BoolToInt(bool condition)
        {
            return condition ? 1 : 0;
        }

        public static bool TestForTrue(int number)
        {
            return number != 0;
        }
    }
}
