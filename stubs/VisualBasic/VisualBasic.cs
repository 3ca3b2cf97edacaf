// Stand-in for the Visual Basic runtime (Microsoft.VisualBasic.dll, part of .NET Framework, missing from Mono here):
// the members of Strings, Information and Conversion that the Excel viewer's macros call, with VB's rules
// (positions from 1, Val reading the number at the start of a text).
using System;
using System.Globalization;
using System.Text.RegularExpressions;

namespace Microsoft.VisualBasic
{
    public static class Strings
    {
        public static string[] Split(string Expression, string Delimiter)
        {
            return (Expression ?? "").Split(new[] { Delimiter }, StringSplitOptions.None);
        }

        public static int Len(string Expression)
        {
            return Expression == null ? 0 : Expression.Length;
        }

        /// <summary>Length characters from the position Start (from 1); fewer at the end of the text.</summary>
        public static string Mid(string str, int Start, int Length)
        {
            if (Start < 1 || Length < 0)
            {
                throw new ArgumentException("Start must be at least 1 and Length at least 0");
            }
            str = str ?? "";
            return Start > str.Length ? "" : str.Substring(Start - 1, Math.Min(Length, str.Length - Start + 1));
        }

        public static string Right(string str, int Length)
        {
            if (Length < 0)
            {
                throw new ArgumentException("Length must be at least 0");
            }
            str = str ?? "";
            return Length >= str.Length ? str : str.Substring(str.Length - Length);
        }

        /// <summary>The expression as text; an empty style gives its plain form.</summary>
        public static string Format(object Expression, string Style = "")
        {
            IFormattable formattable = Expression as IFormattable;
            return formattable != null ? formattable.ToString(string.IsNullOrEmpty(Style) ? null : Style, CultureInfo.CurrentCulture) : Convert.ToString(Expression);
        }

        public static char Chr(int CharCode)
        {
            return (char)CharCode;
        }

        /// <summary>The code of the first character.</summary>
        public static int Asc(string String)
        {
            if (string.IsNullOrEmpty(String))
            {
                throw new ArgumentException("String is empty");
            }
            return String[0];
        }
    }

    public static class Information
    {
        /// <summary>The highest index of the array's dimension Rank (from 1).</summary>
        public static int UBound(Array Array, int Rank = 1)
        {
            return Array.GetUpperBound(Rank - 1);
        }

        /// <summary>The colour as a number 0xBBGGRR.</summary>
        public static int RGB(int Red, int Green, int Blue)
        {
            return Red + (Green << 8) + (Blue << 16);
        }
    }

    public static class Conversion
    {
        /// <summary>The number at the start of the text, blanks left out (0 when there is none).</summary>
        public static double Val(string InputStr)
        {
            Match number = Regex.Match(Regex.Replace(InputStr ?? "", @"[ \t\r\n]", ""), @"^[-+]?(\d+\.?\d*|\.\d+)([eEdD][-+]?\d+)?");
            return number.Success ? double.Parse(number.Value.Replace('d', 'e').Replace('D', 'e'), NumberStyles.Float, CultureInfo.InvariantCulture) : 0.0;
        }
    }
}
