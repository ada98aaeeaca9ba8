/*
 * Builds an in-memory DataTable of QR code capacities and answers lookups against it.
 * QRCodeInfoAndVers creates eight typed columns and fills 160 rows, one for each of versions 1 to
 * 40 at each of the levels L, M, Q and H. Every query method calls it anew, so nothing is cached
 * or shared between calls. Each query builds a DataTable filter expression from its arguments and
 * runs Select. It then either returns the first matching row or formats all matches as text: a
 * fixed header line followed by one tab-separated line per row.
 */
using System;
using System.Text;
using System.Data;

namespace PublicTools
{
    /// <summary>
    /// 二维码附加功能
    /// </summary>
    public static class QRCodeExtend
    {
        /// <summary>
        /// 根据不同的二维码版本和纠错级别，该二维码存储的信息数 (qrcode的QRCodeUtility.cs启迪)
        /// </summary>
        /// <returns></returns>
        public static DataTable QRCodeInfoAndVers()
        {
            //包含八列的一个数据集合
            DataTable dt = new DataTable();
            {
                // The order in which columns are added here is the order of the positional values
                // in every Rows.Add call below, so adding, removing or reordering a column shifts
                // values into the wrong columns or makes the Add calls fail.
                DataColumn column = new DataColumn();
                {
                    // Type.GetType with a namespace-qualified name resolves the core types
                    // System.Int32 and System.String; 版本 must stay Int32 because the filters
                    // compare it as a bare number.
                    column.DataType = System.Type.GetType("System.Int32");
                    column.ColumnName = "版本";
                    dt.Columns.Add(column);
                }
            }
            {
                DataColumn column = new DataColumn();
                {
                    // 码元数 is text such as "21x21"; the side grows by 4 per version, so version v
                    // has side 17 + 4v, giving 21 for version 1 and 177 for version 40.
                    column.DataType = System.Type.GetType("System.String");
                    column.ColumnName = "码元数";
                    dt.Columns.Add(column);
                }
            }
            {
                DataColumn column = new DataColumn();
                {
                    // 纠错级别 holds one of the letters L, M, Q or H, and the filters compare it
                    // against a quoted string literal.
                    column.DataType = System.Type.GetType("System.String");
                    column.ColumnName = "纠错级别";
                    dt.Columns.Add(column);
                }
            }
            {
                DataColumn column = new DataColumn();
                {
                    // 数据比特数量 falls from L to H within a version, for example 152, 128, 104 and 72
                    // for version 1.
                    column.DataType = System.Type.GetType("System.Int32");
                    column.ColumnName = "数据比特数量";
                    dt.Columns.Add(column);
                }
            }
            {
                DataColumn column = new DataColumn();
                {
                    // 数字, 英文字母与数字, 二进制 and 汉字 are the per-kind counts; ByAlphanumeric and the
                    // ByHanji methods name these columns in their filter text, so renaming one
                    // makes Select throw because the filter refers to a column that no longer
                    // exists.
                    column.DataType = System.Type.GetType("System.Int32");
                    column.ColumnName = "数字";
                    dt.Columns.Add(column);
                }
            }
            {
                DataColumn column = new DataColumn();
                {
                    column.DataType = System.Type.GetType("System.Int32");
                    column.ColumnName = "英文字母与数字";
                    dt.Columns.Add(column);
                }
            }
            {
                DataColumn column = new DataColumn();
                {
                    // 二进制 is not filtered on by any method here; it appears only in the formatted
                    // text and in the row from ByVersionAndLevelOfRow.
                    column.DataType = System.Type.GetType("System.Int32");
                    column.ColumnName = "二进制";
                    dt.Columns.Add(column);
                }
            }
            {
                DataColumn column = new DataColumn();
                {
                    // 汉字 shrinks from L to H within a version, for example 10, 8, 7 and 4 for
                    // version 1.
                    column.DataType = System.Type.GetType("System.Int32");
                    column.ColumnName = "汉字";
                    dt.Columns.Add(column);
                }
            }
            // Each row gives, in column order, the version, side size, level, data bits, then the
            // numeric, alphanumeric, binary and 汉字 counts; rows run version by version with L, M,
            // Q, H in that order, so version 1 at L reads 152 bits, 41, 25, 17 and 10.
            dt.Rows.Add(1, "21x21", "L", 152, 41, 25, 17, 10);
            dt.Rows.Add(1, "21x21", "M", 128, 34, 20, 14, 8);
            dt.Rows.Add(1, "21x21", "Q", 104, 27, 16, 11, 7);
            dt.Rows.Add(1, "21x21", "H", 72, 17, 10, 7, 4);
            dt.Rows.Add(2, "25x25", "L", 272, 77, 47, 32, 20);
            dt.Rows.Add(2, "25x25", "M", 224, 63, 38, 26, 16);
            dt.Rows.Add(2, "25x25", "Q", 176, 48, 29, 20, 12);
            dt.Rows.Add(2, "25x25", "H", 128, 34, 20, 14, 8);
            dt.Rows.Add(3, "29x29", "L", 440, 127, 77, 53, 32);
            dt.Rows.Add(3, "29x29", "M", 352, 101, 61, 42, 26);
            dt.Rows.Add(3, "29x29", "Q", 272, 77, 47, 32, 20);
            dt.Rows.Add(3, "29x29", "H", 208, 58, 35, 24, 15);
            dt.Rows.Add(4, "33x33", "L", 640, 187, 114, 78, 48);
            dt.Rows.Add(4, "33x33", "M", 512, 149, 90, 62, 38);
            dt.Rows.Add(4, "33x33", "Q", 384, 111, 67, 46, 28);
            dt.Rows.Add(4, "33x33", "H", 288, 82, 50, 34, 21);
            dt.Rows.Add(5, "37x37", "L", 864, 255, 154, 106, 65);
            dt.Rows.Add(5, "37x37", "M", 688, 202, 122, 84, 52);
            dt.Rows.Add(5, "37x37", "Q", 496, 144, 87, 60, 37);
            dt.Rows.Add(5, "37x37", "H", 368, 106, 64, 44, 27);
            dt.Rows.Add(6, "41x41", "L", 1088, 322, 195, 134, 82);
            dt.Rows.Add(6, "41x41", "M", 864, 255, 154, 106, 65);
            dt.Rows.Add(6, "41x41", "Q", 608, 178, 108, 74, 45);
            dt.Rows.Add(6, "41x41", "H", 480, 139, 84, 58, 36);
            dt.Rows.Add(7, "45x45", "L", 1248, 370, 224, 154, 95);
            dt.Rows.Add(7, "45x45", "M", 992, 293, 178, 122, 75);
            dt.Rows.Add(7, "45x45", "Q", 704, 207, 125, 86, 53);
            dt.Rows.Add(7, "45x45", "H", 528, 154, 93, 64, 39);
            dt.Rows.Add(8, "49x49", "L", 1552, 461, 279, 192, 118);
            dt.Rows.Add(8, "49x49", "M", 1232, 365, 221, 152, 93);
            dt.Rows.Add(8, "49x49", "Q", 880, 259, 157, 108, 66);
            dt.Rows.Add(8, "49x49", "H", 688, 202, 122, 84, 52);
            dt.Rows.Add(9, "53x53", "L", 1856, 552, 335, 230, 141);
            dt.Rows.Add(9, "53x53", "M", 1456, 432, 262, 180, 111);
            dt.Rows.Add(9, "53x53", "Q", 1056, 312, 189, 130, 80);
            dt.Rows.Add(9, "53x53", "H", 800, 235, 143, 98, 60);
            dt.Rows.Add(10, "57x57", "L", 2192, 652, 395, 271, 167);
            dt.Rows.Add(10, "57x57", "M", 1728, 513, 311, 213, 131);
            dt.Rows.Add(10, "57x57", "Q", 1232, 364, 221, 151, 93);
            dt.Rows.Add(10, "57x57", "H", 976, 288, 174, 119, 74);
            dt.Rows.Add(11, "61x61", "L", 2592, 772, 468, 321, 198);
            dt.Rows.Add(11, "61x61", "M", 2032, 604, 366, 251, 155);
            dt.Rows.Add(11, "61x61", "Q", 1440, 427, 259, 177, 109);
            dt.Rows.Add(11, "61x61", "H", 1120, 331, 200, 137, 85);
            dt.Rows.Add(12, "65x65", "L", 2960, 883, 535, 367, 226);
            dt.Rows.Add(12, "65x65", "M", 2320, 691, 419, 287, 177);
            dt.Rows.Add(12, "65x65", "Q", 1648, 489, 296, 203, 125);
            dt.Rows.Add(12, "65x65", "H", 1264, 374, 227, 155, 96);
            dt.Rows.Add(13, "69x69", "L", 3424, 1022, 619, 425, 262);
            dt.Rows.Add(13, "69x69", "M", 2672, 796, 483, 331, 204);
            dt.Rows.Add(13, "69x69", "Q", 1952, 580, 352, 241, 149);
            dt.Rows.Add(13, "69x69", "H", 1440, 427, 259, 177, 109);
            dt.Rows.Add(14, "73x73", "L", 3688, 1101, 667, 458, 282);
            dt.Rows.Add(14, "73x73", "M", 2920, 871, 528, 362, 223);
            dt.Rows.Add(14, "73x73", "Q", 2088, 621, 376, 258, 159);
            dt.Rows.Add(14, "73x73", "H", 1576, 468, 283, 194, 120);
            dt.Rows.Add(15, "77x77", "L", 4184, 1250, 758, 520, 320);
            dt.Rows.Add(15, "77x77", "M", 3320, 991, 600, 412, 254);
            dt.Rows.Add(15, "77x77", "Q", 2360, 703, 426, 292, 180);
            dt.Rows.Add(15, "77x77", "H", 1784, 530, 321, 220, 136);
            dt.Rows.Add(16, "81x81", "L", 4712, 1408, 854, 586, 361);
            dt.Rows.Add(16, "81x81", "M", 3624, 1082, 656, 450, 277);
            dt.Rows.Add(16, "81x81", "Q", 2600, 775, 470, 322, 198);
            dt.Rows.Add(16, "81x81", "H", 2024, 602, 365, 250, 154);
            dt.Rows.Add(17, "85x85", "L", 5176, 1548, 938, 644, 397);
            dt.Rows.Add(17, "85x85", "M", 4056, 1212, 734, 504, 310);
            dt.Rows.Add(17, "85x85", "Q", 2936, 876, 531, 364, 224);
            dt.Rows.Add(17, "85x85", "H", 2264, 674, 408, 280, 173);
            dt.Rows.Add(18, "89x89", "L", 5768, 1725, 1046, 718, 442);
            dt.Rows.Add(18, "89x89", "M", 4504, 1346, 816, 560, 345);
            dt.Rows.Add(18, "89x89", "Q", 3176, 948, 574, 394, 243);
            dt.Rows.Add(18, "89x89", "H", 2504, 746, 452, 310, 191);
            dt.Rows.Add(19, "93x93", "L", 6360, 1903, 1153, 792, 488);
            dt.Rows.Add(19, "93x93", "M", 5016, 1500, 909, 624, 384);
            dt.Rows.Add(19, "93x93", "Q", 3560, 1063, 644, 442, 272);
            dt.Rows.Add(19, "93x93", "H", 2728, 813, 493, 338, 208);
            dt.Rows.Add(20, "97x97", "L", 6888, 2061, 1249, 858, 528);
            dt.Rows.Add(20, "97x97", "M", 5352, 1600, 970, 666, 410);
            dt.Rows.Add(20, "97x97", "Q", 3880, 1159, 702, 482, 297);
            dt.Rows.Add(20, "97x97", "H", 3080, 919, 557, 382, 235);
            dt.Rows.Add(21, "101x101", "L", 7456, 2232, 1352, 929, 572);
            dt.Rows.Add(21, "101x101", "M", 5712, 1708, 1035, 711, 438);
            dt.Rows.Add(21, "101x101", "Q", 4096, 1224, 742, 509, 314);
            dt.Rows.Add(21, "101x101", "H", 3248, 969, 587, 403, 248);
            dt.Rows.Add(22, "105x105", "L", 8048, 2409, 1460, 1003, 618);
            dt.Rows.Add(22, "105x105", "M", 6256, 1872, 1134, 779, 480);
            dt.Rows.Add(22, "105x105", "Q", 4544, 1358, 823, 565, 348);
            dt.Rows.Add(22, "105x105", "H", 3536, 1056, 640, 439, 270);
            dt.Rows.Add(23, "109x109", "L", 8752, 2620, 1588, 1091, 672);
            dt.Rows.Add(23, "109x109", "M", 6880, 2059, 1248, 857, 528);
            dt.Rows.Add(23, "109x109", "Q", 4912, 1468, 890, 611, 376);
            dt.Rows.Add(23, "109x109", "H", 3712, 1108, 672, 461, 284);
            dt.Rows.Add(24, "113x113", "L", 9392, 2812, 1704, 1171, 721);
            dt.Rows.Add(24, "113x113", "M", 7312, 2188, 1326, 911, 561);
            dt.Rows.Add(24, "113x113", "Q", 5312, 1588, 963, 661, 407);
            dt.Rows.Add(24, "113x113", "H", 4112, 1228, 744, 511, 315);
            dt.Rows.Add(25, "117x117", "L", 10208, 3057, 1853, 1273, 784);
            dt.Rows.Add(25, "117x117", "M", 8000, 2395, 1451, 997, 614);
            dt.Rows.Add(25, "117x117", "Q", 5744, 1718, 1041, 715, 440);
            dt.Rows.Add(25, "117x117", "H", 4304, 1286, 779, 535, 330);
            dt.Rows.Add(26, "121x121", "L", 10960, 3283, 1990, 1367, 842);
            dt.Rows.Add(26, "121x121", "M", 8496, 2544, 1542, 1059, 652);
            dt.Rows.Add(26, "121x121", "Q", 6032, 1804, 1094, 751, 462);
            dt.Rows.Add(26, "121x121", "H", 4768, 1425, 864, 593, 365);
            dt.Rows.Add(27, "125x125", "L", 11744, 3517, 2132, 1465, 902);
            dt.Rows.Add(27, "125x125", "M", 9024, 2701, 1637, 1125, 692);
            dt.Rows.Add(27, "125x125", "Q", 6464, 1933, 1172, 805, 496);
            dt.Rows.Add(27, "125x125", "H", 5024, 1501, 910, 625, 385);
            dt.Rows.Add(28, "129x129", "L", 12248, 3669, 2223, 1528, 940);
            dt.Rows.Add(28, "129x129", "M", 9544, 2857, 1732, 1190, 732);
            dt.Rows.Add(28, "129x129", "Q", 6968, 2085, 1263, 868, 534);
            dt.Rows.Add(28, "129x129", "H", 5288, 1581, 958, 658, 405);
            dt.Rows.Add(29, "133x133", "L", 13048, 3909, 2369, 1628, 1002);
            dt.Rows.Add(29, "133x133", "M", 10136, 3035, 1839, 1264, 778);
            dt.Rows.Add(29, "133x133", "Q", 7288, 2181, 1322, 908, 559);
            dt.Rows.Add(29, "133x133", "H", 5608, 1677, 1016, 698, 430);
            dt.Rows.Add(30, "137x137", "L", 13880, 4158, 2520, 1732, 1066);
            dt.Rows.Add(30, "137x137", "M", 10984, 3289, 1994, 1370, 843);
            dt.Rows.Add(30, "137x137", "Q", 7880, 2358, 1429, 982, 604);
            dt.Rows.Add(30, "137x137", "H", 5960, 1782, 1080, 742, 457);
            dt.Rows.Add(31, "141x141", "L", 14744, 4417, 2677, 1840, 1132);
            dt.Rows.Add(31, "141x141", "M", 11640, 3486, 2113, 1452, 894);
            dt.Rows.Add(31, "141x141", "Q", 8264, 2473, 1499, 1030, 634);
            dt.Rows.Add(31, "141x141", "H", 6344, 1897, 1150, 790, 486);
            dt.Rows.Add(32, "145x145", "L", 15640, 4686, 2840, 1952, 1201);
            dt.Rows.Add(32, "145x145", "M", 12328, 3693, 2238, 1538, 947);
            dt.Rows.Add(32, "145x145", "Q", 8920, 2670, 1618, 1112, 684);
            dt.Rows.Add(32, "145x145", "H", 6760, 2022, 1226, 842, 518);
            dt.Rows.Add(33, "149x149", "L", 16568, 4965, 3009, 2068, 1273);
            dt.Rows.Add(33, "149x149", "M", 13048, 3909, 2369, 1628, 1002);
            dt.Rows.Add(33, "149x149", "Q", 9368, 2805, 1700, 1168, 719);
            dt.Rows.Add(33, "149x149", "H", 7208, 2157, 1307, 898, 553);
            dt.Rows.Add(34, "153x153", "L", 17528, 5253, 3183, 2188, 1347);
            dt.Rows.Add(34, "153x153", "M", 13800, 4134, 2506, 1722, 1060);
            dt.Rows.Add(34, "153x153", "Q", 9848, 2949, 1787, 1228, 756);
            dt.Rows.Add(34, "153x153", "H", 7688, 2301, 1394, 958, 590);
            dt.Rows.Add(35, "157x157", "L", 18448, 5529, 3351, 2303, 1417);
            dt.Rows.Add(35, "157x157", "M", 14496, 4343, 2632, 1809, 1113);
            dt.Rows.Add(35, "157x157", "Q", 10288, 3081, 1867, 1283, 790);
            dt.Rows.Add(35, "157x157", "H", 7888, 2361, 1431, 983, 605);
            dt.Rows.Add(36, "161x161", "L", 19472, 5836, 3537, 2431, 1496);
            dt.Rows.Add(36, "161x161", "M", 15312, 4588, 2780, 1911, 1176);
            dt.Rows.Add(36, "161x161", "Q", 10832, 3244, 1966, 1351, 832);
            dt.Rows.Add(36, "161x161", "H", 8432, 2524, 1530, 1051, 647);
            dt.Rows.Add(37, "165x165", "L", 20528, 6153, 3729, 2563, 1577);
            dt.Rows.Add(37, "165x165", "M", 15936, 4775, 2894, 1989, 1224);
            dt.Rows.Add(37, "165x165", "Q", 11408, 3417, 2071, 1423, 876);
            dt.Rows.Add(37, "165x165", "H", 8768, 2625, 1591, 1093, 673);
            dt.Rows.Add(38, "169x169", "L", 21616, 6479, 3927, 2699, 1661);
            dt.Rows.Add(38, "169x169", "M", 16816, 5039, 3054, 2099, 1292);
            dt.Rows.Add(38, "169x169", "Q", 12016, 3599, 2181, 1499, 923);
            dt.Rows.Add(38, "169x169", "H", 9136, 2735, 1658, 1139, 701);
            dt.Rows.Add(39, "173x173", "L", 22496, 6743, 4087, 2809, 1729);
            dt.Rows.Add(39, "173x173", "M", 17728, 5313, 3220, 2213, 1362);
            dt.Rows.Add(39, "173x173", "Q", 12656, 3791, 2298, 1579, 972);
            dt.Rows.Add(39, "173x173", "H", 9776, 2927, 1774, 1219, 750);
            dt.Rows.Add(40, "177x177", "L", 23648, 7089, 4296, 2953, 1817);
            dt.Rows.Add(40, "177x177", "M", 18672, 5596, 3391, 2331, 1435);
            dt.Rows.Add(40, "177x177", "Q", 13328, 3993, 2420, 1663, 1024);
            dt.Rows.Add(40, "177x177", "H", 10208, 3057, 1852, 1273, 784);
            // The table is handed to the caller and not kept, so each call allocates and fills a
            // new 160-row table.
            return dt;
        }

        /// <summary>
        /// 根据版本和纠错级别筛选的结果
        /// </summary>
        /// <param name="version">版本</param>
        /// <param name="level">级别</param>
        /// <returns></returns>
        public static string ByVersionAndLevel(int version = 7, string level = "M")
        {
            // The version goes in as a bare number and the level as a quoted literal with each
            // single quote doubled, so a quote inside level stays inside the literal instead of
            // ending it; a null level becomes an empty literal, which matches no row.
            string sxVersion = "版本 = " + version + " AND 纠错级别 = '" + (level ?? "").Replace("'", "''") + "'";
            // Each version and level pair occurs once in the table, so a valid pair such as the
            // defaults 7 and M selects exactly one row.
            DataRow[] drsVersion = QRCodeInfoAndVers().Select(sxVersion);
            StringBuilder builder = new StringBuilder();
            {
                // The header is fixed text with full-width commas and is not read from the column
                // names, so it must be edited by hand if the columns change; the value lines below
                // use tabs instead.
                builder.Append("版本，码元数，纠错级别，数据比特数量（混合），数字，英文字母与数字，二进制，汉字" + Environment.NewLine);
            }
            foreach (DataRow dr in drsVersion)
            {
                // ItemArray.Length is the column count, eight, and every value, including the
                // last, is followed by a tab before the newline.
                for (int j = 0; j < dr.ItemArray.Length; j++)
                {
                    builder.Append(dr[j].ToString() + "\t");
                }
                // When nothing matches, for example version 41, the loop never runs and only the
                // header line is returned.
                builder.Append(Environment.NewLine);
            }
            return builder.ToString();
        }

        /// <summary>
        /// 根据版本和纠错级别筛选的结果
        /// </summary>
        /// <param name="version">版本</param>
        /// <param name="level">级别</param>
        /// <returns></returns>
        public static DataRow ByVersionAndLevelOfRow(int version = 7, string level = "M")
        {
            // Same filter as ByVersionAndLevel, including the doubled quotes and the null level
            // turned into an empty literal.
            string sxVersion = "版本 = " + version + " AND 纠错级别 = '" + (level ?? "").Replace("'", "''") + "'";
            // Indexing [0] on an empty result throws IndexOutOfRangeException, so a version
            // outside 1 to 40 or an unknown level fails here rather than returning null; with the
            // defaults the row holds 7, "45x45", "M", 992, 293, 178, 122, 75.
            return QRCodeInfoAndVers().Select(sxVersion)[0];
        }

        /// <summary>
        /// 根据英文字母与数字为准则
        /// </summary>
        /// <param name="alphanumeric">英文字母与数字 条件 5</param>
        /// <param name="big">大于大于等于 条件 true</param>
        /// <returns></returns>
        public static string ByAlphanumeric(int alphanumeric, bool big = false)
        {
            string sxVersion;
            // big picks the comparison: true keeps rows whose 英文字母与数字 count is at least
            // alphanumeric, and false, the default, keeps rows whose count is at most that value.
            if (big == true)
            {
                sxVersion = "英文字母与数字 >= " + alphanumeric.ToString();
            }
            else
            {
                // With alphanumeric 20 and big false this matches four rows: version 1 at M, Q and
                // H (20, 16, 10) and version 2 at H (20); version 1 at L holds 25 and is left out.
                sxVersion = "英文字母与数字 <= " + alphanumeric.ToString();
            }
            // The filter has no level clause, so rows of all levels come back together; big true
            // with any number up to 10, the smallest count in the column, returns all 160 rows.
            DataRow[] drsVersion = QRCodeInfoAndVers().Select(sxVersion);
            StringBuilder builder = new StringBuilder();
            {
                builder.Append("版本，码元数，纠错级别，数据比特数量（混合），数字，英文字母与数字，二进制，汉字" + Environment.NewLine);
            }
            // Output has the same layout as ByVersionAndLevel, with a header only when nothing
            // matches.
            foreach (DataRow dr in drsVersion)
            {
                for (int j = 0; j < dr.ItemArray.Length; j++)
                {
                    builder.Append(dr[j].ToString() + "\t");
                }
                builder.Append(Environment.NewLine);
            }
            return builder.ToString();
        }

        /// <summary>
        /// 根据汉字为准则一，汉字，结果：版本25 ，L情况下的二维码呢
        /// </summary>
        /// <param name="number">汉字 条件 24</param>
        /// <param name="big">大于大于等于 条件 true</param>
        /// <returns></returns>
        public static string ByHanji(int number, bool big = false)
        {
            string sxVersion;
            if (big == true)
            {
                sxVersion = "汉字 >= " + number.ToString();
            }
            else
            {
                // ByHanji(10) with big false matches five rows: version 1 at all four levels (10,
                // 8, 7, 4) and version 2 at H (8).
                sxVersion = "汉字 <= " + number.ToString();
            }
            // Like ByAlphanumeric, this filter covers every level; number is an int, so the
            // expression never needs quoting.
            DataRow[] drsVersion = QRCodeInfoAndVers().Select(sxVersion);
            StringBuilder builder = new StringBuilder();
            {
                builder.Append("版本，码元数，纠错级别，数据比特数量（混合），数字，英文字母与数字，二进制，汉字" + Environment.NewLine);
            }
            foreach (DataRow dr in drsVersion)
            {
                for (int j = 0; j < dr.ItemArray.Length; j++)
                {
                    builder.Append(dr[j].ToString() + "\t");
                }
                builder.Append(Environment.NewLine);
            }
            return builder.ToString();
        }

        /// <summary>
        /// 根据汉字为准则一，汉字，结果：版本25 ，L情况下的二维码呢
        /// </summary>
        /// <param name="number">汉字 条件 24</param>
        /// <param name="level">级别</param>
        /// <param name="big">大于大于等于 条件 true</param>
        /// <returns></returns>
        public static string ByHanjiAndLevel(int number, string level = "M", bool big = false)
        {
            //条件
            string sxVersion;
            // Within one level the 汉字 counts rise with every version, so big true matches a
            // contiguous run ending at version 40 and big false a run starting at version 1. For
            // example, with number 100, level H and big true, version 12 holds 96 and version 13
            // holds 109, so versions 13 to 40 come back, which is 28 rows.
            if (big == true)
            {
                // level is escaped as in ByVersionAndLevel: single quotes are doubled and null
                // becomes an empty literal that matches nothing.
                sxVersion = "汉字 >= " + number.ToString() + " AND 纠错级别 = '" + (level ?? "").Replace("'", "''") + "'";
            }
            else
            {
                sxVersion = "汉字 <= " + number.ToString() + " AND 纠错级别 = '" + (level ?? "").Replace("'", "''") + "'";
            }
            //保存的值
            DataRow[] drsVersion = QRCodeInfoAndVers().Select(sxVersion);

            //写列名
            StringBuilder builder = new StringBuilder();
            {
                builder.Append("版本，码元数，纠错级别，数据比特数量（混合），数字，英文字母与数字，二进制，汉字" + Environment.NewLine);
            }

            //写值
            foreach (DataRow dr in drsVersion)
            {
                for (int j = 0; j < dr.ItemArray.Length; j++)
                {
                    builder.Append(dr[j].ToString() + "\t");
                }
                builder.Append(Environment.NewLine);
            }
            return builder.ToString();
        }
    }
}
