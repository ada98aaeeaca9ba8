/*
 * String extension methods for hashing, truncation, line cleanup, symbol lookup and conversion
 * between text and character codes. The hash methods encode the text as UTF-8, hash it and return
 * the digest as uppercase hex. GetUnicodeCode and GetFromUnicode form a round trip through
 * prefixed hex codes, and the symbol methods forward to Symbol. Each method works only on its
 * arguments and keeps no state.
 */
using System;
using System.Text;
using System.Security.Cryptography;
using System.Collections.Generic;

namespace PublicTools
{
    /// <summary>
    /// 字符串扩展
    /// </summary>
    public static class StringExtend
    {
        /// <summary>
        /// 获取Md5加密字符串
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public static string GetMD5(this string text)
        {
            string hex = "";
            //加码
            byte[] source = Encoding.GetEncoding("utf-8").GetBytes(text);
            MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
            // A null text has already failed one line earlier in GetBytes; the 16-byte digest
            // becomes 32 lowercase hex digits, which ToUpper at the end turns into the same casing
            // the SHA methods produce.
            byte[] hash = md5.ComputeHash(source);
            for (int i = 0; i < hash.Length; i++)
            {
                hex += hash[i].ToString("x2");
            }
            return hex.ToUpper();
        }

        /// <summary>
        /// 获取SHA256加密字符串
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public static string GetSHA256(this string text)
        {
            SHA256 crypt = SHA256.Create();
            byte[] hash = crypt.ComputeHash(Encoding.UTF8.GetBytes(text));
            string hex = "";
            for (int i = 0; i < hash.Length; i++)
            {
                // X2 pads each byte to two uppercase digits, so the 32-byte digest gives 64
                // characters; SHA384 gives 96 and SHA512 gives 128 in the same way.
                hex += hash[i].ToString("X2");
            }
            return hex;
        }

        /// <summary>
        /// 获取SHA384加密字符串
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public static string GetSHA384(this string text)
        {
            SHA384 crypt = SHA384.Create();
            byte[] hash = crypt.ComputeHash(Encoding.UTF8.GetBytes(text));
            string hex = "";
            for (int i = 0; i < hash.Length; i++)
            {
                hex += hash[i].ToString("X2");
            }
            return hex;
        }

        /// <summary>
        /// 获取SHA512加密字符串
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public static string GetSHA512(this string text)
        {
            SHA512 crypt = SHA512.Create();
            byte[] hash = crypt.ComputeHash(Encoding.UTF8.GetBytes(text));
            string hex = "";
            for (int i = 0; i < hash.Length; i++)
            {
                hex += hash[i].ToString("X2");
            }
            return hex;
        }


        /// <summary>
        /// 根据指定长度截取左侧字符串，如果超长转换，如果未超长，原字符串返回
        /// </summary>
        /// <param name="text"></param>
        /// <param name="maxLenght"></param>
        /// <param name="rightChar">如果超长，右侧转换字符串</param>
        /// <returns></returns>
        public static string LeftLenght(this string text, int maxLenght, string rightChar = "…")
        {
            if (string.IsNullOrEmpty(text))
            {
                return "";
            }
            else
            {
                if (text.Length <= maxLenght)
                {
                    return text;
                }
                else
                {
                    // Remove(maxLenght) keeps the first maxLenght characters, so ("abcdef", 3)
                    // gives "abc…"; the suffix is added on top, making the result longer than
                    // maxLenght, and a negative maxLenght makes Remove throw
                    // ArgumentOutOfRangeException.
                    return text.Remove(maxLenght) + (string.IsNullOrEmpty(rightChar) ? "" : rightChar);

                }
            }
        }

        /// <summary>
        /// 删除重复行和空行的文本
        /// </summary>
        /// <param name="text">包含换行符的文本</param>
        /// <returns></returns>
        public static string DeleteDuplicateAndNullRows(this string text)
        {
            // RemoveEmptyEntries drops empty lines but keeps lines that hold only spaces; only
            // Environment.NewLine splits lines, and a null text throws NullReferenceException.
            string[] re = text.Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
            // Only exact, case-sensitive duplicates are merged, and HashSet does not promise to
            // keep the original line order.
            HashSet<string> set = new HashSet<string>(re);
            return string.Join(Environment.NewLine, set);
        }


        /// <summary>
        /// 星座名称转换为Unicode符号[默认为黄道星座]
        /// </summary>
        /// <param name="constellations">星座名称[默认字符串:白羊座]</param>
        /// <returns>对应符号</returns>
        public static string GetConstellationsChar(this string constellations)
        {
            // For an unknown name the result is what TryGetValue writes on a miss, which is null
            // rather than an empty string.
            return Symbol.GetConstellationsChar(constellations);
        }

        /// <summary>
        /// 性别字符串转换为Unicode符号
        /// </summary>
        /// <param name="sex">性别字符串(男或女)</param>
        /// <returns></returns>
        public static string GetSexChar(this string sex)
        {
            return Symbol.GetSexChar(sex);
        }

        /// <summary>
        /// 获取文本的Unicode码（支持中英文），码分别为每个字符的十六进制Unicode码
        /// </summary>
        /// <param name="text">待转换文本</param>
        /// <param name="type">x表示以0x为前缀，其他表示以\u为前缀[默认x]</param>
        /// <returns></returns>
        public static string GetUnicodeCode(this string text, string type = "X")
        {
            if (string.IsNullOrEmpty(text))
            {
                return "";
            }
            string strFirst = "0x";
            // Any case of x keeps the 0x prefix; a null type throws NullReferenceException here.
            if (type.ToLower() != "x")
            {
                strFirst = "\\u";
            }
            StringBuilder srcsb = new StringBuilder();
            for (int i = 0; i < text.Length; i++)
            {
                // Each UTF-16 unit is written as unpadded uppercase hex with no separator, so "A中"
                // gives "0x410x4E2D"; GetFromUnicode relies on the prefixes alone to split the
                // codes apart again.
                srcsb.Append(strFirst + ((int)text[i]).ToString("X"));
            }
            return srcsb.ToString();
        }

        /// <summary>
        /// 获取Unicode码(支持中英文)的文本
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public static string GetUnicodeCodeD(this string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return "";
            }
            StringBuilder srcsb = new StringBuilder();
            for (int i = 0; i < text.Length; i++)
            {
                // Decimal codes are joined without separators, so "AB" gives "6566".
                srcsb.Append("" + (int)text[i]);
            }
            return srcsb.ToString();
        }

        /// <summary>
        /// 获取Unicode码(支持中英文)的**转换为文本
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public static string GetFromUnicode(this string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return "";
            }
            string[] strUnicode = { "\\u", "0x" };
            // Splitting on both prefixes lets the two styles mix, and any text before the first
            // prefix is read as a code too, so "41" alone yields "A".
            string[] strUniL = text.Split(strUnicode, StringSplitOptions.RemoveEmptyEntries);
            if (strUniL == null)
            {
                return "";
            }
            StringBuilder src1 = new StringBuilder();
            for (int i = 0; i < strUniL.Length; i++)
            {
                // A non-hex piece throws FormatException. A value in the surrogate range is one half
                // of a pair, as GetUnicodeCode writes it; a value above 0x10FFFF throws
                // ArgumentOutOfRangeException.
                int code = System.Convert.ToInt32(strUniL[i], 16);
                src1.Append(code >= 0xD800 && code <= 0xDFFF ? ((char)code).ToString() : char.ConvertFromUtf32(code));
            }
            return src1.ToString();
        }

        /// <summary>
        /// 将0123456789数字转换为〇(Ling)一二三四五六七八九
        /// </summary>
        /// <param name="number">纯数字字符串:0123456789</param>
        /// <returns></returns>
        public static string ToChineseSmall(this string number)
        {
            string[] tos = { "○", "一", "二", "三", "四", "五", "六", "七", "八", "九" };
            StringBuilder sb = new StringBuilder();
            foreach (char digit in number)
            {
                // int.Parse on a single character throws FormatException for a non-digit; "2024"
                // gives "二○二四".
                int i = int.Parse(digit.ToString());
                sb.Append(tos[i]);
            }
            return sb.ToString();
        }

        /// <summary>
        /// 将0123456789数字转换为零(Ling)壹贰叁肆伍陆柒捌玖
        /// </summary>
        /// <param name="number">纯数字字符串:0123456789</param>
        /// <returns></returns>
        public static string ToChineseBig(this string number)
        {
            string[] tos = { "零", "壹", "贰", "叁", "肆", "伍", "陆", "柒", "捌", "玖" };

            StringBuilder sb = new StringBuilder();
            foreach (char digit in number)
            {
                // This uses the same per-digit lookup as ToChineseSmall with the other digit set,
                // so "105" gives "壹零伍".
                int i = int.Parse(digit.ToString());
                sb.Append(tos[i]);
            }
            return sb.ToString();
        }
    }
}
