/*
 * Turns color descriptions into System.Drawing colors: six-digit "#RRGGBB" hex strings become an
 * opaque Color or an "A, R, G, B" text, and names from a built-in table of Chinese traditional
 * colors become their Color. The hex readers fall back to opaque white when the string does not
 * have that exact shape, while a name lookup that misses falls back to opaque black. The name
 * table is rebuilt by a private method on every lookup or listing, so no state is shared and the
 * calls can be made in any order.
 */
using System.Collections.Generic;
using System.Drawing;

namespace PublicTools
{
    /// <summary>
    /// Holds only static helpers; each public method works from its argument alone and from data it
    /// builds for that call.
    /// </summary>
    public static class ColorExtend
    {
        /// <summary>
        /// 获取色值
        /// </summary>
        /// <param name="color">十六进制颜色【"#FFFFFF"】</param>
        /// <returns></returns>
        public static Color GetColor(string color)
        {
            // Index 0 is alpha and 1 to 3 are red, green and blue. All start at 255, so any input
            // that is not parsed leaves opaque white, and alpha stays 255 for every input because
            // no digits are ever read into it.
            int[] result = new int[4]
            {
                255,
                255,
                255,
                255
            };

            // Accepts only a '#' followed by exactly six characters, so "#FFF", "FFFFFF" and
            // "#80FFFFFF" are all left unparsed and give white. The null-or-empty test has to come
            // first, because Substring(0, 1) on an empty string throws and on null fails with a
            // null reference.
            if (!string.IsNullOrEmpty(color)
                && color.Substring(0, 1) == "#"
                && color.Length == 7)
            {
                // Each pair of characters is read as a base-16 number from 0 to 255; "#1E90FF"
                // gives 30, 144 and 255. A pair that is not hex digits makes Convert.ToInt32 throw
                // FormatException, so such input does not fall back to white.
                result[1] = System.Convert.ToInt32(color.Substring(1, 2), 16);
                result[2] = System.Convert.ToInt32(color.Substring(3, 2), 16);
                result[3] = System.Convert.ToInt32(color.Substring(5, 2), 16);
            }

            // Color.FromArgb takes alpha first, matching the array order, so "#1E90FF" becomes an
            // opaque color with R 30, G 144 and B 255.
            return Color.FromArgb(result[0], result[1], result[2], result[3]);
        }

        /// <summary>
        /// 获取色值
        /// </summary>
        /// <param name="color">十六进制颜色【"#FFFFFF"】</param>
        /// <returns></returns>
        public static string GetColorInt(string color)
        {
            // Same defaults, shape check and parsing as GetColor, so the two methods accept and
            // reject the same strings and throw on the same bad digits; only the returned form
            // differs.
            int[] result = new int[4]
            {
                255,
                255,
                255,
                255
            };

            if (!string.IsNullOrEmpty(color)
                && color.Substring(0, 1) == "#"
                && color.Length == 7)
            {
                result[1] = System.Convert.ToInt32(color.Substring(1, 2), 16);
                result[2] = System.Convert.ToInt32(color.Substring(3, 2), 16);
                result[3] = System.Convert.ToInt32(color.Substring(5, 2), 16);
            }

            // Joins the values alpha first with a comma and a space, so "#1E90FF" gives "255, 30,
            // 144, 255" and any unparsed input gives "255, 255, 255, 255".
            return result[0] + ", " + result[1] + ", " + result[2] + ", " + result[3];
        }

        /// <summary>
        /// 获取中国传统颜色
        /// </summary>
        /// <param name="chinesecolor">中国传统颜色名出自《中国传世名画色谱辞典》</param>
        /// <returns></returns>
        public static Color GetChineseColor(string chinesecolor)
        {
            Color color;
            // Builds the whole name table for this single lookup. The key must match a table name
            // exactly, character for character. A null name makes the dictionary throw
            // ArgumentNullException rather than fall back to black.
            if (!ChineseColor().TryGetValue(chinesecolor, out color))
            {
                // An unknown name gives opaque black, which is also the value stored for "黑色", so
                // the returned color alone cannot tell a miss from that entry.
                color = Color.FromArgb(255, 0, 0, 0);
            }

            return color;
        }

        /// <summary>
        /// 获取中国传统颜色集
        /// </summary>
        /// <returns></returns>
        public static List<string> GetChineseColorEmu()
        {
            List<string> list = new List<string>();
            // Copies the keys of a freshly built table into a new list, so each caller gets its
            // own list to change, and every name returned here is accepted by GetChineseColor.
            foreach (var item in ChineseColor().Keys)
            {
                list.Add(item);
            }

            return list;
        }

        /// <summary>
        /// 中国传统颜色
        /// </summary>
        /// <returns></returns>
        private static Dictionary<string, Color> ChineseColor()
        {
            // Returns a new dictionary on each call, so no caller shares or alters an instance
            // another caller sees. Every entry has alpha 255. Names must stay unique: the
            // collection initializer adds each pair with Add, and a repeated name would throw
            // ArgumentException on every call. Colors may repeat, as with "葱倩" and "葱青". The group
            // comments only order the source; the table keeps no group information.
            return new Dictionary<string, Color>()
            {
                //蓝色（bl）
                { "蔚蓝", Color.FromArgb(255, 112, 243, 255) },
                { "蓝", Color.FromArgb(255, 68, 206, 246) },
                { "碧蓝", Color.FromArgb(255, 62, 237, 231) },
                { "石青", Color.FromArgb(255, 22, 133, 169) },
                { "靛青", Color.FromArgb(255, 23, 124, 176) },
                { "靛蓝", Color.FromArgb(255, 6, 82, 121) },
                { "花青", Color.FromArgb(255, 0, 52, 114) },
                { "宝蓝", Color.FromArgb(255, 75, 92, 196) },
                { "蓝灰色", Color.FromArgb(255, 161, 175, 201) },
                { "藏青", Color.FromArgb(255, 46, 78, 126) },
                { "藏蓝", Color.FromArgb(255, 59, 46, 126) },
                { "黛", Color.FromArgb(255, 74, 66, 102) },
                { "黛绿", Color.FromArgb(255, 66, 102, 102) },
                { "黛蓝", Color.FromArgb(255, 66, 80, 102) },
                { "黛紫", Color.FromArgb(255, 87, 66, 102) },

                //紫色（pu）
                { "紫色", Color.FromArgb(255, 141, 75, 187) },
                { "紫酱", Color.FromArgb(255, 129, 84, 99) },
                { "酱紫", Color.FromArgb(255, 129, 84, 118) },
                { "紫檀", Color.FromArgb(255, 76, 34, 27) },
                { "绀青", Color.FromArgb(255, 0, 51, 113) },
                { "紫棠", Color.FromArgb(255, 86, 0, 79) },
                { "青莲", Color.FromArgb(255, 128, 29, 174) },
                { "群青", Color.FromArgb(255, 76, 141, 174) },
                { "雪青", Color.FromArgb(255, 176, 164, 227) },
                { "丁香色", Color.FromArgb(255, 204, 164, 227) },
                { "藕色", Color.FromArgb(255, 237, 209, 216) },
                { "藕荷色", Color.FromArgb(255, 228, 198, 208) },

                //红色（hong）
                { "朱砂", Color.FromArgb(255, 255, 70, 31) },
                { "火红", Color.FromArgb(255, 255, 45, 81) },
                { "朱膘", Color.FromArgb(255, 243, 104, 56) },
                { "妃色", Color.FromArgb(255, 237, 87, 54) },
                { "洋红", Color.FromArgb(255, 255, 71, 119) },
                { "品红", Color.FromArgb(255, 240, 0, 86) },
                { "粉红", Color.FromArgb(255, 255, 179, 167) },
                { "桃红", Color.FromArgb(255, 244, 121, 131) },
                { "海棠红", Color.FromArgb(255, 219, 90, 107) },
                { "樱桃色", Color.FromArgb(255, 201, 55, 86) },
                { "酡颜", Color.FromArgb(255, 249, 144, 111) },
                { "银红", Color.FromArgb(255, 240, 86, 84) },
                { "大红", Color.FromArgb(255, 255, 33, 33) },
                { "石榴红", Color.FromArgb(255, 242, 12, 0) },
                { "绛紫", Color.FromArgb(255, 140, 67, 86) },
                { "绯红", Color.FromArgb(255, 200, 60, 35) },
                { "胭脂", Color.FromArgb(255, 157, 41, 51) },
                { "朱红", Color.FromArgb(255, 255, 76, 0) },
                { "丹", Color.FromArgb(255, 255, 78, 32) },
                { "彤", Color.FromArgb(255, 243, 83, 54) },
                { "酡红", Color.FromArgb(255, 220, 48, 35) },
                { "炎", Color.FromArgb(255, 255, 51, 0) },
                { "茜色", Color.FromArgb(255, 203, 58, 86) },
                { "绾", Color.FromArgb(255, 169, 129, 117) },
                { "檀", Color.FromArgb(255, 179, 109, 97) },
                { "嫣红", Color.FromArgb(255, 239, 122, 130) },
                { "枣红", Color.FromArgb(255, 195, 33, 54) },
                { "殷红", Color.FromArgb(255, 190, 0, 47) },
                { "赫赤", Color.FromArgb(255, 201, 31, 55) },
                { "银朱", Color.FromArgb(255, 191, 36, 42) },
                { "赤", Color.FromArgb(255, 195, 39, 43) },
                { "栗色", Color.FromArgb(255, 96, 40, 30) },
                { "玄色", Color.FromArgb(255, 98, 42, 29) },

                //绿色（lv）
                { "松花色", Color.FromArgb(255, 188, 230, 114) },
                { "柳黄", Color.FromArgb(255, 201, 221, 34) },
                { "嫩绿", Color.FromArgb(255, 189, 221, 34) },
                { "柳绿", Color.FromArgb(255, 175, 221, 34) },
                { "葱黄", Color.FromArgb(255, 163, 217, 0) },
                { "葱绿", Color.FromArgb(255, 158, 217, 0) },
                { "豆绿", Color.FromArgb(255, 158, 208, 72) },
                { "豆青", Color.FromArgb(255, 150, 206, 84) },
                { "油绿", Color.FromArgb(255, 0, 188, 18) },
                { "葱倩", Color.FromArgb(255, 14, 184, 58) },
                { "葱青", Color.FromArgb(255, 14, 184, 58) },
                { "青葱", Color.FromArgb(255, 10, 163, 68) },
                { "石绿", Color.FromArgb(255, 22, 169, 81) },
                { "松柏绿", Color.FromArgb(255, 33, 166, 117) },
                { "松花绿", Color.FromArgb(255, 5, 119, 72) },
                { "绿沈", Color.FromArgb(255, 12, 137, 24) },
                { "绿色", Color.FromArgb(255, 0, 229, 0) },
                { "草绿", Color.FromArgb(255, 64, 222, 90) },
                { "青翠", Color.FromArgb(255, 0, 224, 121) },
                { "青色", Color.FromArgb(255, 0, 224, 158) },
                { "翡翠色", Color.FromArgb(255, 61, 225, 173) },
                { "碧绿", Color.FromArgb(255, 42, 221, 156) },
                { "玉色", Color.FromArgb(255, 46, 223, 163) },
                { "缥", Color.FromArgb(255, 127, 236, 173) },
                { "艾绿", Color.FromArgb(255, 164, 226, 198) },
                { "碧色", Color.FromArgb(255, 27, 209, 165) },
                { "青碧", Color.FromArgb(255, 72, 192, 163) },
                { "铜绿", Color.FromArgb(255, 84, 150, 136) },
                { "竹青", Color.FromArgb(255, 120, 146, 98) },
                { "墨灰", Color.FromArgb(255, 117, 138, 153) },
                { "墨色", Color.FromArgb(255, 80, 97, 109) },
                { "鸦青", Color.FromArgb(255, 66, 76, 80) },
                { "黯", Color.FromArgb(255, 65, 85, 93) },
                { "樱草色", Color.FromArgb(255, 234, 255, 86) },

                //黄色（huang）
                { "鹅黄", Color.FromArgb(255, 255, 241, 67) },
                { "鸭黄", Color.FromArgb(255, 250, 255, 114) },
                { "杏黄", Color.FromArgb(255, 255, 166, 49) },
                { "橙黄", Color.FromArgb(255, 255, 164, 0) },
                { "橙色", Color.FromArgb(255, 250, 140, 53) },
                { "杏红", Color.FromArgb(255, 255, 140, 49) },
                { "橘黄", Color.FromArgb(255, 255, 137, 54) },
                { "橘红", Color.FromArgb(255, 255, 117, 0) },
                { "藤黄", Color.FromArgb(255, 255, 182, 30) },
                { "姜黄", Color.FromArgb(255, 255, 199, 115) },
                { "雌黄", Color.FromArgb(255, 255, 198, 75) },
                { "赤金", Color.FromArgb(255, 242, 190, 69) },
                { "缃色", Color.FromArgb(255, 240, 194, 57) },
                { "雄黄", Color.FromArgb(255, 233, 187, 29) },
                { "秋香色", Color.FromArgb(255, 217, 182, 17) },
                { "金色", Color.FromArgb(255, 234, 205, 118) },
                { "牙色", Color.FromArgb(255, 238, 222, 176) },
                { "枯黄", Color.FromArgb(255, 211, 177, 125) },
                { "黄栌", Color.FromArgb(255, 226, 156, 69) },
                { "乌金", Color.FromArgb(255, 167, 142, 68) },
                { "昏黄", Color.FromArgb(255, 200, 155, 64) },
                { "棕黄", Color.FromArgb(255, 174, 112, 0) },

                //棕色（zong）
                { "琥珀", Color.FromArgb(255, 202, 105, 36) },
                { "棕色", Color.FromArgb(255, 178, 93, 37) },
                { "茶色", Color.FromArgb(255, 179, 92, 68) },
                { "棕红", Color.FromArgb(255, 155, 68, 0) },
                { "赭", Color.FromArgb(255, 156, 83, 51) },
                { "驼色", Color.FromArgb(255, 168, 132, 98) },
                { "秋色", Color.FromArgb(255, 137, 108, 57) },
                { "棕绿", Color.FromArgb(255, 130, 113, 0) },
                { "褐色", Color.FromArgb(255, 110, 81, 30) },
                { "棕黑", Color.FromArgb(255, 124, 75, 0) },
                { "赭色", Color.FromArgb(255, 149, 85, 57) },
                { "赭石", Color.FromArgb(255, 132, 90, 51) },

                //白色（bai）
                { "精白", Color.FromArgb(255, 255, 255, 255) },
                { "银白", Color.FromArgb(255, 233, 231, 239) },
                { "铅白", Color.FromArgb(255, 240, 240, 244) },
                { "霜色", Color.FromArgb(255, 233, 241, 246) },
                { "雪白", Color.FromArgb(255, 240, 252, 255) },
                { "莹白", Color.FromArgb(255, 227, 249, 253) },
                { "月白", Color.FromArgb(255, 214, 236, 240) },
                { "象牙白", Color.FromArgb(255, 255, 251, 240) },
                { "缟", Color.FromArgb(255, 242, 236, 222) },
                { "鱼肚白", Color.FromArgb(255, 252, 239, 232) },
                { "白粉", Color.FromArgb(255, 255, 242, 223) },
                { "荼白", Color.FromArgb(255, 243, 249, 241) },
                { "鸭卵青", Color.FromArgb(255, 224, 238, 232) },
                { "素", Color.FromArgb(255, 224, 240, 233) },
                { "青白", Color.FromArgb(255, 192, 235, 215) },
                { "蟹壳青", Color.FromArgb(255, 187, 205, 197) },
                { "花白", Color.FromArgb(255, 194, 204, 208) },
                { "老银", Color.FromArgb(255, 186, 202, 198) },

                //灰色（hui）
                { "灰色", Color.FromArgb(255, 128, 128, 128) },
                { "苍色", Color.FromArgb(255, 117, 135, 138) },
                { "水色", Color.FromArgb(255, 136, 173, 166) },

                //黑色（hei）
                { "黝", Color.FromArgb(255, 107, 104, 130) },
                { "乌色", Color.FromArgb(255, 114, 94, 130) },
                { "玄青", Color.FromArgb(255, 61, 59, 79) },
                { "乌黑", Color.FromArgb(255, 57, 47, 65) },
                { "黎", Color.FromArgb(255, 117, 102, 77) },
                { "黧", Color.FromArgb(255, 93, 81, 60) },
                { "黝黑", Color.FromArgb(255, 102, 87, 87) },
                { "缁色", Color.FromArgb(255, 73, 49, 49) },
                { "煤黑", Color.FromArgb(255, 49, 37, 32) },
                { "漆黑", Color.FromArgb(255, 22, 24, 35) },
                { "黑色", Color.FromArgb(255, 0, 0, 0) },
            };
        }
    }
}
