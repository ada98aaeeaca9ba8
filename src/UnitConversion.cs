namespace PublicTools
{
    /// <summary>
    /// 单位换算
    /// </summary>
    public static class UnitConversion
    {
        /// <summary>
        /// 摄氏度温度转换为华氏度
        /// </summary>
        /// <param name="celsius">摄氏度</param>
        /// <returns></returns>
        public static float ToFahrenheit(float celsius)
        {
            // For example, 100 gives 212 and -40 gives -40. Float arithmetic may leave small
            // rounding errors.
            return 32 + 1.8f * celsius;
        }

        /// <summary>
        /// 华氏度温度转换为摄氏度
        /// </summary>
        /// <param name="fahrenheit">华氏度</param>
        /// <returns></returns>
        public static float ToCelsius(float fahrenheit)
        {
            // This is the inverse of ToFahrenheit; for example, 212 gives 100.
            return (fahrenheit - 32) / 1.8f;
        }
    }
}
