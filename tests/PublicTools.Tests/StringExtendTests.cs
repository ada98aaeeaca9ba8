/*
 * Xunit checks of the string helpers: hex digests, truncation, line de-duplication, code-point
 * text both ways, and digit-to-numeral conversion.
 */
using System;
using Xunit;

namespace PublicTools.Tests
{
    public class StringExtendTests
    {
        [Fact]
        public void TextHashesAreUpperCaseHex()
        {
            // These are the standard digests of "abc", written in uppercase hex.
            Assert.Equal("900150983CD24FB0D6963F7D28E17F72", "abc".GetMD5());
            Assert.Equal("BA7816BF8F01CFEA414140DE5DAE2223B00361A396177A9CB410FF61F20015AD", "abc".GetSHA256());
            Assert.Equal("CB00753F45A35E8BB5A03D699AC65007272C32AB0EDED1631A8B605A43FF5BED8086072BA1E7CC2358BAECA134C825A7", "abc".GetSHA384());
            Assert.Equal("DDAF35A193617ABACC417349AE20413112E6FA4E89A97EA20A9EEEE64B55D39A2192992A274FC1A836BA3C23A3FEEBBD454D4423643CE80E2A9AC94FA54CA49F", "abc".GetSHA512());
        }

        [Fact]
        public void LeftLenghtCutsWithSuffix()
        {
            // The default suffix is a single ellipsis character added only when text is cut. A
            // null suffix adds nothing, null input gives empty, and a negative length throws.
            Assert.Equal("abc…", "abcdef".LeftLenght(3));
            Assert.Equal("abc...", "abcdef".LeftLenght(3, "..."));
            Assert.Equal("abc", "abcdef".LeftLenght(3, null));
            Assert.Equal("abc", "abc".LeftLenght(3));
            Assert.Equal("", "".LeftLenght(3));
            Assert.Equal("", ((string)null).LeftLenght(3));
            Assert.Throws<ArgumentOutOfRangeException>(() => "abcdef".LeftLenght(-1));
        }

        [Fact]
        public void DeleteDuplicateAndNullRowsKeepsEachLineOnce()
        {
            string nl = Environment.NewLine;
            // Empty lines and repeats are removed case-sensitively, so "a" and "A" both stay, and
            // a space-only line is kept. Output order isn't checked, so the lines are sorted
            // first.
            string result = ("a" + nl + nl + "b" + nl + "a" + nl + "A" + nl + " ").DeleteDuplicateAndNullRows();

            var lines = result.Split(nl);
            Array.Sort(lines, StringComparer.Ordinal);
            Assert.Equal(new[] { " ", "A", "a", "b" }, lines);
        }

        [Fact]
        public void UnicodeCodesAndBack()
        {
            Assert.Equal("0x410x4E2D", "A中".GetUnicodeCode());
            Assert.Equal("0x410x4E2D", "A中".GetUnicodeCode("x"));
            Assert.Equal(@"\u41\u4E2D", "A中".GetUnicodeCode("u"));
            Assert.Equal("6520013", "A中".GetUnicodeCodeD());
            Assert.Equal("A中", "0x410x4E2D".GetFromUnicode());
            Assert.Equal("A中", @"\u41\u4E2D".GetFromUnicode());
            // A character outside the basic plane also survives the round trip.
            Assert.Equal("A😀", "A😀".GetUnicodeCode().GetFromUnicode());
            Assert.Equal("", "".GetUnicodeCode());
            Assert.Equal("", "".GetUnicodeCodeD());
            Assert.Equal("", "".GetFromUnicode());
            Assert.Throws<FormatException>(() => "0xZZ".GetFromUnicode());
        }

        [Fact]
        public void DigitsToChineseNumerals()
        {
            // Each digit maps to one numeral, with zero as ○ in small form and 零 in big form; any
            // other character, including a minus sign, throws.
            Assert.Equal("○一二三四五六七八九", "0123456789".ToChineseSmall());
            Assert.Equal("壹零伍", "105".ToChineseBig());
            Assert.Throws<FormatException>(() => "1a".ToChineseSmall());
            Assert.Throws<FormatException>(() => "-1".ToChineseBig());
        }
    }
}
