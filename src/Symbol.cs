using System.Collections.Generic;

namespace PublicTools
{
    /// <summary>
    /// 各种符号实体类
    /// </summary>
    public static class Symbol
    {
        /// <summary>
        /// 星座名称转换为Unicode符号[默认为黄道星座]
        /// </summary>
        /// <param name="constellations">星座名称[默认字符串:白羊座]</param>
        /// <returns>对应符号</returns>
        public static string GetConstellationsChar(string constellations)
        {
            // The dictionary is rebuilt on every call. Keys must match exactly; Capricorn is keyed
            // both as 摩羯座 and as 魔羯座.
            Dictionary<string, string> Dic = new Dictionary<string, string>();
            Dic.Add("白羊座", "♈"); Dic.Add("金牛座", "♉"); Dic.Add("双子座", "♊"); Dic.Add("巨蟹座", "♋");
            Dic.Add("狮子座", "♌"); Dic.Add("处女座", "♍"); Dic.Add("天秤座", "♎"); Dic.Add("天蝎座", "♏");
            Dic.Add("射手座", "♐"); Dic.Add("魔羯座", "♑"); Dic.Add("水瓶座", "♒"); Dic.Add("双鱼座", "♓");
            Dic.Add("摩羯座", "♑");
            string value = "";
            try
            {
                // On a miss, TryGetValue sets value to null, so an unknown name returns null
                // rather than "". A null name throws ArgumentNullException, which is caught, and
                // "" is returned.
                Dic.TryGetValue(constellations, out value);
            }
            catch
            { }
            return value;
        }

        /// <summary>
        /// 根据性别字符串转换为Unicode符号
        /// </summary>
        /// <param name="sex">性别字符串(男或女)</param>
        /// <returns>对应符号</returns>
        public static string GetSexChar(string sex)
        {
            // Only the exact strings 男 and 女 are recognized; anything else, including null,
            // returns "".
            if (sex == "男")
            {
                return "♂";
            }
            else if (sex == "女")
            {
                return "♀";
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// 根据性别整数数值转换为Unicode符号
        /// </summary>
        /// <param name="sex">性别整数数值(奇数[1,3,5,7,...]：男,偶数[2,4,6,8,...]：女)</param>
        /// <returns>对应符号</returns>
        public static string GetSexChar(int sex)
        {
            // Zero and even negatives give ♀. Odd negatives give ♂, because -1 % 2 is -1, not 0.
            if (sex % 2 == 0)
            {
                return "♀";
            }
            else
            {
                return "♂";
            }
        }
    }
}
