/*
 * Parses an optional yyyy-MM-dd date and an optional text from the command line, falling back to
 * 2000-01-01 and a fixed mixed-script string. It then prints one labelled line for each library
 * call so the results can be compared side by side. The date feeds the Julian Day, weekday,
 * constellation, year-name and time-stamp lines, and the text feeds the hash, truncation and
 * code-point lines.
 */
using System;
using System.Globalization;

namespace PublicTools.Example
{
    /// <summary>
    /// A caller of the library: dotnet run --project example [yyyy-MM-dd] [text]
    /// </summary>
    internal static class Program
    {
        private static void Main(string[] args)
        {
            // ParseExact with the invariant culture throws FormatException when the first argument
            // is not exactly yyyy-MM-dd.
            DateTime date = DateTime.ParseExact(args.Length > 0 ? args[0] : "2000-01-01", "yyyy-MM-dd", CultureInfo.InvariantCulture);
            string text = args.Length > 1 ? args[1] : "PublicTools 示例";

            double jd = date.GetJD();
            Console.WriteLine("Date:          " + date.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture));
            // Converts the Julian Day back to a date, so both halves should name the same day; for
            // the default date this prints 2451544.5 -> 2000-1-1.
            Console.WriteLine("Julian Day:    " + jd + " -> " + DateTimeExtend.JdToDate(jd));
            Console.WriteLine("Weekday:       " + date.ToWeekCh());
            string constellation = DateTimeExtend.ToConstellation(date);
            // The symbol is looked up from the constellation's name, not from the date.
            Console.WriteLine("Constellation: " + constellation + " " + constellation.GetConstellationsChar());
            Console.WriteLine("Year:          " + DateTimeExtend.CalToGanzhi(date.Year) + " " + DateTimeExtend.ToZodiacSign(date.Year));
            Console.WriteLine("Time stamp:    " + date.GetTimeStamp());
            Console.WriteLine("Text:          " + text);
            Console.WriteLine("MD5:           " + text.GetMD5());
            Console.WriteLine("Left 8:        " + text.LeftLenght(8));
            Console.WriteLine("Unicode:       " + text.GetUnicodeCode("u"));
            Console.WriteLine("#FF8000:       " + ColorExtend.GetColorInt("#FF8000"));
            Console.WriteLine("100 °C:        " + UnitConversion.ToFahrenheit(100) + " °F");
        }
    }
}
