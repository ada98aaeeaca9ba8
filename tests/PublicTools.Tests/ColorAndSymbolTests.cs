/*
 * Xunit checks of hex colour parsing, Chinese colour lookup, constellation and sex symbols, and
 * temperature conversion. Each test calls the library's static methods, or their extension forms,
 * with fixed inputs.
 */
using System;
using System.Drawing;
using Xunit;

namespace PublicTools.Tests
{
    public class ColorAndSymbolTests
    {
        [Fact]
        public void HexColourGivesColourAndArgbText()
        {
            // 0x1A, 0x2B and 0x3C are 26, 43 and 60, with alpha 255. GetColorInt gives the same
            // channels as comma-separated text in A, R, G, B order.
            Assert.Equal(Color.FromArgb(255, 26, 43, 60), ColorExtend.GetColor("#1A2B3C"));
            Assert.Equal("255, 255, 128, 0", ColorExtend.GetColorInt("#FF8000"));
        }

        /// <summary>
        /// Only a seven-character #RRGGBB counts as hex. Empty, null, three-digit, eight-digit and
        /// unprefixed input fall back to opaque white rather than throwing.
        /// </summary>
        [Theory]
        [InlineData("")]
        [InlineData(null)]
        [InlineData("#FFF")]
        [InlineData("#FFFFFFFF")]
        [InlineData("1A2B3C4")]
        public void AnythingButExactHexGivesOpaqueWhite(string text)
        {
            Assert.Equal(Color.FromArgb(255, 255, 255, 255), ColorExtend.GetColor(text));
            Assert.Equal("255, 255, 255, 255", ColorExtend.GetColorInt(text));
        }

        [Fact]
        public void NonHexDigitThrows()
        {
            // Input of the right length with non-hex digits throws instead of falling back to
            // white.
            Assert.Throws<FormatException>(() => ColorExtend.GetColor("#GG0000"));
            Assert.Throws<FormatException>(() => ColorExtend.GetColorInt("#00GG00"));
        }

        [Fact]
        public void ChineseColourByNameAndListOfNames()
        {
            Assert.Equal(Color.FromArgb(255, 112, 243, 255), ColorExtend.GetChineseColor("蔚蓝"));
            // An unknown name is opaque black, not the transparent default.
            Assert.Equal(Color.FromArgb(255, 0, 0, 0), ColorExtend.GetChineseColor("不是颜色"));

            var names = ColorExtend.GetChineseColorEmu();
            Assert.Equal(160, names.Count);
            Assert.Contains("朱砂", names);
        }

        [Fact]
        public void ConstellationNameGivesSymbol()
        {
            Assert.Equal("♈", Symbol.GetConstellationsChar("白羊座"));
            Assert.Equal("♑", "魔羯座".GetConstellationsChar());
            // An unknown name gives null, but a null name gives an empty string, so callers see
            // two different results.
            Assert.Null(Symbol.GetConstellationsChar("蛇夫座"));
            Assert.Equal("", Symbol.GetConstellationsChar(null));
        }

        [Fact]
        public void SexFromTextOrOddEvenNumber()
        {
            Assert.Equal("♂", "男".GetSexChar());
            Assert.Equal("♀", Symbol.GetSexChar("女"));
            Assert.Equal("", Symbol.GetSexChar("M"));
            // The number is judged by parity, so odd values including -1 give male and even values
            // including 0 give female.
            Assert.Equal("♂", Symbol.GetSexChar(1));
            Assert.Equal("♀", Symbol.GetSexChar(2));
            Assert.Equal("♂", Symbol.GetSexChar(-1));
            Assert.Equal("♀", Symbol.GetSexChar(0));
        }

        [Fact]
        public void CelsiusAndFahrenheitBothWays()
        {
            Assert.Equal(212f, UnitConversion.ToFahrenheit(100), 3);
            Assert.Equal(100f, UnitConversion.ToCelsius(212), 3);
            // -40 is where the two scales meet, so it maps to itself both ways; the third argument
            // is the decimal precision of the comparison.
            Assert.Equal(-40f, UnitConversion.ToFahrenheit(-40), 3);
            Assert.Equal(-40f, UnitConversion.ToCelsius(-40), 3);
        }
    }
}
