// Stands in for the Crestron S+ runtime, the modules' host: the S+ string and logic functions, written from how
// the two module files call them. Positions are 1-based, as in S+.
using System;
using System.Text.RegularExpressions;
using Crestron.Logos.SplusObjects;

namespace Crestron.Logos.SplusLibrary
{
    public static class Functions
    {
        public static bool TestForTrue(int value) => value != 0;

        public static int BoolToInt(bool value) => value ? 1 : 0;

        /// The position of needle in haystack, looking from start on; 0 where it is not there.
        public static int Find(object needle, object haystack, int start = 1) =>
            haystack.ToString().IndexOf(needle.ToString(), start - 1, StringComparison.Ordinal) + 1;

        /// At most length characters from start on.
        public static string Mid(CrestronString source, int start, int length)
        {
            string text = source.ToString();
            int from = Math.Min(start - 1, text.Length);
            return text.Substring(from, Math.Min(length, text.Length - from));
        }

        public static int Length(CrestronString source) => source.ToString().Length;

        /// The first run of digits, 0 where there is none.
        public static int Atoi(string text)
        {
            Match digits = Regex.Match(text, "[0-9]+");
            return digits.Success ? int.Parse(digits.Value) : 0;
        }

        /// Takes the text through the first delimiter out of the buffer. Where the delimiter has not arrived, it
        /// ends the event and leaves the buffer as it is; the next change runs the event again. As each module's
        /// event begins with its Gather, that stands for S+ holding the event until the rest arrives.
        public static string Gather(string delimiter, CrestronString buffer)
        {
            string text = buffer.ToString();
            int end = text.IndexOf(delimiter, StringComparison.Ordinal);
            if (end < 0)
                throw new GatherPendingException();
            end += delimiter.Length;
            buffer.UpdateValue(text.Substring(end));
            return text.Substring(0, end);
        }

        public static void ClearBuffer(CrestronString buffer) => buffer.UpdateValue("");
    }

    /// Ends an event whose Gather waits for the rest of its text; no error.
    internal class GatherPendingException : Exception
    {
    }
}
