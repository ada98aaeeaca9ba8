/*
 * Xunit checks of the QR capacity table: versions 1 to 40 times four error levels make 160 rows.
 * They also check the text queries, which return a header line and then one tab-separated line per
 * matching row.
 */
using System;
using System.Data;
using Xunit;

namespace PublicTools.Tests
{
    public class QRCodeExtendTests
    {
        private static readonly string Header = "版本，码元数，纠错级别，数据比特数量（混合），数字，英文字母与数字，二进制，汉字" + Environment.NewLine;

        /// <summary>
        /// Turns a comma list into the expected row text, with a tab before the line break.
        /// </summary>
        private static string Row(string values)
        {
            return values.Replace(",", "\t") + "\t" + Environment.NewLine;
        }

        [Fact]
        public void CapacityTableHas160Rows()
        {
            DataTable table = QRCodeExtend.QRCodeInfoAndVers();
            Assert.Equal(160, table.Rows.Count);
            Assert.Equal(8, table.Columns.Count);
            // The last row is version 40 at level H; all columns hold integers except size and
            // level.
            Assert.Equal(new object[] { 40, "177x177", "H", 10208, 3057, 1852, 1273, 784 }, table.Rows[159].ItemArray);
        }

        [Fact]
        public void ByVersionAndLevelAsTextAndRow()
        {
            Assert.Equal(Header + Row("1,21x21,L,152,41,25,17,10"), QRCodeExtend.ByVersionAndLevel(1, "L"));
            // With no arguments the query uses version 7 and level M, and the level matches in
            // either case.
            Assert.Equal(Header + Row("7,45x45,M,992,293,178,122,75"), QRCodeExtend.ByVersionAndLevel());
            Assert.Equal(Header + Row("7,45x45,M,992,293,178,122,75"), QRCodeExtend.ByVersionAndLevel(7, "m"));
            Assert.Equal(784, QRCodeExtend.ByVersionAndLevelOfRow(40, "H")["汉字"]);
        }

        [Fact]
        public void NoMatchingVersionOrLevelGivesHeaderOnlyOrThrows()
        {
            // No match, a quoted level and a null level each give only the header, whereas the row
            // form throws instead.
            Assert.Equal(Header, QRCodeExtend.ByVersionAndLevel(41, "M"));
            Assert.Equal(Header, QRCodeExtend.ByVersionAndLevel(1, "M' OR 纠错级别 = 'L"));
            Assert.Equal(Header, QRCodeExtend.ByVersionAndLevel(1, null));
            Assert.Throws<IndexOutOfRangeException>(() => QRCodeExtend.ByVersionAndLevelOfRow(41, "M"));
            Assert.Throws<IndexOutOfRangeException>(() => QRCodeExtend.ByVersionAndLevelOfRow(1, "X"));
        }

        [Fact]
        public void ByAlphanumericCountBothWays()
        {
            // Without the flag, rows are returned whose count is at most the value (10 and 16 for
            // 16); with true, rows whose count is at least it, so 4296 gives only version 40 L.
            Assert.Equal(Header + Row("1,21x21,H,72,17,10,7,4") + Row("1,21x21,Q,104,27,16,11,7"), QRCodeExtend.ByAlphanumeric(16));
            Assert.Equal(Header + Row("40,177x177,L,23648,7089,4296,2953,1817"), QRCodeExtend.ByAlphanumeric(4296, true));
        }

        [Fact]
        public void ByHanjiCountWithAndWithoutLevel()
        {
            Assert.Equal(Header + Row("1,21x21,H,72,17,10,7,4") + Row("1,21x21,Q,104,27,16,11,7") + Row("1,21x21,M,128,34,20,14,8") + Row("2,25x25,H,128,34,20,14,8"), QRCodeExtend.ByHanji(8));
            Assert.Equal(Header + Row("40,177x177,L,23648,7089,4296,2953,1817"), QRCodeExtend.ByHanji(1817, true));
            // The level defaults to M, narrowing at most 8 Chinese characters to version 1 M.
            Assert.Equal(Header + Row("1,21x21,M,128,34,20,14,8"), QRCodeExtend.ByHanjiAndLevel(8));
            Assert.Equal(Header + Row("40,177x177,M,18672,5596,3391,2331,1435"), QRCodeExtend.ByHanjiAndLevel(1435, "M", true));
        }
    }
}
